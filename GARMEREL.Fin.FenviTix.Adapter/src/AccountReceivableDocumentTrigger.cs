/*
 * Sends accounts-receivable entries as integration messages, using either the normal transaction
 * or the replace transaction named in AdapterInformation. Both public methods pass straight to one
 * private sender. That sender checks that the given transaction is active, builds the send
 * parameters from the row's company and branch, may add an integration group, sends the row and
 * validates the results. An inactive transaction raises a validation error that names the
 * transaction.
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
    /// Contas a Receber
    /// </summary>
    public class AccountReceivableDocumentTrigger : AccountDocumentTriggerBase
    {
        /// <summary>
        /// Identificador da transação de Contas a Receber
        /// </summary>
        private const string transactionId = "ACCOUNTRECEIVABLEDOCUMENT";

        /// <summary>
        /// Fazer a integração de Contas a Receber
        /// </summary>
        /// <param name="drLancamento">Foi alterado na rotina web, portanto verificar se trouxe o lançamento pai do TIN</param>
        /// <param name="drState"></param>
        /// <param name="codUsuario"></param>
        /// <param name="contextoIntegracao">Faceta de integração</param>
        /// <param name="dbs"></param>
        public void SendAccountReceivableDocument(System.Data.DataRow drLancamento, System.Data.DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            // The active check happens inside SendDocument, not here, so both entry points get the
            // same check with their own transaction id.
            SendDocument(drLancamento, drState, codUsuario, contextoIntegracao, transactionId);
        }

        /// <summary>
        /// Fazer a integração de substituição de Contas a Receber
        /// </summary>
        public void SendAccountReceivableDocumentReplace(System.Data.DataRow drLancamento, System.Data.DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            // The replace transaction id comes from AdapterInformation rather than from a constant
            // in this class.
            SendDocument(drLancamento, drState, codUsuario, contextoIntegracao, AdapterInformation.AccountReceivableDocumentReplace);
        }

        private void SendDocument(System.Data.DataRow drLancamento, System.Data.DataRowState drState, string codUsuario, string contextoIntegracao, string transactionId)
        {
            // The parameter shadows the class constant, so the check and the error message use the
            // id passed by the caller.
            if (ExistEntityEAI20ToSendActive(transactionId))
            {
                int codColigada = RMSConvert.ToInt32(drLancamento["CODCOLIGADA"]);
                int codFilial = RMSConvert.ToInt32(drLancamento["CODFILIAL"]);
                ParamsSimpleSend send = new ParamsSimpleSend()
                {
                    Transaction = transactionId,
                    CodColigada = codColigada,
                    CodSistema = "F",
                    CodFilial = codFilial,
                    CodUsuario = codUsuario
                };
                // A group is added only for a non-blank context. Each call gets a fresh GUID as
                // its group id, with the context as the group name.
                if (!String.IsNullOrWhiteSpace(contextoIntegracao))
                {
                    send.Group = Guid.NewGuid().ToString();
                    send.GroupName = contextoIntegracao;
                }
                List<SendResult> listResult = base.SendMessageDataRowEAI20(drLancamento, drState, send);
                ValidatedResult(listResult);
            }
            else
                throw new RMSValidateException(string.Format(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, transactionId));
        }
    }
}
