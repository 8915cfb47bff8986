/*
 * Serializable parameter object that carries one company code. The DataMember attribute on its
 * property places that code in the WCF data contract.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco.IntegracaoBancaria.TitulosCobranca
{
    [Serializable]
    [DataContract(Namespace = Contract.Namespace)]
    public class FinCancelamentoConciliacaoTitulosCobrancaParamsProc : RMSParamsProc
    {
        /// <summary>
        /// Backing field for CodColigada, which holds zero until a value is assigned.
        /// </summary>
        private int _codColigada;

        [DataMember]
        public int CodColigada
        {
            get { return _codColigada; }

            set { _codColigada = value; }
        }
    }
}
