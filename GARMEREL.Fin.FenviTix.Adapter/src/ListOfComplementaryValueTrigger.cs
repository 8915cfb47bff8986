/*
 * Sends a contract readjustment DataSet as one integration message. It first requires the
 * transaction to be active, throwing a validation error if not. It then takes the company from the
 * first row of the first table, may tag the message with an integration group, sends the whole set
 * with the state given by the caller, and validates the results.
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
    /// Trigger do Reajuste de Contrato
    /// </summary>
    public class ListOfComplementaryValueTrigger : FinTriggerBase
    {
        /// <summary>
        /// Identificador da transação de Reajuste de Contrato
        /// </summary>
        private const string transactionId = "LISTOFCOMPLEMENTARYVALUE";

        /// <summary>
        /// Disparar mensagem de GARMEREL para Protheus Reajuste de Contrato
        /// </summary>
        /// <param name="flanIntegracao"></param>
        /// <param name="rowState"></param>
        /// <param name="codUsuario"></param>
        /// <param name="contextoIntegracao"></param>
        /// <param name="dbs"></param>
        public void SendListOfComplementaryValue(DataSet flanIntegracao, DataRowState rowState, string codUsuario, string contextoIntegracao, IDbServices dbs)
        {
            // This check comes before any data access, so an inactive transaction fails even for
            // an empty DataSet.
            if (!ExistEntityEAI20SendActive(transactionId))
                throw new RMSValidateException(string.Format(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinErroCaptionSolicitacaoEnvioMensagemInativa, transactionId));

            // The DataSet must have at least one table with at least one row, or indexing throws.
            // Only that first row sets the company, and no branch is set.
            int codColigada = RMSConvert.ToInt32(flanIntegracao.Tables[0].Rows[0]["CODCOLIGADA"]);
            ParamsSimpleSend send = new ParamsSimpleSend()
            {
                Transaction = transactionId,
                CodColigada = codColigada,
                CodSistema = "F",
                CodUsuario = codUsuario
            };
            // Blank or null context means no group. Otherwise each call gets a new GUID group id,
            // with the context as its name.
            if (!String.IsNullOrWhiteSpace(contextoIntegracao))
            {
                send.Group = Guid.NewGuid().ToString();
                send.GroupName = contextoIntegracao;
            }
            // The caller's rowState is applied to the whole DataSet rather than taken from each
            // row.
            List<SendResult> listResult = SendMessageDataSetEAI20(flanIntegracao, rowState, send);
            ValidatedResult(listResult);
        }

    }
}
