/*
 * Holds the inputs of one process call as a serializable parameter object, with each value kept in
 * its own private field behind a property.
 */
using GARMEREL.Lib;
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Because DataContract is applied, the data contract serializer writes only members marked
    /// DataMember, here the five properties below.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinConvenioAtualizarProxSeqSIACCParamsProc : RMSParamsProc
    {
        private int _codColigada;
        private int _idConvenio;
        private string _codUsuario;
        private int _seqSIACCAtual;
        private int _proxSeqSIACC;

        [DataMember]
        [ParamsProc("Código da coligada")]
        public int CodColigada
        {
            get { return _codColigada; }
            set { _codColigada = value; }
        }

        [DataMember]
        [ParamsProc("Id do Convênio")]
        public int IdConvenio
        {
            get { return _idConvenio; }
            set { _idConvenio = value; }
        }

        /// <summary>
        /// Overrides the base class's CodUsuario and keeps the value in this class's own field.
        /// </summary>
        [DataMember]
        [ParamsProc("Cod. Usuário")]
        public override string CodUsuario
        {
            get { return _codUsuario; }
            set { _codUsuario = value; }
        }

        /// <summary>
        /// The data contract serializes this value under the property name AtualSeqSIACC, not the
        /// field name.
        /// </summary>
        [DataMember]
        [ParamsProc("Atual Sequencial Siacc")]
        public int AtualSeqSIACC
        {
            get { return _seqSIACCAtual; }
            set { _seqSIACCAtual = value; }
        }

        [DataMember]
        [ParamsProc("Próximo Sequencial SIACC")]
        public int ProxSeqSIACC
        {
            get { return _proxSeqSIACC; }
            set { _proxSeqSIACC = value; }
        }
    }    
}
