using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Informaçőes do boleto
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinBoleto : ObjectItem
	{
		/// <summary>
		/// CodColigada and IdBoleto together identify a slip; Find matches on this pair.
		/// </summary>
		[Column]
		[DataMember]
		public int CodColigada { get; set; }

		[Column]
		[DataMember]
		public int IdBoleto { get; set; }

		[Column]
		[DataMember]
		public int IdConvenio { get; set; }

		[Column]
		[DataMember]
		public FinTipoBoletoEnum Tipo { get; set; }

		[Column]
		[DataMember]
		public int CodColSacado { get; set; }

		[Column]
		[DataMember]
		public string Sacado { get; set; }

		[Column]
		[DataMember]
		public DateTime Vencimento { get; set; }

		[Column]
		[DataMember]
		public decimal Valor { get; set; }

		[Column]
		[DataMember]
		public string NossoNumero { get; set; }

		[Column]
		[DataMember]
		public string CodigoBarra { get; set; }

		[Column]
		[DataMember]
		public string IPTE { get; set; }

		/// <summary>
		/// Kept as a plain int and not an enum, so any stored value passes through unchecked.
		/// </summary>
		[Column]
		[DataMember]
		public int FormasPagamento { get; set; }

		[Column]
		[DataMember]
		public FinStatusBoletoEnum Status { get; set; }

		[Column]
		[DataMember]
		public FinBoletoCNABStatusEnum CnabStatus { get; set; }

		[Column]
		[DataMember]
		public string NumeroDocumento { get; set; }

		/// <summary>
		///  Indica que boleto é Contra Apresentacao.
		/// </summary>
		[Column(BoolValues = "1;0")]
		[DataMember]
		public bool ContraApresentacao { get; set; }

		/// <summary>
		/// Informações do Convenio do Boleto
		/// </summary>
		[DataMember]
		public FinConvenioBase Convenio { get; set; }

		/// <summary>
		/// Listas de Lancamentos que pertencem ao Boleto
		/// </summary>
		public List<FinRemLancamentosBoleto> ListaLancamentos = new List<FinRemLancamentosBoleto>();

		/// <summary>
		/// Binds this slip to the validator before running it; the cast fails at runtime if this is
		/// not a T.
		/// </summary>
		public bool Validar<T>(IFinValidacao<T> validador) where T : FinBoleto
		{
			validador.ObjValidacao = (T)this;
			return validador.Validar();
		}

		/// <summary>
		/// Busca por Boletos na lista
		/// </summary>
		/// <param name="codColigada">Código da coligada</param>
		/// <param name="idBoleto">Código do boleto</param>
		/// <returns>Predicate</returns>
		public static Predicate<FinBoleto> Find(int codColigada, int idBoleto)
		{
			return delegate(FinBoleto boleto)
			{
				return (boleto.CodColigada == codColigada && boleto.IdBoleto == idBoleto);
			};
		}
	}
}
