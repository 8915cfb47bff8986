using System.Data;
using GARMEREL.Lib.Data;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Base of the triggers of payable and receivable entries.
    /// </summary>
    public class AccountDocumentTriggerBase : FinTriggerBase
    {
        /// <summary>
        /// The complementary values of entries, each with the action of its definition: 1 adds to the
        /// entry, 2 subtracts. A filter on FLANINTEGRACAO follows.
        /// </summary>
        public const string SqlValoresComplementares = "SELECT FLANINTEGRACAO.*, FLANINTEGRACAODEF.ACAO FROM FLANINTEGRACAO JOIN FLANINTEGRACAODEF " +
            "ON FLANINTEGRACAODEF.CODCOLIGADA = FLANINTEGRACAO.CODCOLIGADA AND FLANINTEGRACAODEF.IDCAMPO = FLANINTEGRACAO.IDCAMPO WHERE ";

        /// <summary>
        /// Empty layout of the entries that the payable and receivable sends take: the entry (FLAN)
        /// with its cost-centre split, accounting, educational data, related entries and
        /// complementary values, read from the tables with no rows and related to the entry by its key.
        /// </summary>
        public DataSet GetDataSetAccountDocument()
        {
            DataSet dataSet = new DataSet();
            foreach (string table in new[] { "FLAN", "FLANRATCCU", "FLANCONTAB", "FLANINFOEDU", "FRELLAN" })
                DBS.QueryFillUnSec(dataSet, table, "SELECT * FROM " + table + " WHERE 1 = 0");
            DBS.QueryFillUnSec(dataSet, "FLANINTEGRACAO", SqlValoresComplementares + "1 = 0");
            DataTable flan = dataSet.Tables["FLAN"];
            flan.PrimaryKey = new[] { flan.Columns["CODCOLIGADA"], flan.Columns["IDLAN"] };
            foreach (string child in new[] { "FLANRATCCU", "FLANCONTAB", "FLANINFOEDU", "FRELLAN", "FLANINTEGRACAO" })
                dataSet.Relations.Add("FLAN" + child, new[] { flan.Columns["CODCOLIGADA"], flan.Columns["IDLAN"] },
                    new[] { dataSet.Tables[child].Columns["CODCOLIGADA"], dataSet.Tables[child].Columns["IDLAN"] }, false);
            return dataSet;
        }
    }
}
