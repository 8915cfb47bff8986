/*
 * Sends a FINANCING message for a dataset of financial entries. If the transaction is active, it
 * builds send parameters from the first row, sends the whole dataset in one call and validates the
 * results. Otherwise it throws a validation error that names the transaction.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Intf;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;
using GARMEREL.Fin.FenviTix.Adapter.Properties;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Classe para integração de transferência para outra natureza.
    /// </summary>
    public class FinancingTrigger : FinTriggerBase
    {
        private const string transactionId = "FINANCING";

        /// <summary>
        /// Envia o Financing para integração
        /// </summary>
        public void SendFinancing(DataSet flan, DataRowState rowState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            if (ExistEntityEAI20SendActive(transactionId))
            {
                // Company and branch are read only from the first row of the first table, so the
                // dataset needs at least one row. Values in any other rows are not read here.
                int codColigada = GARMEREL.Lib.RMSConvert.ToInt32(flan.Tables[0].Rows[0]["CODCOLIGADA"]);
                int codFilial = GARMEREL.Lib.RMSConvert.ToInt32(flan.Tables[0].Rows[0]["CODFILIAL"]);

                ParamsSimpleSend simpleSend = new ParamsSimpleSend
                {
                    Transaction = transactionId,
                    CodColigada = codColigada,
                    CodSistema = "F",
                    CodFilial = codFilial,
                    CodUsuario = codUsuario
                };

                if (!string.IsNullOrWhiteSpace(contextoIntegracao))
                {
                    // Each call gets a new GUID, so each send forms its own group, labelled with
                    // the context text. A blank or whitespace-only context leaves the message
                    // ungrouped.
                    simpleSend.Group = Guid.NewGuid().ToString();
                    simpleSend.GroupName = contextoIntegracao;
                }

                var results = SendMessageDataSetEAI20(flan, rowState, simpleSend);
                ValidatedResult(results);
            }
            else
                throw new GARMEREL.Lib.RMSValidateException(string.Format(Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, transactionId));
        }
    }
}
