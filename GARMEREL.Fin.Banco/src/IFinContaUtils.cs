/*
 * WCF data-server contract with one operation that takes a CNPJ string and returns a string.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinContaUtils : IRMSDataServer
    {
        [OperationContract]
        string ValidaCnpjEColocaMascara(string CNPJ);
    }
}
