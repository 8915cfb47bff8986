/*
 * Sends currency records as integration messages. Only rows whose TIPO matches the Moeda code of
 * FinMoedaTipoEnum are sent, and any other type returns without doing anything. If the transaction
 * is not active, the method also returns quietly instead of throwing.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Lan.Intf;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using GARMEREL.Lib.Server.Filter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Intf;
using GARMEREL.Fin.Moeda;
using GARMEREL.Fin.Moeda.Intf;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Moedas
    /// </summary>
    public class FinCurrencyTrigger : FinTriggerBase
    {
        /// <summary>
        /// Identificador da transação de Moeda
        /// </summary>
        private const string transactionId = "CURRENCY";

        /// <summary>
        /// Enviar Moeda
        /// </summary>
        /// <param name="drMoeda"></param>
        /// <param name="DBS"></param>
        /// <param name="codUsuario"></param>
        /// <param name="codColigada"></param>
        /// <param name="codFilial"></param>
        public void SendCurrency(DataRow drMoeda, IDbServices DBS, string codUsuario, int codColigada, int codFilial = -1)
        {
            // A deleted DataRow cannot be read through its Current version, so for deleted rows
            // TIPO is read from the Original version. This lets deletions of currencies be sent
            // too.
            if (RMSConvert.ToString(drMoeda["TIPO", drMoeda.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current], String.Empty) != RMSEnum<FinMoedaTipoEnum>.Code(FinMoedaTipoEnum.Moeda))
                return;

            if (ExistEntityEAI20ToSendActive(transactionId))
            {
                // Company and branch come from the parameters, not from the row. The branch
                // defaults to -1 when the caller leaves it out.
                ParamsSimpleSend send = new ParamsSimpleSend()
                {
                    Transaction = transactionId,
                    CodColigada = codColigada,
                    CodFilial = codFilial,
                    CodSistema = "F",
                    CodUsuario = codUsuario
                };

                // The row's own RowState is passed, so the message reflects whether the currency
                // was added, changed or deleted.
                List<SendResult> listResult = base.SendMessageDataRowEAI20(drMoeda, drMoeda.RowState, send);
                ValidatedResult(listResult);
            }
        }

    }
}
