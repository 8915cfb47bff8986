/*
 * Carries the parameters for an automatic debit remittance, extending the boleto remittance
 * parameters with a branch code and a convenio identifier, each serialized as a data member and
 * mapped to a ParamsProc name.
 */
using System;
using System.Runtime.Serialization;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using System.ComponentModel;

namespace GARMEREL.Fin.Banco
{
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinRemessaDebitoAutomaticoParamsProc : FinRemessaBancariaBoletoParamsProc
	{
		#region Construtor

		public FinRemessaDebitoAutomaticoParamsProc()
			: base()
		{
			
		}

		#endregion

		#region Propriedades

		/// <summary>
		/// Nullable, so a missing branch is kept distinct from branch zero.
		/// </summary>
		[DataMember]
        [ParamsProc("CodFilial")]
        [Description("Código da filial")]
        public Nullable<int> CodFilial { get; set; }

		[DataMember]
		[ParamsProc("IdConvenio")]
		[Description("Identificador do Convênio")]
		public int IdConvenio { get; set; }

		#endregion
	}
}
