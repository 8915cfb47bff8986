/*
 * WCF process contract with one operation that maps its parameter object to a FinConvenioBase
 * result.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinRemessaPagamento : IRMSProcess
    {
        [OperationContract]
        FinConvenioBase GetInfoConvenio(FinRemessaPagamentoParamsProc paramsRemessaPag);
    }
}
