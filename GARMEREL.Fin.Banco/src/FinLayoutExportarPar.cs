/*
 * Carries the options for a bank layout export as a serializable parameter object: a bank number,
 * five on/off switches for the kinds of data to export, and the path of an INI file. It adds plain
 * get/set properties to FinBasePar with no validation.
 */
using GARMEREL.Fin.Lib;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// The DataContract namespace becomes part of the serialized names, so changing it breaks
    /// exchange with data written under the old one. SerializableAttribute serializes the private
    /// fields by name, so renaming them has the same effect.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    [System.SerializableAttribute()]
    public class FinLayoutExportarPar : FinBasePar
    {
        /// <summary>
        /// Nothing assigns defaults, so an unset string stays null and an unset flag stays false.
        /// </summary>
        private string _numBanco;
        private bool _exportarCobranca;
        private bool _exportarCustodia;
        private bool _exportarReconciliacao;
        private bool _exportarMensagens;
        private bool _exportarDDA;
        private string _exportarPathFileINI;

        [DataMember]
        public string NumBanco
        {
            get { return _numBanco; }
            set { _numBanco = value; }
        }

        [DataMember]

        public bool ExportarCobranca
        {
            get { return _exportarCobranca; }
            set { _exportarCobranca = value; }
        }

        [DataMember]

        public bool ExportarCustodia
        {
            get { return _exportarCustodia; }
            set { _exportarCustodia = value; }
        }

        [DataMember]

        public bool ExportarReconciliacao
        {
            get { return _exportarReconciliacao; }
            set { _exportarReconciliacao = value; }
        }

        [DataMember]

        public bool ExportarMensagens
        {
            get { return _exportarMensagens; }
            set { _exportarMensagens = value; }
        }

        [DataMember]

        public bool ExportarDDA
        {
            get { return _exportarDDA; }
            set { _exportarDDA = value; }
        }

        [DataMember]

        public string ExportarPathFileINI
        {
            get { return _exportarPathFileINI; }
            set { _exportarPathFileINI = value; }
        }
    }
}
