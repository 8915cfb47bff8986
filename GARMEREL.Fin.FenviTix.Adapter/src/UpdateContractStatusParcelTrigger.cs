/*
 * Sends contract instalment updates (CNAB status and NOSSONUMERO) as UPDATECONTRACTSTATUSPARCEL
 * messages. The boleto overload looks up every entry linked to one boleto. It turns each row into
 * a one-row FLAN DataSet and passes it to the DataSet overload, which sends it. The DataSet
 * overload does nothing when the single-message integration is off, and throws if the transaction
 * is inactive. Otherwise it reads company and branch from the first FLAN row and sends the set as
 * Modified. The boleto overload collects per-row failures and throws them together at the end.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Intf;
using GARMEREL.Fin.Facade;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Lan.Intf;
using GARMEREL.Fin.Moeda.Intf;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    internal class UpdateContractStatusParcelTrigger : FinTriggerBase
    {
        private const string TRANSACTIONID = "UPDATECONTRACTSTATUSPARCEL";

        /// <summary>
        /// Retorna se a integração Eai2 protheus está ativa
        /// </summary>
        /// <returns></returns>
        private bool Eai2Active()
        {
            // A new facade is created and disposed on each call, so in the boleto loop the status
            // is checked once per row.
            using (FinMensageriaUnicaFacade serv = base.CreateFacade<FinMensageriaUnicaFacade>())
            {
                return serv.HasIntegracaoTINProtheusEAI2Ativa();
            }
        }

        /// <summary>
        /// Builds a set named "FenviTix" with one FLAN table holding exactly one row, in the column
        /// layout the message expects.
        /// </summary>
        private DataSet CreateDataSet(int codColigada, int codFilial, int idLan, int cnabStatus, string nossoNumero, string numBanco, string numAgencia, int codColConta, string numConta)
        {
            DataSet ds = new DataSet("FenviTix");

            DataTable tb = new DataTable("FLAN");
            ds.Tables.Add(tb);

            tb.Columns.Add(new DataColumn("CODCOLIGADA", typeof(Int16)));
            tb.Columns.Add(new DataColumn("CODFILIAL", typeof(Int32)));
            tb.Columns.Add(new DataColumn("IDLAN", typeof(Int32)));
            tb.Columns.Add(new DataColumn("CNABSTATUS", typeof(String)));
            tb.Columns.Add(new DataColumn("NOSSONUMERO", typeof(String)));
            tb.Columns.Add(new DataColumn("CODCOLCONTA", typeof(Int32)));
            tb.Columns.Add(new DataColumn("NUMBANCO", typeof(String)));
            tb.Columns.Add(new DataColumn("NUMAGENCIA", typeof(String)));
            tb.Columns.Add(new DataColumn("NROCONTA", typeof(String)));

            DataRow dr = tb.NewRow();
            dr["CODCOLIGADA"] = codColigada;
            dr["CODFILIAL"] = codFilial;
            dr["IDLAN"] = idLan;
            dr["CNABSTATUS"] = cnabStatus;
            dr["NOSSONUMERO"] = nossoNumero;
            dr["CODCOLCONTA"] = codColConta;
            dr["NUMBANCO"] = numBanco;
            dr["NUMAGENCIA"] = numAgencia;
            dr["NROCONTA"] = numConta;

            ds.Tables[0].Rows.Add(dr);
            // AcceptChanges marks the row Unchanged. The send does not depend on this, because the
            // DataSet overload passes DataRowState.Modified explicitly.
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Enviar remessa do parcelamento de Contrato (tw1) para o Protheus
        /// </summary>
        /// <param name="dbs"></param>
        /// <param name="codUsuario"></param>
        /// <param name="codColigada"></param>
        /// <param name="idBoleto"></param>
        /// <param name="remeter">Indica que remeterá ou desremeterá</param>
        public void SendUpdateContractStatusParcel(IDbServices dbs, string codUsuario, int codColigada, int idBoleto, bool remeter)
        {
            using (DataSet ds = new DataSet("FenviTix"))
            {
                // This query uses the base class DBS, not the dbs parameter. It returns one row
                // for each entry linked to the boleto, carrying the boleto's branch and number and
                // the agreement's bank account data.
                base.DBS.QueryFill(
                    ds,
                    "FLAN",
@"SELECT 
            FLANBOLETO.CODCOLIGADA, FLANBOLETO.IDLAN, FBOLETO.CODFILIAL, FBOLETO.NOSSONUMERO, 
            FCONVENIO.NUMBANCO, FCONVENIO.NUMAGENCIA, FCONVENIO.CODCOLCONTA, FCONVENIO.NROCONTA
          FROM FBOLETO 
            LEFT JOIN FLANBOLETO ON 
              FBOLETO.CODCOLIGADA = FLANBOLETO.CODCOLIGADA AND FBOLETO.IDBOLETO = FLANBOLETO.IDBOLETO 
            LEFT JOIN FCONVENIO ON
              FBOLETO.CODCOLIGADA = FCONVENIO.CODCOLIGADA AND FBOLETO.IDCONVENIO = FCONVENIO.IDCONVENIO
          WHERE FBOLETO.CODCOLIGADA = :1 AND FLANBOLETO.IDBOLETO = :2",
                    new object[] { codColigada, idBoleto });

                // Failures are gathered here so that one failing entry does not stop the others
                // from being sent.
                StringBuilder erros = new StringBuilder();

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The status does not depend on the row: remeter true gives Enviado and false
                    // gives Remetido, converted to int.
                    int cnabStatus = remeter == true ? Convert.ToInt32(FinBoletoCNABStatusEnum.Enviado) : Convert.ToInt32(FinBoletoCNABStatusEnum.Remetido);
                    try
                    {
                        // Each row goes through the DataSet overload, so the active and
                        // transaction checks run for every row. When the integration is off, each
                        // call returns without sending.
                        SendUpdateContractStatusParcel(dbs, codUsuario, CreateDataSet(codColigada, RMSConvert.ToInt32(row["CODFILIAL"]), RMSConvert.ToInt32(row["IDLAN"]), cnabStatus, RMSConvert.ToString(row["NOSSONUMERO"]), RMSConvert.ToString(row["NUMBANCO"]), RMSConvert.ToString(row["NUMAGENCIA"]), RMSConvert.ToInt32(row["CODCOLCONTA"]), RMSConvert.ToString(row["NROCONTA"])));
                    }
                    catch
                    {
                        // Any exception from building or sending, including the
                        // inactive-transaction error, becomes one line of the combined message.
                        // The exception itself is not kept.
                        erros.AppendLine(String.Format(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.SFinErroEnviarRemessaProtheus, codColigada, RMSConvert.ToInt32(row["IDLAN"]), codColigada, idBoleto));
                    }
                }

                // The error is thrown only after every row has been tried. Rows that were sent
                // before a failure stay sent.
                if (erros.Length > 0)
                    throw new RMSApplicationException(erros.ToString());
            }
        }

        /// <summary>
        /// Disparar requisiço de atualização do campo NOSSONUMERO do parcelamento de Contrato (tw1)
        /// </summary>
        /// <param name="dbs"></param>
        /// <param name="codUsuario"></param>
        /// <param name="dsLan"></param>
        public void SendUpdateContractStatusParcel(IDbServices dbs, string codUsuario, DataSet dsLan)
        {
            // When the single-message integration is off, the method returns quietly, and the
            // transaction check below is never reached.
            if (!Eai2Active())
                return;
            if (!ExistEntityEAI20SendActive(TRANSACTIONID))
                throw new RMSValidateException(string.Format(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, TRANSACTIONID));

            // dsLan must contain a FLAN table with at least one row, and only that first row sets
            // the company and branch of the message.
            int codColigada = RMSConvert.ToInt32(dsLan.Tables["FLAN"].Rows[0]["CODCOLIGADA"]);
            int codFilial = RMSConvert.ToInt32(dsLan.Tables["FLAN"].Rows[0]["CODFILIAL"]);

            ParamsSimpleSend send = new ParamsSimpleSend()
            {
                Transaction = TRANSACTIONID,
                CodColigada = codColigada,
                CodFilial = codFilial,
                CodSistema = "F",
                CodUsuario = codUsuario
            };

            // The whole set is sent as Modified regardless of the rows' actual states.
            List<SendResult> listResult = base.SendMessageDataSetEAI20(dsLan, DataRowState.Modified, send);
            ValidatedResult(listResult);
        }
    }
}
