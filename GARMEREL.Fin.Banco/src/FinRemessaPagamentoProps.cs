/*
 * Assigns display and editing metadata to the FREMPAG table of a supplied DataSet. The single
 * constructor looks the table up by name and then makes a series of SetProps calls: one at table
 * level, then one or more per column. Each call passes alternating property keys and values.
 * Captions and hints come from the assembly's resource strings, so the table must already exist in
 * the DataSet before this runs.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
namespace GARMEREL.Fin.Banco{
	/// <summary>
	/// Propriedades da tabela 'FREMPAG'.
	/// </summary>
	public class FinRemessaPagamentoProps : DataSetProperties {
		/// <summary>
		/// Este construtor atribui propriedades nas colunas da tabela FREMPAG.
		/// </summary>
		/// <param name="dataSet">Dataset que contém a tabela a ser atribuida as propriedades.</param>
		public FinRemessaPagamentoProps (DataSet dataSet) {
			// The table is found only by its exact name, so the DataSet must already contain
			// FREMPAG.
			DataTable table=dataSet.Tables["FREMPAG"];
			// The primary key is given as one semicolon-separated string naming two columns,
			// CODCOLIGADA and IDREMPAG.
			table.SetProps(TabProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionRemessaPagamento,
				TabProps.PKColsNames, "CODCOLIGADA;IDREMPAG");
			table.SetProps("CODCOLIGADA",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODCOLIGADAREMPAG,
				ColProps.MaxLength, -1,
				ColProps.Hint, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionColigada,
				ColProps.Required,true);
			// IDREMPAG starts at 0 and is hidden, so users never type the identifier.
			table.SetProps("IDREMPAG",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionIDREMPAG,
				ColProps.MaxLength, -1,
				ColProps.Hint, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionIdentificador,
				ColProps.DefaultValue, 0,
				ColProps.Visible, false);
			table.SetProps("CODFILIAL",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODFILIALREMPAG,
				ColProps.MaxLength, -1);
			table.SetProps("NUMBANCO",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionNUMBANCOREMPAG,
				ColProps.MaxLength, 3);
			table.SetProps("NOME",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionNOMEBANCOREMPAG,
				ColProps.MaxLength, 40);
			// ATIVO is configured in two calls. The first sets only the control type, and the
			// second sets the remaining properties.
			table.SetProps("ATIVO",
				ColProps.ControlType, ControlType.YesNo);
			// As a hidden yes/no column, ATIVO maps checked to 1 and unchecked to 0. It defaults
			// to 1, so new rows start checked without the user seeing the field.
			table.SetProps("ATIVO",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionATIVO,
				ColProps.MaxLength, -1,
				ColProps.Visible, false,
				ColProps.DefaultValue, 1,
				ColProps.ValueChecked, 1,
				ColProps.ValueUnchecked, 0);
			table.SetProps("CNAB240",
                ColProps.ControlType, ControlType.YesNo);
			// CNAB240 uses the same 1/0 mapping as ATIVO but defaults to 0, so new rows start
			// unchecked.
			table.SetProps("CNAB240",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCNAB240,
				ColProps.MaxLength, -1,
				ColProps.ValueChecked, 1,
				ColProps.ValueUnchecked, 0,
				ColProps.DefaultValue, 0);
			table.SetProps("INFORMACAO1",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionINFORMACAO1,
				ColProps.MaxLength, 30);
			table.SetProps("INFORMACAO2",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionINFORMACAO2,
				ColProps.MaxLength, 30);
			// The combo box takes its display texts from the enum's DescriptionList and its stored
			// values from its CodeList.
			table.SetProps("AVISARFORNECEDOR",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionAVISARFORNECEDOR,
				ColProps.MaxLength, -1,
				ColProps.ControlType, ControlType.ComboBox,
				ColProps.DataComboText,RMSEnum<FinBancoAvisarFornecedorCnab240Enum>.DescriptionList,
				ColProps.DataComboValues,RMSEnum<FinBancoAvisarFornecedorCnab240Enum>.CodeList);
			table.SetProps("CHAVESEGURATUAL",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCHAVESEGURAATUAL,
				ColProps.MaxLength, 10);
			table.SetProps("CHAVESEGURFUTURA",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCHAVESEGURAFUTURA,
				ColProps.MaxLength, 10);
			table.SetProps("INSTRPAGCHEQUEOP",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionINSTRPAGCHEQUEOPMSGPARACOMPROMISSO,
				ColProps.MaxLength, 40);
			table.SetProps("CODSERVICO",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODSERVICO,
				ColProps.MaxLength, -1);
			table.SetProps("CONTACOMPLEMENTAR",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCONTACOMPLEMENTAR,
				ColProps.MaxLength, -1);
			table.SetProps("USARARQRASTREAM",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionUSARARQRASTREAM,
				ColProps.MaxLength, -1);

			// CODCOLCXA defaults to 0, is not coded by the user and is kept out of the grid.
			table.SetProps(	"CODCOLCXA", 
						ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODCOLCXA, 
						ColProps.MaxLength, -1,
                        ColProps.DefaultValue, 0,
                        ColProps.CodedByUser,false,					
                        ColProps.ShowGrid,false);	

			// The four record-audit columns are hidden only from the grid, and no other properties
			// are set for them.
			table.SetProps("RECMODIFIEDON", ColProps.ShowGrid,false);
			table.SetProps("RECMODIFIEDBY", ColProps.ShowGrid,false);
			table.SetProps("RECCREATEDON", ColProps.ShowGrid,false);
			table.SetProps("RECCREATEDBY", ColProps.ShowGrid,false);
		}
	}
}
