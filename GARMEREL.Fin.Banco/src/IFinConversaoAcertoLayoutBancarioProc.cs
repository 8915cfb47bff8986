/*
 * WCF process contract with two operations: one loads layout data as a DataSet, and the other is a
 * void operation that takes a user code.
 */
using GARMEREL.Lib;
using System.ServiceModel;
using System.Data;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinConversaoAcertoLayoutBancarioProc : IRMSProcess
    {
        [OperationContract]
        DataSet LoadLayout();

        [OperationContract]
        void GravaAceite(string codUsuario);
    }
}
