/*
 * WCF process contract whose single void operation identifies its target by a Guid value.
 */
using GARMEREL.Lib;
using System;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinRetornoBancarioBase : IRMSProcess
    {
        [OperationContract]
        void ValidarArquivoRetorno(Guid filePath);
    }
}
