/*
 * Builds the empty DataSet layout used for messages that cancel a write-off: a HEADER table and a
 * BAIXA table inside a set named "FenviTix". Callers fill the returned set. The primary keys limit
 * HEADER to one row per company and BAIXA to one row per company, entry and write-off.
 */
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using System;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    public class FinEaiMetadadosUtils : RMSObject
    {
        /// <summary>
        /// Estrutura do DataSet de retorno na Integração de cancelamento de baixa de câmbio (SE5)
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet RetornarEstruturaDataSetCancelamentoBaixa()
        {
            // Each call returns a new set, so the layout is not shared between callers.
            DataSet set = new DataSet("FenviTix");

            //Cria a Tabela Header
            DataTable header = set.Tables.Add("HEADER");
            header.Columns.Add(new DataColumn("CODCOLIGADA", typeof(Int32)));
            header.Columns.Add(new DataColumn("CODFILIAL", typeof(Int32)));
            // Because the key is CODCOLIGADA alone, adding a second HEADER row with the same
            // company throws a ConstraintException even if CODFILIAL differs.
            header.PrimaryKey = new DataColumn[] { header.Columns["CODCOLIGADA"] };

            DataTable baixa = set.Tables.Add("BAIXA");
            baixa.Columns.Add(new DataColumn("CODCOLIGADA", typeof(Int32)));
            baixa.Columns.Add(new DataColumn("IDLAN", typeof(Int32)));
            baixa.Columns.Add(new DataColumn("IDBAIXA", typeof(Int32)));
            // The cancel date is a string column, so any date formatting must be done by the
            // caller before filling it.
            baixa.Columns.Add(new DataColumn("DATACANCELBAIXA", typeof(String)));
            baixa.Columns.Add(new DataColumn("CODMOEDA", typeof(String)));
            baixa.Columns.Add(new DataColumn("CODCOLCXA", typeof(int)));
            baixa.Columns.Add(new DataColumn("CODCXA", typeof(String)));
            baixa.Columns.Add(new DataColumn("NUMBANCO", typeof(String)));
            baixa.Columns.Add(new DataColumn("NUMAGENCIA", typeof(String)));
            baixa.Columns.Add(new DataColumn("NROCONTA", typeof(String)));
            // This composite key makes the key columns non-null. Two rows with the same company,
            // IDLAN and IDBAIXA, such as (1, 10, 2) twice, are rejected.
            baixa.PrimaryKey = new DataColumn[] { baixa.Columns["CODCOLIGADA"], baixa.Columns["IDLAN"], baixa.Columns["IDBAIXA"] };

            return set;
        }
    }
}
