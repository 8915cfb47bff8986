/*
 * Holds the parameters for a bank integration assistant process as a plain data object. Each
 * property reads and writes its own private field with no checks, and the class derives from
 * RMSParamsProc.
 */
using GARMEREL.Lib;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// With DataContract, only members marked DataMember go into the data contract form.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
    public class FinAssistenteIntegracaoBancariaParamsProc : RMSParamsProc
    {
        /// <summary>
        /// Nullable, so an unset code stays null instead of reading as zero.
        /// </summary>
        private int? _codColigada;
        private int? _codColigadaContaCaixa;
        private string _codContaCaixa;
        /// <summary>
        /// Starts as an empty string while the other text fields start as null, so an unset agency
        /// reads as "".
        /// </summary>
        private string _numAgencia = string.Empty;
        private string _numBanco;

        [ParamsProc("Código da coligada")]
        [DataMember]
        [Description("CodColigada")]
        public int? CodColigada
        {
            get => _codColigada;
            set => _codColigada = value;
        }

        [ParamsProc("Código da coligada da conta caixa")]
        [DataMember]
        [Description("CodColigadaContaCaixa")]
        public int? CodColigadaContaCaixa
        {
            get => _codColigadaContaCaixa;
            set => _codColigadaContaCaixa = value;
        }

        [ParamsProc("Código da conta caixa")]
        [DataMember]
        [Description("CodContaCaixa")]
        public string CodContaCaixa
        {
            get => _codContaCaixa;
            set => _codContaCaixa = value;
        }

        [ParamsProc("Número da agência")]
        [DataMember]
        [Description("NumAgencia")]
        public string NumAgencia
        {
            get => _numAgencia;
            set => _numAgencia = value;
        }

        [ParamsProc("Número do banco")]
        [DataMember]
        [Description("NumBanco")]
        public string NumBanco
        {
            get => _numBanco;
            set => _numBanco = value;
        }
    }
}
