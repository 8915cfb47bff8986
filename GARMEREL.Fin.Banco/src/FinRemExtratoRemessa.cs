/*
 * Defines a bank-statement item keyed by company and statement ID, plus a validator that decides
 * whether the item can go into a cheque-custody remittance. The caller creates a validator and
 * passes it to the item's Validar. That call stores the item in ObjValidacao and runs the checks.
 * The checks either return true or throw an exception that holds every rule that failed. IsValid
 * wraps the same run into a boolean, and MsgError exposes the collected text.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    [DataContract(Namespace = "http://www.vendor.example/erp/")]
    [Serializable]
    public class FinRemExtratoRemessa : ObjectItem
    {
        
        /// <summary>
        /// Deserialization skips field initializers, so the key is created here before CodColigada
        /// and IdXcx are assigned through it.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {            
            _pk = new FinPkBaseClassKey(new FinPkBase());
        }

        #region Campos

        /// <summary>
        /// The key is the single store for CodColigada and IdXcx. Equals and GetHashCode rely on it
        /// alone.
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
        public int IdXcx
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
        public FinXCXStatusCustodiaEnum TipoMovCh { get; set; }

        [DataMember, Column]
        public FinXCXStatusExtratoEnum Compensado { get; set; }

        /// <summary>
        /// Nullable, so a statement can have no agreement ID.
        /// </summary>
        [DataMember, Column]
        public Int32? IdConvenio { get; set; }

        [DataMember, Column]
        public string CodBancoCustodia { get; set; }

        [DataMember, Column]
        public string CodAgenciaCustodia { get; set; }

        [DataMember, Column]
        public FinXCXTipoExtratoEnum Tipo { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Delegates to the key's own comparison with the other statement's key. Equality and hashing
        /// depend only on the key, never on status fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is FinRemExtratoRemessa other && _pk.Equals(other._pk);
        }

        public override int GetHashCode()
        {
            return _pk.GetHashCode();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // Formats a resource string with the company number and then the statement ID.
            return String.Format(Resources.SFinColigada0Extrato1, CodColigada, IdXcx);
        }

        #endregion

        #region Validacao

        /// <summary>
        /// Hands this instance to the validator and runs it. The cast throws at runtime if this
        /// instance is not a T.
        /// </summary>
        public bool Validar<T>(IFinValidacao<T> validador) where T : FinRemExtratoRemessa
        {
            validador.ObjValidacao = (T)this;
            return validador.Validar();
        }

        #endregion
    }

    /// <summary>
    /// Abstract base for statement validators. It holds the object under check in ObjValidacao and
    /// leaves the checking, the validity flag and the message to subclasses.
    /// </summary>
    public abstract class FinRemValidaExtratoRemessa<T> : IFinValidacao<T>
    {
        #region Propriedades

        public abstract bool IsValid { get; }

        public abstract string MsgError { get; }

        public T ObjValidacao { get; set; }

        #endregion

        #region Metodos

        public abstract bool Validar();

        #endregion
    }

    public class FinValidaExtratoRemessaCustodiaCheque : FinRemValidaExtratoRemessa<FinRemExtratoRemessa>
    {
        #region Campos

        /// <summary>
        /// One message buffer is shared by Validar, IsValid and MsgError. It therefore reflects
        /// only the most recent run.
        /// </summary>
        StringBuilder _msgError = new StringBuilder();

        #endregion 
              
        
        #region Propriedades

        /// <summary>
        /// Turns the exception thrown by Validar into false. It appends that exception's message
        /// unless Validar already left the same text in the buffer.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                try
                {
                    return Validar();
                }
                catch (Exception e)
                {
                    if (e.Message != _msgError.ToString())
                        _msgError.Append(e.Message);
                    return false;
                }
            }
        }        

        public override string MsgError
        {
            get
            {
                return _msgError.ToString();
            }
        }

        #endregion

        #region Metodos

        public override bool Validar()
        {
            var isValid = true;
            // Clearing first keeps messages from an earlier run out of this one.
            _msgError.Clear();

            // With no object to check, the message is written to the buffer and then thrown as a
            // NullReferenceException carrying the same text, so IsValid does not add it a second
            // time.
            if (ObjValidacao == null)
            {                
                _msgError.Append(Resources.SFinExtratoSerValidadoEstaNull);
                throw new NullReferenceException(_msgError.ToString());
            }

            // Each check runs whether or not earlier checks failed, and each failure adds its own
            // line. For example, a statement that is in custody and also reconciled leaves two
            // lines before the throw.
            if (FinXCXStatusCustodiaEnum._EmCustodia == ObjValidacao.TipoMovCh)
            {
                isValid = false;
                _msgError.AppendLine(
                    string.Format(Resources.SFinExtratoColigada0IdXcx1EstaCustodiado, ObjValidacao.CodColigada,
                                  ObjValidacao.IdXcx));
            }

            if (FinXCXStatusCustodiaEnum._EmRemessa == ObjValidacao.TipoMovCh)
            {
                isValid = false;
                _msgError.AppendLine(
                    string.Format(Resources.SFinExtratoColigada0IdXcx1EstaRemetido, ObjValidacao.CodColigada,
                                  ObjValidacao.IdXcx));
            }

            if (FinXCXStatusExtratoEnum._Conciliado == ObjValidacao.Compensado)
            {
                isValid = false;
                _msgError.AppendLine(
                    string.Format(Resources.SFinExtratoColigada0IdXcx1EstaCompensado, ObjValidacao.CodColigada,
                                  ObjValidacao.IdXcx));
            }

            // Only statements of type DepositoCheque pass. Every other type fails this check.
            if (FinXCXTipoExtratoEnum.DepositoCheque != ObjValidacao.Tipo)
            {
                isValid = false;
                _msgError.AppendLine(
                    string.Format(Resources.SFinExtratoColigada0IdXcx1DeveSerDepositoCheque,
                                  ObjValidacao.CodColigada,
                                  ObjValidacao.IdXcx));
            }

            if (isValid)
                return true;
            else
            {
                // Failure is reported by throwing, never by returning false. Callers that need a
                // boolean use IsValid, which catches the exception.
                throw new Exception(MsgError);
            }

        }


        #endregion
    }
}
