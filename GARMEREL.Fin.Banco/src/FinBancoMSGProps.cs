/*
 * Attaches table and column metadata to the FBANCOMSG table of a given DataSet. The constructor
 * looks the table up by name, then passes property/value pairs to DataProps.SetProps: first for
 * the table, then once per column, with the four record-audit columns set last.
 */
using System.Data;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco {

    public class FinBancoMSGProps : DataSetProperties {

        public FinBancoMSGProps(DataSet dataSet) {

            DataTable dataTable = dataSet.Tables["FBANCOMSG"];
            // The key list names two columns, NUMBANCO and CODERRO, separated by a semicolon; both
            // are declared non-nullable below.
            DataProps.SetProps(dataTable, TabProps.Caption, Properties.Resources.SFinCaptionFBANCOMSG, TabProps.PrimaryKey, "NUMBANCO;CODERRO");

            DataProps.SetProps(dataTable, "NUMBANCO", ColProps.Caption, Properties.Resources.SFinCaptionNUMBANCO, ColProps.MaxLength, 3, ColProps.AllowDBNull, false, ColProps.Searchable, false);
            DataProps.SetProps(dataTable, "CODERRO", ColProps.Caption, Properties.Resources.SFinCaptionCODERRO, ColProps.MaxLength, 4, ColProps.AllowDBNull, false, ColProps.FkCascade, false);
            DataProps.SetProps(dataTable, "DESCRICAO", ColProps.Caption, Properties.Resources.SFinCaptionDESCRICAO, ColProps.MaxLength, 150, ColProps.AllowDBNull, false);
            DataProps.SetProps(dataTable, "RECMODIFIEDON", ColProps.NoAdd, false);
            DataProps.SetProps(dataTable, "RECMODIFIEDBY", ColProps.NoAdd, false);
            DataProps.SetProps(dataTable, "RECCREATEDON", ColProps.NoAdd, false);
            DataProps.SetProps(dataTable, "RECCREATEDBY", ColProps.NoAdd, false);
        }
    }
}
