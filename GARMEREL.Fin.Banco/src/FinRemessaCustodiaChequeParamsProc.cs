/*
 * Holds the processing parameters for a cheque custody bank remittance, reusing the bank statement
 * remittance parameters and serializing them as a data contract, with the remittance type forced
 * to the cheque value on every read.
 */
using System;
using System.Runtime.Serialization;
using GARMEREL.Lib;
using System.ComponentModel;
using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{	
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinRemessaCustodiaChequeParamsProc : FinRemessaBancariaExtratoParamsProc
	{
		#region Construtor

		public FinRemessaCustodiaChequeParamsProc()
			: base()
		{
			
		}

		#endregion

		#region Propriedades

		[DataMember]
        [ParamsProc("TipoRemessa")]
        [Description("Tipo Remessa")]
        public override FinTipoRemessaBancariaEnum TipoRemessa
        {
            // Each read first writes Cheques into the base property, then returns what the base
            // property gives back after that reset.
            get
            {
                base.TipoRemessa = FinTipoRemessaBancariaEnum.Cheques;
                return base.TipoRemessa;
            }
            set
            {
                if (value != FinTipoRemessaBancariaEnum.Cheques)
                {
                    base.TipoRemessa = FinTipoRemessaBancariaEnum.Cheques;
                }

                base.TipoRemessa = value;
            }
        }

        #endregion
	}
}
