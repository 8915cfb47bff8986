/*
 * Sends a receivable settlement DataSet as a LISTOFACCOUNTRECEIVABLESETTLEMENTS EAI 2.0 message
 * when that transaction is active for sending, and otherwise throws RMSValidateException. Company
 * and branch come from the first row of the first table. Original values are used when that row is
 * deleted, since current values of deleted rows can't be read. A non-blank integration context
 * makes the message part of a new group. The result is checked by ValidatedResult.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using System;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Baixa.BaixaAReceber
{
    public class ListOfAccountReceivableSettlementsTrigger : FinTriggerBase
    {
        private const string transactionId = "LISTOFACCOUNTRECEIVABLESETTLEMENTS";

        /// <summary>
        /// flanBaixa must hold at least one row in its first table. An empty table makes Rows[0]
        /// throw before the active check's send branch can build parameters.
        /// </summary>
        public void SendListOfAccountReceivableSettlementsDischarge(DataSet flanBaixa, DataRowState rowState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            if (this.ExistEntityEAI20SendActive(transactionId))
            {
                int codColigada = 0;
                int codFilial = 0;

                // Only the first row decides the company and branch, even when the set holds
                // settlements of several rows.
                if (flanBaixa.Tables[0].Rows[0].RowState != DataRowState.Deleted)
                {
                    codColigada = RMSConvert.ToInt32(flanBaixa.Tables[0].Rows[0]["CODCOLIGADA"]);
                    codFilial = RMSConvert.ToInt32(flanBaixa.Tables[0].Rows[0]["CODFILIAL"]);
                }
                else
                {
                    codColigada = RMSConvert.ToInt32(flanBaixa.Tables[0].Rows[0]["CODCOLIGADA", DataRowVersion.Original]);
                    codFilial = RMSConvert.ToInt32(flanBaixa.Tables[0].Rows[0]["CODFILIAL", DataRowVersion.Original]);
                }

                var parms = new Eai.FenviTix.Adapter.ParamsSimpleSend
                {
                    Transaction = transactionId,
                    CodColigada = codColigada,
                    CodSistema = "F",
                    CodFilial = codFilial,
                    CodUsuario = codUsuario
                };
                // A fresh Guid per call means the group identity is never reused across calls;
                // GroupName carries the caller's context text.
                if (!string.IsNullOrWhiteSpace(contextoIntegracao))
                {
                    parms.Group = Guid.NewGuid().ToString();
                    parms.GroupName = contextoIntegracao;
                }

                var result = this.SendMessageDataSetEAI20(flanBaixa, rowState, parms);

                this.ValidatedResult(result);
            }
            else
            {
                // Raised before any data is read, so an inactive transaction fails even for an
                // empty DataSet.
                throw new RMSValidateException(String.Format(Properties.Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, transactionId));
            }
        }


    }
}
