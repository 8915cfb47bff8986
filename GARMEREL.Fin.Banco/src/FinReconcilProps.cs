/*
 * Attaches presentation metadata to the FRECONCIL table of a supplied DataSet so the shared
 * GARMEREL.Lib property system knows how to show and edit its columns. All the work happens in the
 * constructor, which looks the table up by name and then makes one DataProps.SetProps call for the
 * table and one per column. Each call passes a flat object array read as alternating property key
 * and value pairs, so every key must be followed by exactly one value.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Adds no fields or methods of its own; building an instance is what applies the settings to
	/// the given DataSet.
	/// </summary>
	public class FinReconcilProps : DataSetProperties
	{
		/// <summary>
		/// The DataSet must already hold a table named FRECONCIL that contains every column named
		/// below, because each call looks the column up by name on that table.
		/// </summary>
		public FinReconcilProps(DataSet dataSet) 
		{
			DataTable tab = dataSet.Tables["FRECONCIL"];
			// The primary keys are given as one semicolon-separated string, so a row is identified
			// by the pair CODCOLIGADA plus IDRECONCIL. The caption for adding a new child row
			// comes from the resource strings.
			DataProps.SetProps(tab, new object[] {TabProps.AddNewChildTitleKeys, Resources.SFinCaptionFRECONCIL,
                                             TabProps.PrimaryKeys, "CODCOLIGADA;IDRECONCIL"});

			// IDRECONCIL is hidden in the grid but still printed in reports. Marking it IgnoreCopy
			// keeps a copied row from taking over the identifier of the row it came from.
			DataProps.SetProps(tab, "IDRECONCIL", new object[] {
											 ColProps.Captions, Resources.SFinCaptionIDRECONCIL,
                                             ColProps.Visible, false,
                                             ColProps.ReportVisible, true,
                                             ColProps.IgnoreCopy, true});
			
			// The company column is edited through a list editor that calls GlbColigadaAction. The
			// list is keyed and returns on CODCOLIGADA and displays NOMEFANTASIA, and the picker
			// shows the two captions listed.
			DataProps.SetProps(tab, "CODCOLIGADA", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionCODCOLIGADARECONCIL,
											 ColProps.Visible, false,
                                             ColProps.ControlType, ControlType.ListEditor,
                                             ColProps.ValueListAction, "GlbColigadaAction",
                                             ColProps.ValueListKeyDataFields, "CODCOLIGADA",
                                             ColProps.ValueListDisplayDataFields, "NOMEFANTASIA",
                                             ColProps.ValueListResultDataFields, "CODCOLIGADA",
                                             ColProps.ValueListResultCaptions, "CODCOLIGADA;NOMEFANTASIA"});
			
			// The trailing comma after the last value is legal in a C# array initializer and adds
			// no element, so the key/value pairs stay even.
			DataProps.SetProps(tab, "NUMBANCO", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionNUMBANCO,
                                             ColProps.MaxLength, 3,
                                             ColProps.Visible, true,
                                             ColProps.ReportVisible, false,});
			
			DataProps.SetProps(tab, "CODCOLCXA", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionCODCOLCXA,
                                             ColProps.MaxLength, -1,
                                             ColProps.Visible, false,
                                             ColProps.IgnoreCopy, false,
                                             ColProps.ReportVisible, false});
			
			// The cash-account lookup calls FinCxaAction. Its key fields are CODCOLCXA and CODCXA,
			// while the result fields it fills are CODCOLIGADA and CODCXA. Changing either list
			// changes which columns are matched and which are written back.
			DataProps.SetProps(tab, "CODCXA", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionCODCXA,
                                             ColProps.MaxLength, 10,
                                             ColProps.Visible, false,
                                             ColProps.ControlType, ControlType.ListEditor,
                                             ColProps.ValueListAction, "FinCxaAction",
                                             ColProps.ValueListKeyDataFields, "CODCOLCXA;CODCXA",
                                             ColProps.ValueListDisplayDataFields, "DESCRICAO",
                                             ColProps.ValueListResultDataFields, "CODCOLIGADA;CODCXA",
                                             ColProps.ValueListResultCaptions, "CODCOLIGADA;CODCXA;DESCRICAO"});
			
			
			// The DataFormat property takes a format type, not an instance or a format string,
			// here DateDataFormat for the reconciliation date.
			DataProps.SetProps(tab, "DATA", new object[] {
											 ColProps.Captions, Resources.SFinCaptionDATA,
											 ColProps.Visible, true,
											 ColProps.DataFormat, typeof(DateDataFormat)});
			
			
			DataProps.SetProps(tab, "CATEGORIA", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionCATEGORIA,
                                             ColProps.Visible, true,
                                             ColProps.ReportVisible, false});
			
			
			DataProps.SetProps(tab, "NUMERODOCUMENTO", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionNUMERODOCUMENTO,
                                             ColProps.MaxLength, 40,
                                             ColProps.Visible, true});
			
			// Float2DataFormat is passed as a type in the same way, for the amount column.
			DataProps.SetProps(tab, "VALOR", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionVALOR,
                                             ColProps.Visible, true,
											 ColProps.DataFormat, typeof(Float2DataFormat)});
			
			DataProps.SetProps(tab, "HISTORICO", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionHISTORICO,
                                             ColProps.MaxLength, 255,
                                             ColProps.Visible, true});
			
			DataProps.SetProps(tab, "CODAGENCIA", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionCODAGENCIA,
                                             ColProps.MaxLength, 6,
                                             ColProps.Visible, true,
                                             ColProps.IgnoreCopy, false,
                                             ColProps.ReportVisible, false});
			
			DataProps.SetProps(tab, "CODCONTA", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionCODCONTA,
                                             ColProps.MaxLength, 15,
                                             ColProps.Visible, true,
                                             ColProps.IgnoreCopy, false,
                                             ColProps.ReportVisible, false});
			
			DataProps.SetProps(tab, "CODCOLCONTA", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionCODCOLCONTA,
                                             ColProps.MaxLength, -1,
                                             ColProps.Visible, true,
                                             ColProps.IgnoreCopy, false,
                                             ColProps.ReportVisible, false});
			
			// STATUS sets report visibility but no grid Visible entry. It is shown as a true/false
			// list, and new rows start with 0.
			DataProps.SetProps(tab, "STATUS", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionSTATUS,
                                             ColProps.ReportVisible, false,
                                             ColProps.ControlType, ControlType.TrueFalseList,
                                             ColProps.CheckedValue, "STATUS",
                                             ColProps.DefaultValue, 0});
			
			// Set up like STATUS except that it is visible in both grid and reports and new rows
			// start with 1, so a freshly added row defaults to the opposite value of STATUS.
			DataProps.SetProps(tab, "RECONCILIADO", new object[] {
                                             ColProps.Captions, Resources.SFinCaptionRECONCILIADO,
                                             ColProps.Visible, true,
                                             ColProps.ReportVisible, true,
                                             ColProps.ControlType, ControlType.TrueFalseList,
                                             ColProps.CheckedValue, "RECONCILIADO",
                                             ColProps.DefaultValue, 1});
						
			// The four audit columns below only have report visibility turned off. Their captions
			// and grid settings are left as they were.
			DataProps.SetProps(tab, "RECMODIFIEDON", new object[] {
                                             ColProps.ReportVisible, false});
			
			DataProps.SetProps(tab, "RECMODIFIEDBY", new object[] {
                                             ColProps.ReportVisible, false});
			
			DataProps.SetProps(tab, "RECCREATEDON", new object[] {
                                             ColProps.ReportVisible, false});
			
			DataProps.SetProps(tab, "RECCREATEDBY", new object[] {
                                             ColProps.ReportVisible, false});
		}
	}
}
