using System;
using GARMEREL.Lib;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Parâmetros da procedure de conversão dos layouts bancarios.
    /// </summary>
    [DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
    [Serializable]
    public class FinConversaoAcertoLayoutBancarioParamsProc : RMSParamsProc
    {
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
        /// Starts as an empty list, so a new instance sends no layouts rather than null; the setter
        /// can still replace it with null.
        /// </summary>
        private ObjectList<FinLayoutConvertido> _layOuts = new ObjectList<FinLayoutConvertido>();
        /// <summary>
        /// Layouts a serem convertidos.
        /// </summary>
        [DataMember]
        [ParamsProc("LayOuts")]
        public ObjectList<FinLayoutConvertido> LayOuts
        {
            // Each item carries the old layout text and its replacement.
            get { return _layOuts; }
            set { _layOuts = value; }
        }

    }
}
