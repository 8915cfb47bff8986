using System;
using GARMEREL.Lib;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Parâmetros da procedure de atualizar o próximo número de remessa do convênio bancário.
    /// </summary>
    [DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
    [Serializable]
    public class FinConvenioAtualizarProxNumRemessaParamsProc : RMSParamsProc
    {
        /// <summary>
        /// Coligada and convênio id together identify the agreement whose remittance counters are
        /// updated.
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
        /// Each remittance kind (collection, payment, cheque custody, direct debit) has a
        /// current/next pair; the current values are plain ints and always sent, zero when unset.
        /// </summary>
        private int _numRemessaCobAtual;
        /// <summary>
        /// Número atual de remessa de cobrança
        /// </summary>
        [DataMember]
        [ParamsProc("Atual Número de Remessa de Cobrança")]
        public int NumRemessaCobAtual
        {
            get { return _numRemessaCobAtual; }
            set { _numRemessaCobAtual = value; }
        }
        /// <summary>
        /// The next values are nullable, so a kind can be left as null while another is set, for
        /// example only NumRemessaPagProx set and the other next values left null.
        /// </summary>
        private int? _numRemessaCobProx;
        /// <summary>
        /// Próximo Número de remessa de cobrança
        /// </summary>
        [DataMember]
        [ParamsProc("Próximo Número de Remessa de Cobrança")]
        public int? NumRemessaCobProx
        {
            get { return _numRemessaCobProx; }
            set { _numRemessaCobProx = value; }
        }

        /// <summary>
        /// Current number of the payment remittance, the file kind validated by
        /// FinValidaLancamentoRemessaPagamento.
        /// </summary>
        private int _numRemessaPagAtual;
        /// <summary>
        /// Número atual de remessa de Pagamento
        /// </summary>
        [DataMember]
        [ParamsProc("Atual Número de Remessa de Pagamento")]
        public int NumRemessaPagAtual
        {
            get { return _numRemessaPagAtual; }
            set { _numRemessaPagAtual = value; }
        }
        /// <summary>
        /// Next payment remittance number; null when the payment counter is not part of this
        /// update.
        /// </summary>
        private int? _numRemessaPagProx;
        /// <summary>
        /// Próximo Número de remessa de Pagamento
        /// </summary>
        [DataMember]
        [ParamsProc("Próximo Número de Remessa de Pagamento")]
        public int? NumRemessaPagProx
        {
            get { return _numRemessaPagProx; }
            set { _numRemessaPagProx = value; }
        }
        /// <summary>
        /// Cheque custody delivery counter, current value.
        /// </summary>
        private int _numRemessaCChAtual;
        /// <summary>
        /// Número atual de remessa de Entrega de Custódia de cheque
        /// </summary>
        [DataMember]
        [ParamsProc("Atual Número de Remessa de Custódia de Cheque")]
        public int NumRemessaCChAtual
        {
            get { return _numRemessaCChAtual; }
            set { _numRemessaCChAtual = value; }
        }
        private int? _numRemessaCChProx;
        /// <summary>
        /// Próximo Número de remessa de Entrega de Custódia de cheque
        /// </summary>
        [DataMember]
        [ParamsProc("Próximo Número de Remessa de Custódia de Cheque")]
        public int? NumRemessaCChProx
        {
            get { return _numRemessaCChProx; }
            set { _numRemessaCChProx = value; }
        }
        /// <summary>
        /// Direct debit counter, current value.
        /// </summary>
        private int _numRemessaDebAtual;
        /// <summary>
        /// Número atual de remessa de Débito Automático
        /// </summary>
        [DataMember]
        [ParamsProc("Atual Número de Remessa de Débito Automático")]
        public int NumRemessaDebAtual
        {
            get { return _numRemessaDebAtual; }
            set { _numRemessaDebAtual = value; }
        }
        private int? _numRemessaDebProx;
        /// <summary>
        /// Próximo Número de remessa de Débito Automático
        /// </summary>
        [DataMember]
        [ParamsProc("Próximo Número de Remessa de Débito Automático")]
        public int? NumRemessaDebProx
        {
            get { return _numRemessaDebProx; }
            set { _numRemessaDebProx = value; }
        }


    }
}
