/*
 * Remittance process parameters that group statement items by agreement.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    [Serializable, DataContract(Namespace = "http://www.vendor.example/erp/")]
    public class FinRemessaBancariaExtratoParamsProc : FinRemessaBancariaParamsProc
    {
        /// <summary>
        /// This property has no DataMember, so data contract serialization leaves it out.
        /// </summary>
        public Dictionary<FinConvenioBase, List<FinRemExtratoRemessa>> DicRemessaExtrato { get; set; }
    }
}
