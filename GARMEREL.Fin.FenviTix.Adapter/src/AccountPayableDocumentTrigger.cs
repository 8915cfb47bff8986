/*
 * Sends accounts-payable entries to the integration layer as messages, using either the normal or
 * the replace transaction. Each public entry point first checks that its transaction is active for
 * sending, and throws a validation error if it is not. When the transaction is active, it hands
 * the row to a shared private sender. The sender builds the send parameters from the row's company
 * and branch, may tag the message with an integration group, sends it and then validates the
 * results.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using GARMEREL.Eai.FenviTix.Intf;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Lan.Intf;
using GARMEREL.Lib.Server.Filter;
using GARMEREL.Fin.Parametros.Intf;
using GARMEREL.Imb.Reajuste.Intf;
using static GARMEREL.Eai.FenviTix.Adapter.AdapterWebServiceBase;
using GARMEREL.Fin.Lan.IService;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.Moeda.Intf;
using GARMEREL.Lib.Web;
using GARMEREL.Fin.Conta.Intf;
using GARMEREL.Imb.Pedido.Intf;
using System.ServiceModel;
using GARMEREL.Imb.Nota.Intf;
using GARMEREL.Glb.CTB.Intf;
using GARMEREL.Fin.Lan.Intf.Views;
using GARMEREL.Fin.Sistema.Intf;
using GARMEREL.Fin.Facade;
using GARMEREL.Glb.Pessoa.Intf;
using GARMEREL.Glb.Estoque.Intf;
using GARMEREL.Fin.Titulo.Intf;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Contas a Pagar
    /// </summary>
    public class AccountPayableDocumentTrigger : AccountDocumentTriggerBase
    {
        /// <summary>
        /// Identificador da transação de Contas a Pagar
        /// </summary>
        private const string transactionId = "ACCOUNTPAYABLEDOCUMENT";

        /// <summary>
        /// Identificador da transação de Contas a Pagar com @xsi:type = ChangePayableDocumentBill
        /// </summary>
        private const string transactionReplaceId = "ACCOUNTPAYABLEDOCUMENTREPLACE";

        /// <summary>
        /// Fazer a integração de Contas a Pagar
        /// </summary>
        /// <param name="drLancamento">Foi alterado na rotina web, portanto verificar se trouxe o lançamento pai do TIN</param>
        /// <param name="drState"></param>
        /// <param name="codUsuario"></param>
        /// <param name="contextoIntegracao"></param>
        /// <param name="dbs"></param>
        public void SendAccountPayableDocument(System.Data.DataRow drLancamento, System.Data.DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            // The active check runs before any data is read from the row, so an inactive
            // transaction fails with the resource message formatted with the transaction id, and
            // nothing is sent.
            if (ExistEntityEAI20ToSendActive(transactionId))
                SendDocument(drLancamento, drState, codUsuario, contextoIntegracao, transactionId);
            else
                throw new RMSValidateException(string.Format(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, transactionId));
        }

        /// <summary>
        /// Fazer a integração de substituição de Contas a Pagar
        /// </summary>
        /// <param name="drLancamento"></param>
        /// <param name="drState"></param>
        /// <param name="codUsuario"></param>
        /// <param name="contextoIntegracao"></param>
        /// <param name="dbs"></param>
        public void SendAccountPayableDocumentReplace(System.Data.DataRow drLancamento, System.Data.DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            if (ExistEntityEAI20ToSendActive(transactionReplaceId))
                SendDocument(drLancamento, drState, codUsuario, contextoIntegracao, transactionReplaceId);
            else
                throw new RMSValidateException(string.Format(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, transactionReplaceId));
        }

        /// <summary>
        /// Shared by the normal and replace entry points, which differ only in the transaction id
        /// passed in. Both entry points have already confirmed that the transaction is active.
        /// </summary>
        private void SendDocument(System.Data.DataRow drLancamento, System.Data.DataRowState drState, string codUsuario, string contextoIntegracao, string transaction)
        {
            // The row must have CODCOLIGADA and CODFILIAL columns. Both are converted to int and
            // become the company and branch of the message, and the system code is fixed as "F".
            int codColigada = RMSConvert.ToInt32(drLancamento["CODCOLIGADA"]);
            int codFilial = RMSConvert.ToInt32(drLancamento["CODFILIAL"]);
            ParamsSimpleSend send = new ParamsSimpleSend()
            {
                Transaction = transaction,
                CodColigada = codColigada,
                CodSistema = "F",
                CodFilial = codFilial,
                CodUsuario = codUsuario
            };
            // A null, empty or whitespace-only context sends the message with no group at all.
            if (!String.IsNullOrWhiteSpace(contextoIntegracao))
            {
                // A new GUID is made on every call, so each document sent with a context gets its
                // own group id, and the context text is used only as the group name.
                send.Group = Guid.NewGuid().ToString();
                send.GroupName = contextoIntegracao;
            }
            List<SendResult> listResult = base.SendMessageDataRowEAI20(drLancamento, drState, send);
            // The results are checked only after the send returns, so a failure reported there is
            // raised after the message was handed to the base sender.
            ValidatedResult(listResult);
        }
    }
}
