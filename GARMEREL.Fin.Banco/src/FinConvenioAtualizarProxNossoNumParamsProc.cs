using System;
using GARMEREL.Lib;
using System.Runtime.Serialization;


namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Parâmetros da procedure de atualizar o próximo nosso número do convênio bancário.
    /// </summary>
    [DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
    [Serializable]
    public class FinConvenioAtualizarProxNossoNumParamsProc : RMSParamsProc
    {
        /// <summary>
        /// Coligada and convênio id together identify the bank agreement whose counter is updated.
        /// </summary>
        private int _codColigada;
        /// <summary>
        /// Código da Coligada.
        /// </summary>
        [DataMember]
        [ParamsProc("Código da coligada")]
        public int CodColigada
        {
            get { return _codColigada; }
            set { _codColigada = value; }
        }

        private int _idConvenio;
        /// <summary>
        /// Id do convênio.
        /// </summary>
        [DataMember]
        [ParamsProc("Id do Convênio")]
        public int IdConvenio
        {
            get { return _idConvenio; }
            set { _idConvenio = value; }
        }
        private string _codUsuario;
        /// <summary>
        /// Nome do Usuario que chamando a procedure.
        /// </summary>
        [DataMember]
        [ParamsProc("Cod. Usuário")]
        public override string CodUsuario
        {
            get { return _codUsuario; }
            set { _codUsuario = value; }
        }
        /// <summary>
        /// Current value of the "nosso número" counter, sent alongside the new one.
        /// </summary>
        private long _nossoNumAtual;
        /// <summary>
        /// Nosso número atual.
        /// </summary>
        [DataMember]
        [ParamsProc("Atual Nosso Número")]
        public long NossoNumAtual
        {
            get { return _nossoNumAtual; }
            set { _nossoNumAtual = value; }
        }
        /// <summary>
        /// Value the counter should hold after the update.
        /// </summary>
        private long _nossoNumProx;
        /// <summary>
        /// Próximo nosso número.
        /// </summary>
        [DataMember]
        [ParamsProc("Próximo Nosso Número")]
        public long NossoNumProx
        {
            get { return _nossoNumProx; }
            set { _nossoNumProx = value; }
        }

        /// <summary>
        /// The upper and lower limits bound the range of "nosso número" values for the agreement;
        /// both are plain longs, so zero is sent when unset.
        /// </summary>
        private long _nossoNumLimiteSuperior;
        /// <summary>
        /// Numero Limite Superior do nosso número.
        /// </summary>
        [DataMember]
        [ParamsProc("Limite Superior Nosso Número")]
        public long NossoNumLimiteSuperior
        {
            get { return _nossoNumLimiteSuperior; }
            set { _nossoNumLimiteSuperior = value; }
        }
        private long _nossoNumLimiteInferior;
        /// <summary>
        /// Numero Limite inferior do nosso número.
        /// </summary>
        [DataMember]
        [ParamsProc("Limite Inferior Nosso Número")]
        public long NossoNumLimiteInferior
        {
            get { return _nossoNumLimiteInferior; }
            set { _nossoNumLimiteInferior = value; }
        }
        
    }
}
