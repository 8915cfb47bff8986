/*
 * Data server behind the adapters' DataserverName. Its view and record reads return only the FLAN
 * and FLANBAIXA column layouts, with no rows. Its save writes nothing.
 */
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using System.Data;
using System.ServiceModel;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    [RMSServerInfo(typeof(Resources), "SFinCaptionFinEAIProcData", "F")]
    [RMSServerSecurityInfo(typeof(Resources), "SFinCaptionFinEAIProcData", "F")]
    public class FinEAIProcData : RMSDataServer
    {
        /// <summary>
        /// Starts from an empty DataSet. The read methods add the FLAN and FLANBAIXA tables.
        /// </summary>
        override protected void DoGetDataSet(out DataSet dataSet)
        {
            dataSet = new DataSet();
        }

        /// <summary>
        /// The WHERE 1 = 0 condition returns no rows, so each query contributes only the column
        /// schema.
        /// </summary>
        override protected void DoReadView(DataSet dataSet, object[] filter, object ownerData)
        {
            //FLAN
            DBS.QueryFillUnSec(dataSet, "FLAN",
                @"SELECT CODCOLIGADA, IDLAN FROM FLAN (NOLOCK) WHERE 1 = 0 ");

            //FLANBAIXA
            DBS.QueryFillUnSec(dataSet, "FLANBAIXA",
                @"SELECT CODCOLIGADA, IDLAN, IDBAIXA FROM FLANBAIXA (NOLOCK) WHERE 1 = 0 ");
        }

        /// <summary>
        /// Builds the same empty tables as the view and adds primary keys. Those keys are
        /// CODCOLIGADA and IDLAN for FLAN, plus IDBAIXA for FLANBAIXA, matching the pipe-joined
        /// keys the adapters map.
        /// </summary>
        override protected void DoReadRecord(DataSet dataSet, object[] primaryKey, object ownerData)
        {
            //FLAN
            DBS.QueryFillUnSec(dataSet, "FLAN",
                @"SELECT CODCOLIGADA, IDLAN FROM FLAN (NOLOCK) WHERE 1 = 0 ");

            dataSet.Tables["FLAN"].PrimaryKey = new DataColumn[] { dataSet.Tables["FLAN"].Columns["CODCOLIGADA"], dataSet.Tables["FLAN"].Columns["IDLAN"] };

            //FLANBAIXA
            DBS.QueryFillUnSec(dataSet, "FLANBAIXA",
                @"SELECT CODCOLIGADA, IDLAN, IDBAIXA FROM FLANBAIXA (NOLOCK) WHERE 1 = 0 ");

            dataSet.Tables["FLANBAIXA"].PrimaryKey = new DataColumn[] { dataSet.Tables["FLANBAIXA"].Columns["CODCOLIGADA"], dataSet.Tables["FLANBAIXA"].Columns["IDLAN"], dataSet.Tables["FLANBAIXA"].Columns["IDBAIXA"] };
        }

        /// <summary>
        /// Saves nothing and always reports zero affected rows.
        /// </summary>
        override protected void DoSaveRecord(DataSet dataSet, out int rowsAffected, object ownerData)
        {
            rowsAffected = 0;
        }
    }
}
