using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GARMEREL.Lib;
using GARMEREL.Fin.Boleto;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Parameters for sending payment slips to a bank. The class also exposes the key data the
    /// slip-cancellation contract requires.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://www.vendor.example/erp/")]
    public class FinRemessaBancariaBoletoParamsProc : FinRemessaBancariaParamsProc, IFinCancelamentoRemessaBoleto
    {
        [DataMember]
        public ObjectList<FinBoleto> ListaBoletos { get; set; }

        [DataMember]
        public FinConvenioBase Convenio { get; set; }

        /// <summary>
        /// Retorna a Coligada
        /// </summary>
        public int GetCodColigada()
        {
            // Reads the first column of the first key row. This throws if PrimaryKeyList is empty,
            // and it goes through an Int16 conversion.
            return RMSConvert.ToInt16(PrimaryKeyList[0][0]);
        }

        /// <summary>
        /// Retorna o Usuario que está chamando o Process.
        /// </summary>
        public string GetCodUsuario()
        {
            return CodUsuario;
        }

        /// <summary>
        /// Retorna a Chave primaria usada
        /// </summary>
        public List<object[]> GetPrimaryKeyValue()
        {
            return PrimaryKeyList;
        }
    }
}
