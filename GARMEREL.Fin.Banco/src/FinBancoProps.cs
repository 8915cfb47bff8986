/*
 * Attaches table and column metadata to the GBANCO table of a given DataSet, following the same
 * pattern as the FBANCOMSG settings. It makes one SetProps call for the table, then one per
 * column, setting captions from resources, maximum lengths and nullability.
 */
using System.Data;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco {

    public class FinBancoProps : DataSetProperties {

        public FinBancoProps(DataSet dataSet) {

            DataTable dataTable = dataSet.Tables["GBANCO"];
            // The key list combines NUMBANCO and NOME; both are declared non-nullable below.
            DataProps.SetProps(dataTable, TabProps.Caption, Properties.Resources.SFinCaptionGBANCO, TabProps.PrimaryKey, "NUMBANCO;NOME");

            DataProps.SetProps(dataTable, "NUMBANCO", ColProps.Caption, Properties.Resources.SFinCaptionNUMBANCOGBANCO, ColProps.MaxLength, 3, ColProps.AllowDBNull, false, ColProps.FkCascade, false);
            DataProps.SetProps(dataTable, "NUMEROOFICIAL", ColProps.Caption, Properties.Resources.SFinCaptionNUMEROOFICIAL, ColProps.MaxLength, 3, ColProps.AllowDBNull, false);
            // DIGBANCO and MASCCONTA are the only columns here that accept DBNull; every other
            // captioned column sets AllowDBNull to false.
            DataProps.SetProps(dataTable, "DIGBANCO", ColProps.Caption, Properties.Resources.SFinCaptionDIGBANCO, ColProps.MaxLength, 1, ColProps.AllowDBNull, true);
            DataProps.SetProps(dataTable, "NOME", ColProps.Caption, Properties.Resources.SFinCaptionNOME, ColProps.MaxLength, 40, ColProps.AllowDBNull, false);
            DataProps.SetProps(dataTable, "NOMEREDUZIDO", ColProps.Caption, Properties.Resources.SFinCaptionNOMEREDUZIDO, ColProps.MaxLength, 20, ColProps.AllowDBNull, false);
            DataProps.SetProps(dataTable, "MASCCONTA", ColProps.Caption, Properties.Resources.SFinCaptionMASCCONTA, ColProps.MaxLength, 15, ColProps.AllowDBNull, true);
            // The audit columns get only NoAdd, with no caption or length.
            DataProps.SetProps(dataTable, "RECMODIFIEDON", ColProps.NoAdd, false);
            DataProps.SetProps(dataTable, "RECMODIFIEDBY", ColProps.NoAdd, false);
            DataProps.SetProps(dataTable, "RECCREATEDON", ColProps.NoAdd, false);
            DataProps.SetProps(dataTable, "RECCREATEDBY", ColProps.NoAdd, false);
        }
    }
}
