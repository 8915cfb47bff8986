/*
 * Represents a ledger entry selected for a bank remittance. It is keyed by company and entry ID
 * and carries status, billing, payment and agreement fields. The entry's cash account is a
 * FinRemCxa object, and CodcolCxa and CodCxa read and write through it. Both the key and the cash
 * account are created in the constructor and again in the deserialization callback, because the
 * serializer does not run the constructor. Rules are checked by passing an IFinValidacao validator
 * to Validar, which stores this entry in the validator and runs its check. Equality and hashing
 * use only the key.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    [DataContract(Namespace = "http://www.vendor.example/erp/")]
    [Serializable]
    public class FinRemLancamentosRemessa : ObjectItem
    {
        #region Campos

        /// <summary>
        /// Both fields start as null. The constructor and OnDeserializing fill them in, and every
        /// key and cash-account property relies on them being set.
        /// </summary>
        private FinPkBaseClassKey _pk = null;
        private FinRemCxa _contaCaixa = null;

        #endregion

        #region Construtores

        public FinRemLancamentosRemessa()
        {
            _pk = new FinPkBaseClassKey(new FinPkBase());
            _contaCaixa = new FinRemCxa();
        }

        #endregion

        #region Propriedades

        [DataMember, Column]
        public virtual int CodColigada
        {
            get
            {
                return _pk.ClassReference.Coligada;
            }
            set
            {
                _pk.ClassReference.Coligada = value;
            }
        }

        [DataMember, Column]
        public virtual int IdLan
        {
            get
            {
                return _pk.ClassReference.ID;
            }
            set
            {
                _pk.ClassReference.ID = value;
            }
        }
        [DataMember, Column]
        public FinLanPagRecEnum PagRec { get; set; }

        [DataMember, Column]
        public FinLanStatusEnum StatusLan { get; set; }

        [DataMember, Column]
        public FinFatClassificacaoEnum NFOUDUP { get; set; }

        [DataMember, Column]
        public FinLanTipoExtratoEnum StatusExtrato { get; set; }

        [DataMember, Column]
        public int NumBloqueios { get; set; }

        [DataMember, Column]
        public string CnabNossoNumero { get; set; }

        [DataMember, Column]
        public string CNABBANCO { get; set; }

        [DataMember, Column]
        public FinLanBaixaPendenteEnum BaixaPendente { get; set; }

        [DataMember, Column]
        public int IdConvenio { get; set; }

        [DataMember, Column]
        public int CodFilial { get; set; }

        [DataMember, Column]
        public int CodColCFO { get; set; }

        [DataMember, Column]
        public string CodCFO { get; set; }

        [DataMember, Column]
        public int FormaPagamento { get; set; }

        /// <summary>
        /// The Column name maps this property to the TIPOFORMAPAGTO column instead of a column
        /// named after the property.
        /// </summary>
        [DataMember, Column(Name = "TIPOFORMAPAGTO")]
        public int TipoFormaPagamento { get; set; }

        [DataMember, Column]
        public int EDevolucao { get; set; }


        /// <summary>
        /// CodcolCxa and CodCxa write straight into the current FinRemCxa. Replacing ContaCaixa
        /// changes what they return, and setting ContaCaixa to null makes them throw
        /// NullReferenceException.
        /// </summary>
        [DataMember, Column]
        public int CodcolCxa
        {
            get
            {
                return _contaCaixa.CodColigada;
            }
            set
            {
                _contaCaixa.CodColigada = value;
            }
        }

        [DataMember, Column]
        public string CodCxa
        {
            get
            {
                return _contaCaixa.CodCxa;
            }
            set
            {
                _contaCaixa.CodCxa = value;
            }
        }

        /// <summary>
        /// Any change made through this reference also changes CodcolCxa and CodCxa, because both
        /// read from the same object.
        /// </summary>
        [DataMember]
        public FinRemCxa ContaCaixa
        {
            get { return _contaCaixa; }
            set { _contaCaixa = value; }
        }

        /// <summary>
        /// Neither the constructor nor OnDeserializing creates a Convenio, so it stays null until
        /// it is assigned.
        /// </summary>
        [DataMember]
        public FinConvenioBase Convenio { get; set; }

        #endregion

        #region ToString

        public override string ToString()
        {
            return String.Format(Resources.SFinColigadaIdLan, CodColigada, IdLan);
        }

        #endregion

        #region Validacao

        /// <summary>
        /// Valida regras do Lançamento <see cref="IFinValidacao{T}"/>
        /// </summary>
        public bool Validar<T>(IFinValidacao<T> validador) where T:FinRemLancamentosRemessa
        {
            // The cast throws at runtime if this instance is not a T.
            validador.ObjValidacao = (T)this;
            return validador.Validar();
        }

        #endregion

        #region Metodos

        public override bool Equals(object obj)
        {
            // Statuses, cash account and agreement are ignored here. Two entries with the same
            // company and IdLan are equal.
            return obj is FinRemLancamentosRemessa other && _pk.Equals(other._pk);
        }

        public override int GetHashCode()
        {
            return _pk.GetHashCode();
        }

        /// <summary>
        /// Metodo chamado na deserializacao da classe
        /// </summary>
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            // Rebuilds both objects that the constructor would have created, so the deserialized
            // members can be written into them.
            _pk = new FinPkBaseClassKey(new FinPkBase());
            _contaCaixa = new FinRemCxa();
        }

        #endregion
    }
}
