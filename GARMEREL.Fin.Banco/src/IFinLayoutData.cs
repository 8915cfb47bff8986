/*
 * WCF data-server contract with one operation that turns an export parameter object into a string.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinLayoutData : IRMSDataServer
    {
        [OperationContract]
        string ExportacaoLayout(FinLayoutExportarPar param);
    }
}
