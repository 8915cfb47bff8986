/*
 * Enumerations for the bank side of finance: slip issue, CNAB 240 remittance options, bank file
 * layouts, slip and remittance statuses, and custody and statement states. Each member has an
 * explicit integer and a Description attribute with its Portuguese label. Casting a number that is
 * not listed gives an unnamed value, not an error.
 */
using System.ComponentModel;

namespace GARMEREL.Fin.Lib
{
	/// <summary>
	/// The values are 0, 2 and 5 with nothing in between, so casting 1, 3 or 4 gives a value with
	/// no label.
	/// </summary>
	public enum FinBancoAvisarFornecedorCnab240Enum
	{
		[Description("Não emite aviso")] NaoEmiteAviso = 0,
		[Description("Emite aviso ao remetente")] AvisoRemetente = 2,
		[Description("Emite aviso ao favorecido")] AvisoFavorecido = 5
	}

	/// <summary>
	/// This enum starts at 1, like several here, so the default 0 of an unset field of this type
	/// names no member.
	/// </summary>
	public enum FinBancoCodigoBaixaDevolucaoEnum
	{
		[Description("Baixar / Devolver")] BaixarDevolver = 1,
		[Description("Não baixar / Não devolver")] NaoBaixarNaoDevolver = 2
	}

	public enum FinBancoCodigoProtestoEnum
	{
		[Description("Protestar dias corridos")] ProtestarDiasCorridos = 1,
		[Description("Protestar dias úteis")] ProtestarDiasUteis = 2,
		[Description("Não protestar")] NaoProtestar = 3
	}

	/// <summary>
	/// It has the same values and member names as FinBancoEmissaoBoletoEnum (1 bank, 2 customer),
	/// but it is a separate type, so one needs a cast to become the other.
	/// </summary>
	public enum FinBancoDistribuicaoBoletoEnum
	{
		[Description("Banco distribui")] Banco = 1,
		[Description("Cliente distribui")] Cliente = 2
	}

	public enum FinBancoEmissaoBoletoEnum
	{
		[Description("Banco emite")] Banco = 1,
		[Description("Cliente emite")] Cliente = 2
	}

	public enum FinBancoFormaCadastramentoEnum
	{
		[Description("Com cadastramento")] ComCadastramento = 1,
		[Description("Sem cadastramento")] SemCadastramento = 2
	}

	/// <summary>Date masks of the bank file's date fields.</summary>
	public enum FinBancoLayoutDataEnum
	{
		/// <summary>
		/// Each mask orders day, month and year, where AA is a two-digit year and AAAA a four-digit
		/// one. DDMMAA spans six characters and AAAAMMDD spans eight.
		/// </summary>
		[Description("DDMMAA")] DDMMAA = 0,
		[Description("DDMMAAAA")] DDMMAAAA = 1,
		[Description("AAMMDD")] AAMMDD = 2,
		[Description("AAAAMMDD")] AAAAMMDD = 3
	}

	/// <summary>How the value of the bar code is laid out.</summary>
	public enum FinBancoLayoutEnum
	{
		[Description("Padrão")] Padrao = 0,
		[Description("CED")] CED = 1
	}

	public enum FinBancoNumeroLinhaEnum
	{
		[Description("Uma linha")] Uma = 1,
		[Description("Duas linhas")] Duas = 2
	}

	public enum FinBancoTipoAgenciaEnum
	{
		[Description("Normal")] Normal = 0,
		[Description("Centralizadora")] Centralizadora = 1
	}

	/// <summary>
	/// SemRegistro is 0, so an unset field of this type reads as collection without registration.
	/// </summary>
	public enum FinBancoTipoCobrancaEnum
	{
		[Description("Sem registro")] SemRegistro = 0,
		[Description("Registrada")] Registrada = 1
	}

	public enum FinBancoTipoContaEnum
	{
		[Description("Conta corrente")] ContaCorrente = 0,
		[Description("Conta poupança")] ContaPoupanca = 1
	}

