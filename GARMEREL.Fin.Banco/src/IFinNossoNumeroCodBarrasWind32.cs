/*
 * WCF server contract with two string-returning operations. Each takes account, convenio and bank
 * fields as separate primitive arguments instead of a parameter object.
 */
using GARMEREL.Lib;
using System;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinNossoNumeroCodBarrasWind32 : IRMSServer
    {
        /// <summary>
        /// TipoConta is the only nullable argument here, so every other value, including the
        /// DateTime, must be supplied.
        /// </summary>
        [OperationContract]
        string GetNossoNumeroFromDelphi(String Carteira, String Cedente, Int32 CodColConta, String Convenio, DateTime DataVencimento, String DigitoCedente, String EspecieCNAB, String NossoNumeroBase, String NumAgencia, String NumBanco, String NumConta, String NumeroContratoOperacao, Int32? TipoConta, Int32 CodColConvenio, Int32 IdConvenio);

        /// <summary>
        /// Adds NossoNumero, NumeroDocumento and a Decimal Valor to the same account and convenio
        /// fields.
        /// </summary>
        [OperationContract]
        string GetCodBarrasFromDelphi(String Carteira, Int32 CodColConta, String CodigoCedente, String Convenio, DateTime DataVencimento, String DigitoAgencia, String DigitoCedente, String DigitoConta, String DigitoConvenio, String NossoNumero, String NumAgencia, String NumBanco, String NumConta, String NumeroDocumento, String TipoCarteira, Decimal Valor, Int32 CodColConvenio, Int32 IdConvenio);
    }
}
