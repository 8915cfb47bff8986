/*
 * Abstract base for validators of remittance entries. It holds the entry under check, and
 * subclasses supply Validar, IsValid and MsgError.
 */
using System.Xml.Serialization;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
    public abstract class FinRemValidaLancamentoRemessa<T> : IFinValidacao<T>
    {
        #region Propriedades
        
        /// <summary>
        /// Lancamento is just another name for ObjValidacao. Setting either one changes both.
        /// </summary>
        public T Lancamento
        {
            get
            {
                return ObjValidacao;
            }
            set
            {
                ObjValidacao = value;
            }
        }

        public abstract bool IsValid { get; }

        public abstract string MsgError { get; }

        public T ObjValidacao { get; set; }

        #endregion

        #region Metodos

        public abstract bool Validar();

        #endregion
    }
}
