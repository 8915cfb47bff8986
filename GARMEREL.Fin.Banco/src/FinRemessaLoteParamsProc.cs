/*
 * Parameters for the batch remittance process: a filter, a destination directory and a remittance
 * type. The ParamsProc attribute on each one names the Resources entry used as its caption.
 */
using System;
using System.Runtime.Serialization;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    [Serializable, DataContract(Namespace = "http://www.vendor.example/erp/")]   
    public class FinRemessaLoteParamsProc : RMSParamsProc
    {
        /// <summary>
        /// The filter is an untyped object array, so the shape of its contents is left to the code
        /// that reads it.
        /// </summary>
        [ParamsProc(typeof(Resources), "SFinCaptionFiltroRemessaCobLote")]
        [DataMember]
        public object[] Filter { get; set; }

        [ParamsProc(typeof(Resources), "SFinCaptionDiretorioDestinoCobLote")]
        [DataMember]
        public string DiretorioDestino { get; set; }

        [ParamsProc(typeof(Resources), "SFinCaptionTipoDeRemessa")]
        [DataMember]
        public FinTipoRemessaBancariaEnum TipoRemessa { get; set; }

    }
}
