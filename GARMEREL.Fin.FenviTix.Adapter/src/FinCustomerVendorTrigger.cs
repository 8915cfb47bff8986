using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Intf;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Classe para integração cliente fornecedor.
    /// </summary>
    public class FinCustomerVendorTrigger : FinTriggerBase
    {
        private const string transactionId = "CUSTOMERVENDOR";

        /// <summary>
        /// Responsável por segregar o CodProdutor informado no campo CODEXTERNO.
        /// Inicialmente o CodExterno é trazido no campo Destination
        /// </summary>
        /// <param name="Destination">Basicamente o Destination é algo como TRANSACTION|ORIGEM|VALORDEPARACONCATENADO</param>
        /// <returns>Retorna o CODEXTERNO isolado do Destination.</returns>
        private string GetCodigoExternoValue(string Destination)
        {
            // The Destination string is split on '|' into its parts.
            List<string> valoresDestination = Destination.Split('|').ToList<string>();
            // More than three parts are required, not at least three. For example, "T|O|X|Y" gives
            // "X", but "T|O|X" gives an empty string.
            if (valoresDestination.Count > 3)
            {
                return valoresDestination[2]; //O valor correto para o 'De/Para' está localizado na posição 2
            }
            return string.Empty;
        }

        /// <summary>
        /// Retorna o nó destination contido no XML de retorno
        /// </summary>
        /// <param name="Retorno">XML de retorno do senmessageunic</param>
        /// <returns>Valor contido no nó destination do XML de retorno. Valor padrão: TRANSACTION|ORIGEM|VALORDEPARACONCATENADO</returns>
        private string GetDestination(string Retorno)
        {
            // The offset 13 is the length of "<Destination>". If the tag is missing, IndexOf
            // returns -1, p1 becomes 12 and p2 becomes -2, so an empty string is returned.
            int p1 = Retorno.IndexOf("<Destination>") + 13;
            int p2 = Retorno.IndexOf("</Destination>") - 1;
            if (p1 < p2)
                return Retorno.Substring(p1, p2 - p1 + 1);
            else
                return string.Empty;
        }

        /// <summary>
        /// Responsável por retornar o CodProdutor do retorno da RM
        /// </summary>
        /// <param name="listResult">Lista de resultados</param>
        /// <returns>Valor de CodProdutor obtido através do 'De/Para'</returns>
        private string GetCodExterno(List<SendResult> listResult)
        {
            // Only the first result is inspected for the external code.
            if (listResult.Count > 0)
                return GetCodigoExternoValue(GetDestination(listResult[0].Data.ToString()));
            return string.Empty;
        }

        /// <summary>
        ///  Envia Mensagem.
        /// </summary>
        public void SendCustomervendor(DataSet dataset, string codUsuario, IDbServices DBS, int codColigada)
        {
            if (ExistEntityEAI20ToSendActive(transactionId))
            {
                var parms = new ParamsSimpleSend
                {
                    Transaction = transactionId,
                    CodColigada = codColigada,
                    CodSistema = "F",
                    CodUsuario = codUsuario
                };

                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    var results = SendMessageDataRowEAI20(row, row.RowState, parms);
                    // Validation runs per row, so a failure stops the loop and rows already sent
                    // stay sent.
                    ValidatedResult(results);

                    // The external code is filled in only for inserted rows, and only when the row
                    // has none yet, so a user-entered code is never overwritten.
                    if (row.RowState == DataRowState.Added)
                    {
                        string codExterno = GetCodExterno(results);
                        if (!string.IsNullOrEmpty(codExterno) && string.IsNullOrEmpty(GARMEREL.Lib.RMSConvert.ToString(row["CODEXTERNO"]))) {
                            row["CODEXTERNO"] = codExterno;
                        }
                    }
                }
            }
        }
    }
}
