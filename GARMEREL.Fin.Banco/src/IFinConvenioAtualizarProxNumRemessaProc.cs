/*
 * WCF process contract with one void operation that passes its parameter object by reference and
 * back to the caller.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinConvenioAtualizarProxNumRemessaProc : IRMSProcess
    {
        [OperationContract]
        void SetValoresAtuais(ref FinConvenioAtualizarProxNumRemessaParamsProc paramsProc);
    }
}
