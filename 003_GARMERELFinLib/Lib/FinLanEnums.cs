using System.ComponentModel;

namespace GARMEREL.Fin.Lib
{
	public enum FinLanPagRecEnum
	{
		[Description("Receber")] Receber = 1,
		[Description("Pagar")] Pagar = 2
	}

	public enum FinLanStatusEnum
	{
		[Description("Em aberto")] EmAberto = 0,
		[Description("Baixado")] Baixado = 1,
		[Description("Baixado parcialmente")] BaixadoParcialmente = 4
	}

	public enum FinFatClassificacaoEnum
	{
		[Description("Não faturado")] NaoFaturado = 0,
		[Description("Faturado")] Faturado = 1
	}

	public enum FinLanTipoExtratoEnum
	{
		[Description("Normal")] Normal = 0,
		[Description("Cheque")] Cheque = 1
	}

	public enum FinLanBaixaPendenteEnum
	{
		[Description("Não")] Nao = 0,
		[Description("Sim")] Sim = 1
	}

	public enum FinLanFormaPagamentoEnum
	{
		[Description("Cartão de crédito")] TipoCartaoCredito = 7
	}

	public enum FinLanStatusPrevisaoJuncaoEnum
	{
		[Description("Em previsão")] EmPrevisao = 4
	}
}
