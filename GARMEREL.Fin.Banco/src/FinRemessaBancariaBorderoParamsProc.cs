/*
 * Remittance process parameters for borderôs. They carry the list of borderôs and the agreement to
 * use, both serialized by data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    [Serializable, DataContract(Namespace = "http://www.vendor.example/erp/")]
    public class FinRemessaBancariaBorderoParamsProc : FinRemessaBancariaParamsProc
    {
        [DataMember]
        public List<FinBordero> ListaBorderos { get; set; }


        [DataMember]
        public FinConvenioBase Convenio { get; set; }
    }
}
