/*
 * WCF process contract with two operations, both scoped by a company code. One takes primary keys,
 * used items, a date and a user code and returns results, and the other checks a single id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco.IntegracaoBancaria
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinConciliaTitulosCobrancaData : IRMSProcess
    {
        [OperationContract]
        List<FinTitulosConciliadosResult> ConciliaTitulosAutomaticamente(int CodColigadaCorrente, List<object[]> primaryKeyList, ArrayList ListUtilizados, DateTime dataSistema, string codUsuario);

        /// <summary>
        /// Idlan is nullable, so callers may pass null, but the answer is still a plain boolean.
        /// </summary>
        [OperationContract]
        bool ValidaSeIdlanFoiConciliado(int CodColigadaCorrente, int? Idlan);
    }
}
