/*
 * Applies the same kind of metadata to the FLANREMESSA table: a table caption and the composite
 * key CODCOLIGADA;ID;IDLAN, then captions and flags for its columns through one DataProps.SetProps
 * call each. As with the FCONVENIO settings, everything happens in the constructor and relies on
 * the table already being in the data set.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Has no fields; the constructor is its only member, so an instance exists only to apply these
	/// settings.
	/// </summary>
	public class FinLanRemessaProps : DataSetProperties
    {
		/// <summary>
		/// In this table only IDREMDEBAUT is marked Identity. ID and IDLAN, though part of the key,
		/// are set NotNull false and Required false. DATA pairs DateTimeDataFormat as Filtrator
		/// with TypeTime.Date. The four RECCREATED and RECMODIFIED columns only receive Audit
		/// false. IDREMCOB, IDREMPAG and IDREMDEBAUT also appear as columns of the FCONVENIO table.
		/// </summary>
		public FinLanRemessaProps(DataSet dataSet)
		{
            // The table is looked up by name, and the DataTableCollection indexer gives null when
            // no FLANREMESSA table exists in the set; that value is then passed to every SetProps
            // call below.
            DataTable FLANREMESSA_Table = dataSet.Tables["FLANREMESSA"];

            // PROPERTIES of FLANREMESSA table
            DataProps.SetProps(FLANREMESSA_Table, TabProps.Tab, Properties.Resources.SFinCaptionCONVENIO, TabProps.Key, "CODCOLIGADA;ID;IDLAN");

            // PROPERTIES of column CODCOLIGADA
            DataProps.SetProps(FLANREMESSA_Table, "CODCOLIGADA",
                ColProps.Caption, Properties.Resources.SFinCaptionCODCOLIGADA, ColProps.Short, 3, ColProps.NotNull, false, ColProps.Audit, false, ColProps.ReadOnly, false,
                ColProps.Required, false);

            // PROPERTIES of column ID
            DataProps.SetProps(FLANREMESSA_Table, "ID",
                ColProps.Caption, Properties.Resources.SFinCaptionIdentificador, ColProps.NotNull, false,
                ColProps.Required, false);

            // PROPERTIES of column IDLAN
            DataProps.SetProps(FLANREMESSA_Table, "IDLAN",
                ColProps.Caption, Properties.Resources.SFinCaptionLancamento, ColProps.NotNull, false,
                ColProps.Required, false);

            // PROPERTIES of column DATA
            DataProps.SetProps(FLANREMESSA_Table, "DATA",
                ColProps.Caption, Properties.Resources.SFinCaptionDATA, ColProps.Audit, false, ColProps.ReadOnly, false,
                ColProps.Filtrator, typeof(DateTimeDataFormat), ColProps.TypeTime, TypeTime.Date);

            // PROPERTIES of column NUMREMESSA
            DataProps.SetProps(FLANREMESSA_Table, "NUMREMESSA",
                ColProps.Caption, Properties.Resources.SFinCaptionNumeroDaRemessa);

            // PROPERTIES of column CODUSUARIO
            DataProps.SetProps(FLANREMESSA_Table, "CODUSUARIO",
                ColProps.Caption, Properties.Resources.SFinCaptionCodigoDoUsuario);

            // PROPERTIES of column IDREMDEBAUT
            DataProps.SetProps(FLANREMESSA_Table, "IDREMDEBAUT",
                ColProps.Caption, Properties.Resources.SFinCaptionIdentificadorRemessaDebitoAutomatico, ColProps.Identity, true);

            // PROPERTIES of column IDREMCOB
            DataProps.SetProps(FLANREMESSA_Table, "IDREMCOB",
                ColProps.Caption, Properties.Resources.SFinCaptionIdentificadorRemessaDeCobranca);

            // PROPERTIES of column IDREMPAG
            DataProps.SetProps(FLANREMESSA_Table, "IDREMPAG",
                ColProps.Caption, Properties.Resources.SFinCaptionIdentificadorRemessaDePagamento);

            // PROPERTIES of column RECMODIFIEDON
            DataProps.SetProps(FLANREMESSA_Table, "RECMODIFIEDON", ColProps.Audit, false);

            // PROPERTIES of column RECMODIFIEDBY
            DataProps.SetProps(FLANREMESSA_Table, "RECMODIFIEDBY", ColProps.Audit, false);

            // PROPERTIES of column RECCREATEDON
            DataProps.SetProps(FLANREMESSA_Table, "RECCREATEDON", ColProps.Audit, false);

            // PROPERTIES of column RECCREATEDBY
            DataProps.SetProps(FLANREMESSA_Table, "RECCREATEDBY", ColProps.Audit, false);
        }
	}
}