	public enum FinBancoTipoFonteEnum
	{
		[Description("Normal")] Normal = 0,
		[Description("Negrito")] Negrito = 1
	}

	public enum FinBancoTipoImpressaoEnum
	{
		[Description("Laser")] Laser = 0,
		[Description("Matricial")] Matricial = 1
	}

	/// <summary>
	/// The statuses run 0 to 6 with no gaps. NaoRemetido is both the type's default and the status
	/// the example program gives its sample slips.
	/// </summary>
	public enum FinBoletoCNABStatusEnum
	{
		[Description("Não remetido")] NaoRemetido = 0,
		[Description("Remetido")] Remetido = 1,
		[Description("Registrado")] Registrado = 2,
		[Description("Recusado")] Recusado = 3,
		[Description("Pendente remessa")] PendenteRemessa = 4,
		[Description("Pendente de autorização")] PendenteDeAutorizacao = 5,
		[Description("Enviado")] Enviado = 6
	}

	/// <summary>
	/// The label "Baixado parcialmente" is 2 here but 4 in FinLanStatusEnum, so a status cannot be
	/// carried between the two enums by a cast.
	/// </summary>
	public enum FinStatusBoletoEnum
	{
		[Description("Em aberto")] EmAberto = 0,
		[Description("Baixado")] Baixado = 1,
		[Description("Baixado parcialmente")] BaixadoParcialmente = 2,
		[Description("Cancelado")] Cancelado = 3,
		[Description("Inativo")] Inativo = 4
	}

	public enum FinTipoBoletoEnum
	{
		[Description("Cobrança")] Cobranca = 0
	}

	public enum FinStatusCapturaCobrancaEnum
	{
		[Description("Capturado")] Capturado = 0,
		[Description("Conciliado")] Conciliado = 1,
		[Description("Não conciliado")] NaoConciliado = 2
	}

	public enum FinTipoInscricaoEmpresaEnum
	{
		/// <summary>
		/// CPF is the Brazilian tax number of a person and CNPJ that of a company; 0 means no
		/// number is given.
		/// </summary>
		[Description("Não informado")] NaoInformado = 0,
		[Description("CPF")] CPF = 1,
		[Description("CNPJ")] CNPJ = 2
	}

	public enum FinTipoRemessaBancariaEnum
	{
		[Description("Cobrança")] Cobranca = 0,
		[Description("Pagamento")] Pagamento = 1,
		[Description("Custódia de cheques")] Cheques = 2,
		[Description("Débito automático")] DebitoAutomatico = 3
	}

	public enum FinStatusRemessaBorderoEnum
	{
		[Description("Normal")] Normal = 0
	}

	/// <summary>How the "nosso número" of an agreement's slips is made.</summary>
	public enum FinLanModoGeracaoNossoNumeroEnum
	{
		/// <summary>
		/// Only 0 and 2 are named, so casting 1 gives a value with no label.
		/// </summary>
		[Description("Ordem do cliente")] COrdemCliente = 0,
		[Description("Referência do boleto")] BasedOnTheReference = 2
	}

	public enum FinLanTipoJurosDiaEnum
	{
		[Description("Valor")] Valor = 0,
		[Description("Percentual")] Percentual = 1
	}

	public enum FinXCXStatusCustodiaEnum
	{
		/// <summary>
		/// The member names begin with an underscore; the Description attribute holds the label
		/// shown.
		/// </summary>
		[Description("Normal")] _Normal = 0,
		[Description("Em custódia")] _EmCustodia = 1,
		[Description("Em remessa")] _EmRemessa = 2
	}

	public enum FinXCXStatusExtratoEnum
	{
		[Description("Não conciliado")] _NaoConciliado = 0,
		[Description("Conciliado")] _Conciliado = 1
	}

	public enum FinXCXTipoExtratoEnum
	{
		[Description("Outros")] Outros = 0,
		[Description("Depósito de cheque")] DepositoCheque = 1
	}
}
