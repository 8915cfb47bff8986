/*
 * WCF data-server contract with one operation that takes five key values, including the current
 * convenio id, and answers with a boolean.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinConvenioData : IRMSDataServer
    {
        [OperationContract]
        bool ConvenioJaCadastrado(short codColigada, int idConvenioCorrente, string convenio, int codColCxa, string codCxa);
    }
}
