/*
 * WCF server contract with two operations. One fills the given parameter object by reference for a
 * short codColigada, and the other answers yes or no for a bank number string.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinReconcilImportData : IRMSServer
    {
        [OperationContract]
        void CarregarContas(short codColigada, ref FinReconcilImportParamsProc parameters);

        [OperationContract]
        bool IsPadraoCNAB240(string numBanco);
    }
}
