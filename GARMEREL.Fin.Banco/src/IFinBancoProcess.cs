/*
 * WCF process contract with two operations, each taking a list of parameter objects and returning
 * an untyped object.
 */
using GARMEREL.Lib;
using System.Collections.Generic;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinBancoProcess : IRMSProcess
    {
        [OperationContract]
        object GeraNossoNumero(List<FinBancoNossoNumeroPar> listNossoNumeroPar);

        [OperationContract]
        object GeraCodBarras(List<FinBancoCodBarrasPar> listCodBarrasPar);
    }
}
