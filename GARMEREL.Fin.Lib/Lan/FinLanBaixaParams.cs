using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Lan
{
	/// <summary>Parameters of the settlement process: the payments, each with its means and the entries it settles.</summary>
	[Serializable]
	[DataContract]
	public class FinLanBaixaTBCParamsProc : RMSParamsProc
	{
		[DataMember]
		public bool IsMsgUnicaProtheusEai2 { get; set; }

		[DataMember]
		public int CodColigada { get; set; }

		[DataMember]
		public override string CodUsuario { get; set; }

		[DataMember]
		public string CodMoeda { get; set; }

		[DataMember]
		public DateTime DataBaixa { get; set; }

		[DataMember]
		public List<FinPagamentoBaixaTBCParamsProc> Pagamentos { get; set; } = new List<FinPagamentoBaixaTBCParamsProc>();

		[DataMember]
		public List<FinValoresAlteracaoTBCParamsProc> ValoresAlteracao { get; set; } = new List<FinValoresAlteracaoTBCParamsProc>();
	}

	[Serializable]
	[DataContract]
	public class FinPagamentoBaixaTBCParamsProc
	{
		[DataMember]
		public FinMeioPagtoBaixaTBCParamsProc MeioPagamento { get; set; }

		[DataMember]
		public List<int> ListIdLan { get; set; } = new List<int>();
	}

	/// <summary>How a payment is made: the cash box, the payment form and the value.</summary>
	[Serializable]
	[DataContract]
	public class FinMeioPagtoBaixaTBCParamsProc
	{
		[DataMember]
		public int CodColCxa { get; set; }

		[DataMember]
		public string CodCxa { get; set; }

		[DataMember]
		public int CodColigada { get; set; }

		[DataMember]
		public int IdFormaPagto { get; set; }

		[DataMember]
		public decimal Valor { get; set; }
	}

	/// <summary>Discount, interest and fine that change an entry when it is settled.</summary>
	[Serializable]
	[DataContract]
	public class FinValoresAlteracaoTBCParamsProc
	{
		[DataMember]
		public int CodColigada { get; set; }

		[DataMember]
		public int IdLan { get; set; }

		[DataMember]
		public decimal ValorDesconto { get; set; }

		[DataMember]
		public decimal ValorJuros { get; set; }

		[DataMember]
		public decimal ValorMulta { get; set; }
	}

	/// <summary>Parameters of the cancellation of settlements.</summary>
	[Serializable]
	[DataContract]
	public class FinLanCancelamentoBaixaParamsProc : RMSParamsProc
	{
		[DataMember]
		public string Usuario { get; set; }

		[DataMember]
		public override string CodUsuario { get; set; }

		[DataMember]
		public string CodSistema { get; set; }

		[DataMember]
		public DateTime DataCancelamento { get; set; }

		[DataMember]
		public List<FinLanBaixaPKPar> ListIdlanIdBaixa { get; set; } = new List<FinLanBaixaPKPar>();
	}

	/// <summary>Key of a settlement: company, entry and settlement.</summary>
	[Serializable]
	[DataContract]
	public class FinLanBaixaPKPar
	{
		[DataMember]
		public int CodColigada { get; set; }

		[DataMember]
		public int IdLan { get; set; }

		[DataMember]
		public int IdBaixa { get; set; }
	}
}
