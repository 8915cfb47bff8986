/*
 * WCF process contract whose single operation takes its parameter object by reference, so
 * service-side changes reach the caller.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinConvenioAtualizarProxNossoNumProc : IRMSProcess
    {
        [OperationContract]
        void SetValoresAtuais(ref FinConvenioAtualizarProxNossoNumParamsProc paramsProc);
    }
}
