/*
 * Represents a serializable cash-account reference. Its company and code are stored inside a key
 * object. Equality and hashing go through that key only, so NumBanco never affects whether two
 * instances are equal.
 */
using System;
using System.Runtime.Serialization;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    [DataContract(Namespace = "http://www.vendor.example/erp/")]
    [Serializable]
    public class FinRemCxa : ObjectItem
    {
        #region Campos

        /// <summary>
        /// CodColigada and CodCxa do not have fields of their own. They read and write Coligada and
        /// Codigo on the key's ClassReference.
        /// </summary>
        private FinPkBaseClassKey _pk = new FinPkBaseClassKey(new FinPkBase());

        #endregion

        #region Propriedades

        [DataMember, Column]
        public int CodColigada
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
        public string CodCxa
        {
            get
            {
                return _pk.ClassReference.Codigo;
            }
            set
            {
                _pk.ClassReference.Codigo = value;
            }
        }

        [DataMember, Column]
        public string NumBanco { get; set; }

        #endregion

        #region Metodos

        public override bool Equals(object obj)
        {
            try
            {
                // A non-null object of another type makes this cast throw InvalidCastException,
                // which the catch turns into false. A null argument casts to null and also ends in
                // false.
                var contaCaixa = (FinRemCxa)obj;

                if (contaCaixa != null)
                    return _pk.Equals(contaCaixa.GetPkContaCaixa());
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        public FinPkBaseClassKey GetPkContaCaixa()
        {
            return _pk;
        }

        public override int GetHashCode()
        {
            return _pk.GetHashCode();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // Formats a resource string, filling it with the company number and then the account
            // code.
            return string.Format(Resources.SFinColigadaCodCxa, CodColigada, CodCxa);
        }

        #endregion

        #region Deserializacao

        /// <summary>
        /// Metodo chamado na deserializacao da classe
        /// </summary>
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {

            // Data contract deserialization creates the object without running field initializers.
            // The key is rebuilt here, before the members are set, so the property setters have an
            // object to write into.
            _pk = new FinPkBaseClassKey(new FinPkBase());

        }

        #endregion
    }
}
