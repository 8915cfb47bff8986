/*
 * Sends an agreement DataSet as a FINANCINGTRADING EAI 2.0 message, but only when that transaction
 * is active for sending; otherwise it raises a validation exception. The company and branch codes
 * for the send parameters come from the first row of the first table. For a deleted row they are
 * read from its original version. A non-blank integration context places the message in a newly
 * created group. The send result is then passed to ValidatedResult.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using System;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Acordo
{
    public class FinancingTradingTrigger : FinTriggerBase
    {
        private const string transactionId = "FINANCINGTRADING";

        /// <summary>
        /// Requires the first table of fAcordo to hold at least one row. With zero rows, Rows[0]
        /// throws IndexOutOfRangeException before anything is sent.
        /// </summary>
        public void SendFinancingTrading(DataSet fAcordo, DataRowState rowState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            if (this.ExistEntityEAI20SendActive(transactionId))
            {
                int codColigada = 0;
                int codFilial = 0;

                // A deleted DataRow throws when its current version is read, so for deleted rows
                // the keys come from DataRowVersion.Original.
                if (fAcordo.Tables[0].Rows[0].RowState != DataRowState.Deleted)
                {
                    codColigada = RMSConvert.ToInt32(fAcordo.Tables[0].Rows[0]["CODCOLIGADA"]);
                    codFilial = RMSConvert.ToInt32(fAcordo.Tables[0].Rows[0]["CODFILIAL"]);
                }
                else
                {
                    codColigada = RMSConvert.ToInt32(fAcordo.Tables[0].Rows[0]["CODCOLIGADA", DataRowVersion.Original]);
                    codFilial = RMSConvert.ToInt32(fAcordo.Tables[0].Rows[0]["CODFILIAL", DataRowVersion.Original]);
                }

                var parms = new Eai.FenviTix.Adapter.ParamsSimpleSend
                {
                    Transaction = transactionId,
                    CodColigada = codColigada,
                    CodSistema = "F",
                    CodFilial = codFilial,
                    CodUsuario = codUsuario
                };
                // Each call with a non-blank context gets a new Guid as Group, so separate calls
                // never share a group. Whitespace-only or null context leaves Group and GroupName
                // unset.
                if (!string.IsNullOrWhiteSpace(contextoIntegracao))
                {
                    parms.Group = Guid.NewGuid().ToString();
                    parms.GroupName = contextoIntegracao;
                }

                var result = this.SendMessageDataSetEAI20(fAcordo, rowState, parms);

                this.ValidatedResult(result);
            }
            else
            {
                // The inactive-transaction message is formatted with the transaction id, so the
                // error names FINANCINGTRADING.
                throw new RMSValidateException(String.Format(Properties.Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, transactionId));
            }
        }


    }
}
