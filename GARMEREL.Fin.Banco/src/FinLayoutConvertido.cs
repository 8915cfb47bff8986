using System;
using System.Runtime.Serialization;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Classe que representa cada layout a ser convertido.
    /// </summary>
    [DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
    [Serializable]
    public class FinLayoutConvertido : ObjectItem
    {
        /// <summary>
        /// Definir qual entidade pertence o layout.
        /// </summary>
        [DataMember]
        [Column]
        public int CodColigada;
        /// <summary>
        /// Algo que vai identificar o layout.
        /// </summary>
        [DataMember]
        [Column]
        public int Id;
        /// <summary>
        /// CodColRelat and IdRel form a second coligada/id pair alongside CodColigada and Id.
        /// </summary>
        [DataMember]
        [Column]
        public int CodColRelat;
        [DataMember]
        [Column]
        public int IdRel;
        /// <summary>
        /// Layout antigo.
        /// </summary>
        [DataMember]
        [Column]
        public string Origem;
        /// <summary>
        /// Layout novo.
        /// </summary>
        [DataMember]
        [Column]
        public string NovoLayout;

        

    }
}
