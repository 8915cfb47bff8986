/*
 * A serializable parameter object that adds nine boolean flags and an optional integer code to the
 * parameters inherited from FinRemessaBancariaBoletoParamsProc. Each property is a plain get/set
 * over its own backing field, with no validation and no link between properties. Each is marked
 * DataMember so that data-contract serialization includes it, and each carries a ParamsProc
 * attribute that pairs it with a key in Resources.
 */
using GARMEREL.Lib;
using GARMEREL.Fin.Banco.Properties;
using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Serializable enables binary and runtime serialization, and DataContract enables
    /// data-contract serialization; the Namespace string becomes the XML namespace of the
    /// serialized form, so changing it stops earlier serialized data from matching.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
    public class FinRemessaCobrancaParamsProc : FinRemessaBancariaBoletoParamsProc
    {
        #region Fields

        /// <summary>
        /// The boolean flags start as false until they are set.
        /// </summary>
        private bool _remetidos;
        private bool _naoRemetidos;
        private bool _registrados;
        private bool _pendenteAutorizacao;
        private bool _recusados;
        private bool _pendenteRemessa;
        private bool _baixados;
        private bool _cancelados;
        private bool _inativos;
        /// <summary>
        /// Nullable, so null stays distinct from any real code, including 0; the field starts as
        /// null.
        /// </summary>
        private int? _codFilial;

        #endregion

        #region Attributes

        /// <summary>
        /// The second ParamsProc argument is a plain string, so the compiler does not check it
        /// against the names in Resources.
        /// </summary>
        [ParamsProc(typeof(Resources), "SFinParamLanRemetidos")]
        [DataMember]
        public bool Remetidos
        {
            get { return _remetidos; }
            set { _remetidos = value; }
        }

        [ParamsProc(typeof(Resources), "SFinParamLanNaoRemetidos")]
        [DataMember]
        public bool NaoRemetidos
        {
            get { return _naoRemetidos; }
            set { _naoRemetidos = value; }
        }

        [ParamsProc(typeof(Resources), "SFinParamLanRegistrados")]
        [DataMember]
        public bool Registrados
        {
            get { return _registrados; }
            set { _registrados = value; }
        }

        [ParamsProc(typeof(Resources), "SFinParamLanPenAutorizacao")]
        [DataMember]
        public bool PendenteAutorizacao
        {
            get { return _pendenteAutorizacao; }
            set { _pendenteAutorizacao = value; }
        }

        [ParamsProc(typeof(Resources), "SFinParamLanRecusados")]
        [DataMember]
        public bool Recusados
        {
            get { return _recusados; }
            set { _recusados = value; }
        }
        
        [ParamsProc(typeof(Resources), "SFinParamLanPenRemessa")]
        [DataMember]
        public bool PendenteRemessa
        {
            get { return _pendenteRemessa; }
            set { _pendenteRemessa = value; }
        }

        [ParamsProc(typeof(Resources), "SFinCaptionParamLanBaixados")]
        [DataMember]
        public bool Baixados
        {
            get { return _baixados; }
            set { _baixados = value; }
        }

        [ParamsProc(typeof(Resources), "SFinCaptionParamLanCancelados")]
        [DataMember]
        public bool Cancelados
        {
            get { return _cancelados; }
            set { _cancelados = value; }
        }

        [ParamsProc(typeof(Resources), "SFinCaptionParamLanInativos")]
        [DataMember]
        public bool Inativos
        {
            get { return _inativos; }
            set { _inativos = value; }
        }

        /// <summary>
        /// DataMember also writes the property when it is null, so a null value survives a round
        /// trip.
        /// </summary>
        [ParamsProc(typeof(Resources), "SFinParamCodFilial")]
        [DataMember]
        public int? CodFilial
        {
            get { return _codFilial; }
            set { _codFilial = value; }
        }

        #endregion
    }
}
