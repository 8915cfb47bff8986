/*
 * WCF process contract with one operation that turns debit-process parameters into a
 * FinConvenioBase result.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinRemessaDebitoAuto : IRMSProcess
    {
        [OperationContract]
        FinConvenioBase GetInfoConvenio(FinRemessaDebitoAutomaticoParamsProc paramsRemessaDebAuto);
    }
}
