/*
 * Enumerations for finance entries, customers and suppliers, complementary values and statuses,
 * each member with an explicit code and a Description label. The codes skip numbers, so casting an
 * unlisted integer yields an unnamed value.
 */
using System.ComponentModel;

namespace GARMEREL.Fin.Lib
{
	/// <summary>
	/// Ambos is 4 both here and in FinCFOCliForEnum, so the two agree on that code; 3 exists only
	/// there.
	/// </summary>
	public enum FinLanPagRecEnum
	{
		[Description("Receber")] Receber = 1,
		[Description("Pagar")] Pagar = 2,
		[Description("Ambos")] Ambos = 4,
		[Description("Ambos (pagamento recebido)")] AmbosPagRecebido = 5
	}

	/// <summary>What a customer/supplier (FCFO.PAGREC) is.</summary>
	public enum FinCFOCliForEnum
	{
		[Description("Tomador")] Tomador = 3,
		[Description("Ambos")] Ambos = 4
	}

	public enum FinReceberPagarEnum
	{
		[Description("Receber")] Receber = 1,
		[Description("Pagar")] Pagar = 2
	}

	/// <summary>What a complementary value does to the entry's value.</summary>
	public enum FinAcaoValorOpEnum
	{
		[Description("Sem ação")] SemAcao = 0,
		[Description("Acrescentar")] Acrescentar = 1,
		[Description("Desconto")] Desconto = 2,
		[Description("Abatimento")] Abatimento = 3,
		[Description("Originar")] Originar = 4,
		[Description("Relatório")] Relatorio = 5,
		[Description("Diferença aprovada")] DiferencaAprovada = 6
	}

	/// <summary>Kind of a GMOEDA row, by its character code ('M' = currency).</summary>
	public enum FinMoedaTipoEnum
	{
		/// <summary>
		/// The char 'M' becomes its character code, so the member's integer is 77, and casting it
		/// back to char gives 'M'.
		/// </summary>
		[Description("Moeda")] Moeda = 'M'
	}

	/// <summary>The finance tables, by name.</summary>
	public enum TabelasFIN
	{
		/// <summary>
		/// With no explicit values, FCFO is 0, FLAN 1 and FLANRATCCU 2, and ToString() yields the
		/// table name.
		/// </summary>
		FCFO,
		FLAN,
		FLANRATCCU
	}

	/// <summary>
	/// Partial settlement is 4, not 2, and neither 2 nor 3 names a member.
	/// </summary>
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
