/*
 * WCF process contract with two void operations that share one parameter type. Each passes that
 * parameter by reference, so the service can hand updated values back to the caller.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinConvenioAtualizarProxSeqSIACCProc : IRMSProcess
    {
        [OperationContract]
        void SetValoresAtuais(ref FinConvenioAtualizarProxSeqSIACCParamsProc paramsProc);

        [OperationContract]
        void ValidaExecucao(ref FinConvenioAtualizarProxSeqSIACCParamsProc paramsProc);
    }
}
