/*
 * WCF process contract with one operation that takes a primary key as an object array and returns
 * process parameters.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinAssistenteIntegracaoBancariaCustodiaChequeProcess : IRMSProcess
    {
        [OperationContract]
        RMSParamsProc GetInformacoesBancariasDoExtrato(object[] pkExtrato);
    }
}
