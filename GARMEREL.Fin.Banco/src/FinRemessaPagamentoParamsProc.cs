/*
 * Holds the options for a payment remittance process. It inherits the bordero parameters and adds
 * three boolean flags. Each flag is a data member tagged with a ParamsProc attribute that names a
 * resource string.
 */
#region Snippet Assemblies
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Lib;
using System;
using System.Runtime.Serialization;
#endregion
namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// The class is both Serializable and DataContract. A new field therefore needs a matching
    /// DataMember property to travel through contract serialization.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
    public class FinRemessaPagamentoParamsProc : FinRemessaBancariaBorderoParamsProc
    {
        /// <summary>
        /// All three flags start false until set.
        /// </summary>
        private bool _remetidos;
        private bool _registrados;
        private bool _recusados;

        [ParamsProc(typeof(Resources), nameof(Resources.SFinParamLanRemetidos))]
        [DataMember]
        public bool Remetidos
        {
            get { return _remetidos; }
            set { _remetidos = value; }
        }

        [ParamsProc(typeof(Resources), nameof(Resources.SFinParamLanRegistrados))]
        [DataMember]
        public bool Registrados
        {
            get { return _registrados; }
            set { _registrados = value; }
        }

        [ParamsProc(typeof(Resources), nameof(Resources.SFinParamLanRecusados))]
        [DataMember]
        public bool Recusados
        {
            get { return _recusados; }
            set { _recusados = value; }
        }
    }
}
