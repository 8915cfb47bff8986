/*
 * Extends IFinRetornoBancarioBase, so implementers also provide ValidarArquivoRetorno, and adds
 * one boolean query that takes no arguments.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinRetornoCobranca : IFinRetornoBancarioBase
    {
        [OperationContract]
        bool HasNovaIntegracaoEduProtheusAtiva();
    }
}
