/*
 * Exercises the remittance validators on slips, entries and statements. Each test builds an object
 * that breaks chosen rules and compares the exact message text: one formatted resource line per
 * failure, each ending in Environment.NewLine, in the order the validator checks them. Validar
 * either throws or returns false when a rule fails, depending on the validator, while IsValid
 * collects the same lines into MsgError without throwing. Parameters passed to a validator act as
 * a screen filter that lets chosen statuses through; a validator built without parameters applies
 * only its fixed rules.
 */
using System;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using Xunit;

namespace GARMEREL.Fin.Tests.Banco
{
	public class ValidadoresTests
	{
		static readonly string NL = Environment.NewLine;

		/// <summary>
		/// Builds a slip that passes every collection rule except the CNAB status filter. It is a
		/// collection slip with id 3 and a NossoNumero, its agreement generates the number from the
		/// reference, it is already remitted, and it has one entry of client C001.
		/// </summary>
		internal static FinBoleto Boleto()
		{
			FinBoleto boleto = new FinBoleto
			{
				IdBoleto = 3, Tipo = FinTipoBoletoEnum.Cobranca, CodColSacado = 1, Sacado = "C001", NossoNumero = "123",
				Convenio = new FinConvenioBase { TipoNossoNumero = FinLanModoGeracaoNossoNumeroEnum.BasedOnTheReference },
				CnabStatus = FinBoletoCNABStatusEnum.Remetido
			};
			// The trailing space in CodCFO still counts as a match for Sacado "C001": the validity
			// checks below pass with it, so the client comparison does not trip on that space.
			boleto.ListaLancamentos.Add(new FinRemLancamentosBoleto(boleto) { CodColCFO = 1, CodCFO = "C001 " });
			return boleto;
		}

		[Fact]
		public void CobrancaSlipIsCheckedAgainstTheScreenFilter()
		{
			FinBoleto boleto = Boleto();
			// With default parameters Remetidos is false, so a slip already remitted is refused
			// with an RMSValidateException naming slip 3.
			var refused = Assert.Throws<RMSValidateException>(() => boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc())));
			Assert.Equal(string.Format(Resources.SFinBoletoEstaComStatusRemetido, 3) + NL, refused.Message);

			Assert.True(boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc { Remetidos = true })));
			// A validator built without parameters has no screen filter, so the remitted CNAB
			// status is not checked at all.
			Assert.True(boleto.Validar(new FinValidaBoletoRemessaCobranca()));
		}

		[Fact]
		public void CobrancaSlipStatusChainReportsOnlyTheFirstMatch()
		{
			FinBoleto boleto = Boleto();
			// The slip now fails two status checks at once, but only the first one reached is
			// reported.
			boleto.CnabStatus = FinBoletoCNABStatusEnum.Recusado;
			boleto.Status = FinStatusBoletoEnum.Cancelado;
			var v = new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc());
			var e = Assert.Throws<RMSValidateException>(() => boleto.Validar(v));
			Assert.Equal(string.Format(Resources.SFinBoletoEstaComStatusRecusado, 3) + NL, e.Message);

			// Recusados lets the CNAB status pass; then the slip status speaks.
			e = Assert.Throws<RMSValidateException>(() => boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc { Recusados = true })));
			Assert.Equal(string.Format(Resources.SFinBoletoEstaComStatusCancelado, 3) + NL, e.Message);

			// With NaoRemetidos set, the CNAB status passes again, and the partially settled slip
			// status becomes the message.
			boleto.CnabStatus = FinBoletoCNABStatusEnum.NaoRemetido;
			boleto.Status = FinStatusBoletoEnum.BaixadoParcialmente;
			e = Assert.Throws<RMSValidateException>(() => boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc { NaoRemetidos = true })));
			Assert.Equal(string.Format(Resources.SFinBoletoEstaComStatusBaixadoBaixadoParcialmente, 3) + NL, e.Message);
		}

		[Fact]
		public void CobrancaSlipInvoicedEntriesNeedANotRemittedSlip()
		{
			FinBoleto boleto = Boleto();
			// An invoiced entry makes the slip need a status of not remitted or pending
			// remittance. Remetidos lets the CNAB filter pass, but this rule still refuses.
			boleto.ListaLancamentos[0].NFOUDUP = FinFatClassificacaoEnum.Faturado;
			var e = Assert.Throws<RMSValidateException>(() => boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc { Remetidos = true })));
			Assert.Equal(string.Format(Resources.SFinBoletoStatusRemessaNaoRemetidoOuPendenteRemessaLancamentosFaturados, 3) + NL, e.Message);

			// Pending remittance satisfies the invoiced-entry rule and is not screened out by the
			// default parameters, so the slip passes.
			boleto.CnabStatus = FinBoletoCNABStatusEnum.PendenteRemessa;
			Assert.True(boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc())));
		}

		[Fact]
		public void CobrancaSlipRulesWithoutParamsGatherEveryFailure()
		{
			FinBoleto boleto = Boleto();
			// A cast value that is not Cobranca fails the slip-type check.
			boleto.Tipo = (FinTipoBoletoEnum)9;
			boleto.Sacado = "C002";
			boleto.NossoNumero = "";
			// Setting ObjValidacao directly and reading IsValid returns false with all three
			// failures in MsgError. These are the type, the client mismatch against the entry and
			// the empty NossoNumero, in that order.
			var v = new FinValidaBoletoRemessaCobranca { ObjValidacao = boleto };
			Assert.False(v.IsValid);
			string lines = string.Format(Resources.SFinBoletoDeveSerTipoCobranca, 3) + NL
				+ string.Format(Resources.SFinLancamentosBoleto0DevemSerClienteFornecedor1, 3, "C002") + NL
				+ string.Format(Resources.SFinBoletoNaoPossuiNossoNumero, 3) + NL;
			Assert.Equal(lines, v.MsgError);

			boleto.Tipo = FinTipoBoletoEnum.Cobranca;
			boleto.Sacado = "C001";
			// Under COrdemCliente the empty NossoNumero from above no longer fails, so the slip is
			// valid once type and client are restored.
			boleto.Convenio.TipoNossoNumero = FinLanModoGeracaoNossoNumeroEnum.COrdemCliente;
			Assert.True(boleto.Validar(new FinValidaBoletoRemessaCobranca()));

			// With no entries, the only failure reported is the missing-entries message; the
			// client check has nothing to compare.
			boleto.ListaLancamentos.Clear();
			var e = Assert.Throws<RMSValidateException>(() => boleto.Validar(new FinValidaBoletoRemessaCobranca()));
			Assert.Equal(string.Format(Resources.SFinNaoExisteLancamentosBoleto, 3) + NL, e.Message);
		}

		[Fact]
		public void DebitoAutomaticoSlipWithInvoicedEntriesMustNotBeRemitted()
		{
			FinBoleto boleto = Boleto();
			boleto.IdBoleto = 4;
			boleto.ListaLancamentos[0].NFOUDUP = FinFatClassificacaoEnum.Faturado;
			// Unlike the collection validator, the automatic-debit slip validator makes Validar
			// return false and leaves the message in MsgError instead of throwing.
			var v = new FinValidaBoletoRemessaDebitoAutomatico();
			Assert.False(boleto.Validar(v));
			Assert.Equal("O Boleto 4 deve estar com status remessa igual a 'Não Remetido' ou 'Pendente Remessa' quando associado a lançamentos faturados" + NL, v.MsgError);

			// Not remitted satisfies the invoiced-entry rule, so the same slip now passes.
			boleto.CnabStatus = FinBoletoCNABStatusEnum.NaoRemetido;
			Assert.True(boleto.Validar(new FinValidaBoletoRemessaDebitoAutomatico()));
		}

		/// <summary>
		/// An entry that breaks many entry rules at once. It is payable, settled and blocked, has a
		/// pending settlement, and has non-default payment and return values.
		/// </summary>
		static FinRemLancamentosBoleto EntradaRuim()
		{
			return new FinRemLancamentosBoleto
			{
				PagRec = FinLanPagRecEnum.Pagar, StatusLan = FinLanStatusEnum.Baixado, NumBloqueios = 1,
				BaixaPendente = FinLanBaixaPendenteEnum.Sim, FormaPagamento = 7, EDevolucao = 4
			};
		}

		[Fact]
		public void CobrancaEntryIsRefusedForEveryBrokenRule()
		{
			string rem = Resources.SFinCaptionREMCOB;
			// Assert.Throws matches the exact type, so this validator refuses with a plain
			// Exception, unlike the RMSValidateException of the slip validators. All six failures
			// arrive in fixed order, each naming the collection caption.
			var e = Assert.Throws<Exception>(() => EntradaRuim().Validar(new FinValidaLancamentoRemessaCobranca(new FinRemessaCobrancaParamsProc())));
			Assert.Equal(string.Format(Resources.SFinLancamentosPagarNaoPodemSerRemetidos, rem) + NL
				+ string.Format(Resources.SFinLancamentosBaixadosNaoPodemSerRemetidos, rem) + NL
				+ string.Format(Resources.SFinLancamentosBloqueadosNaoPodemSerRemetidos, rem) + NL
				+ string.Format(Resources.SFinLancamentosComBaixaPendenteNaoPodem, rem) + NL
				+ string.Format(Resources.SFinLancamentosTipoCartaoCreditoNaoPodem, rem) + NL
				+ string.Format(Resources.SFinLancamentosPrevisaoNaoPodemSerRemetidos, rem) + NL, e.Message);

			var ok = new FinRemLancamentosBoleto { PagRec = FinLanPagRecEnum.Receber, StatusLan = FinLanStatusEnum.BaixadoParcialmente };
			// A partially settled receivable is still refused as settled under default parameters;
			// only Baixados = true lets it through.
			Assert.Throws<Exception>(() => ok.Validar(new FinValidaLancamentoRemessaCobranca(new FinRemessaCobrancaParamsProc())));
			Assert.True(ok.Validar(new FinValidaLancamentoRemessaCobranca(new FinRemessaCobrancaParamsProc { Baixados = true })));
			// Without parameters the settled-entry rule is not filtered, so IsValid refuses the
			// same entry that passed with Baixados set.
			var v = new FinValidaLancamentoRemessaCobranca { ObjValidacao = ok };
			Assert.False(v.IsValid);
			Assert.Equal(string.Format(Resources.SFinLancamentosBaixadosNaoPodemSerRemetidos, rem) + NL, v.MsgError);
		}

		[Fact]
		public void DebitoAutomaticoEntryChecksChequeAndThePaymentTypeColumn()
		{
			string rem = Resources.SFinNomeRemessa;
			FinRemLancamentosBoleto lan = EntradaRuim();
			lan.StatusExtrato = FinLanTipoExtratoEnum.Cheque;
			// This validator names the remittance with SFinNomeRemessa instead of the collection
			// caption. It adds the cheque-statement line between the settled and blocked lines,
			// and reports no credit-card line for EntradaRuim.
			var e = Assert.Throws<RMSValidateException>(() => lan.Validar(new FinValidaLancamentoRemessaDebitoAutomatico()));
			Assert.Equal(string.Format(Resources.SFinLancamentosPagarNaoPodemSerRemetidos, rem) + NL
				+ string.Format(Resources.SFinLancamentosBaixadosNaoPodemSerRemetidos, rem) + NL
				+ string.Format(Resources.SFinLancamentosTipoChequeNaoPodemSer, rem) + NL
				+ string.Format(Resources.SFinLancamentosBloqueadosNaoPodemSerRemetidos, rem) + NL
				+ string.Format(Resources.SFinLancamentosComBaixaPendenteNaoPodem, rem) + NL
				+ string.Format(Resources.SFinLancamentosPrevisaoNaoPodemSerRemetidos, rem) + NL, e.Message);

			// The credit-card refusal appears once TipoFormaPagamento carries the value that
			// EntradaRuim put in FormaPagamento, so this validator reads TipoFormaPagamento.
			lan = new FinRemLancamentosBoleto { PagRec = FinLanPagRecEnum.Receber, TipoFormaPagamento = 7 };
			e = Assert.Throws<RMSValidateException>(() => lan.Validar(new FinValidaLancamentoRemessaDebitoAutomatico()));
			Assert.Equal(string.Format(Resources.SFinLancamentosTipoCartaoCreditoNaoPodem, rem) + NL, e.Message);
			Assert.True(new FinRemLancamentosBoleto { PagRec = FinLanPagRecEnum.Receber }.Validar(new FinValidaLancamentoRemessaDebitoAutomatico()));
			// The debit entry validator casts its object, so an entry of another class fails with
			// InvalidCastException rather than a validation message.
			Assert.Throws<InvalidCastException>(() => new FinRemLancamentosRemessa().Validar(new FinValidaLancamentoRemessaDebitoAutomatico()));
		}

		/// <summary>
		/// Builds a payable entry that passes the payment validator. It belongs to bordero 5, the
		/// bordero has cash account C1, and the entry's cash account bank matches the agreement
		/// bank "001".
		/// </summary>
		static FinRemLancamentosBordero LancamentoBordero()
		{
			FinBordero bordero = new FinBordero { CodColigada = 1, IdBordero = 5, CodCxa = "C1", Convenio = new FinConvenioBase { NumBanco = "001" } };
			FinRemLancamentosBordero lan = new FinRemLancamentosBordero(bordero) { PagRec = FinLanPagRecEnum.Pagar, IdBordero = 5 };
			lan.ContaCaixa.NumBanco = "001";
			return lan;
		}

		[Fact]
		public void PagamentoEntryMustMatchItsBordero()
		{
			Assert.True(LancamentoBordero().Validar(new FinValidaLancamentoRemessaPagamento()));

			FinRemLancamentosBordero lan = LancamentoBordero();
			// A bordero id that differs from the entry's bordero and the payment-type value that
			// draws the credit-card refusal give exactly two lines in MsgError.
			lan.IdBordero = 6;
			lan.TipoFormaPagamento = 7;
			var v = new FinValidaLancamentoRemessaPagamento { ObjValidacao = lan };
			Assert.False(v.IsValid);
			string lines = "Lançamentos com idbordero diferente do borderô não podem ser remetidos para Remessa Pagamento." + NL
				+ "Lançamentos do tipo cartão de crédito não podem ser remetidos paraRemessa Pagamento." + NL;
			Assert.Equal(lines, v.MsgError);

			// a fault outside the checks is reported through IsValid as well
			lan = LancamentoBordero();
			// With no agreement on the bordero, MsgError carries the text of that error, which
			// names no remittance, rather than one of the rule lines.
			lan.Bordero.Convenio = null;
			v = new FinValidaLancamentoRemessaPagamento { ObjValidacao = lan };
			Assert.False(v.IsValid);
			Assert.NotEmpty(v.MsgError);
			Assert.DoesNotContain("Remessa Pagamento", v.MsgError);
		}

		[Fact]
		public void PagamentoEntryRulesOnTheEntryAndTheBordero()
		{
			// Breaks seven payment rules in one entry. These are receivable, no cash account
			// (empty CodCxa), cash account bank 237 against agreement bank 001, partially settled,
			// invoiced, pending settlement, and forecast. Validar throws a plain Exception listing
			// them in this order.
			FinRemLancamentosBordero lan = LancamentoBordero();
			lan.PagRec = FinLanPagRecEnum.Receber;
			lan.StatusLan = FinLanStatusEnum.BaixadoParcialmente;
			lan.NFOUDUP = FinFatClassificacaoEnum.Faturado;
			lan.BaixaPendente = FinLanBaixaPendenteEnum.Sim;
			lan.EDevolucao = 4;
			lan.ContaCaixa.NumBanco = "237";
			lan.Bordero.CodCxa = "";
			var e = Assert.Throws<Exception>(() => lan.Validar(new FinValidaLancamentoRemessaPagamento()));
			Assert.Equal("Lançamentos a receber não podem ser remetidos para Remessa Pagamento." + NL
				+ "Lançamentos sem conta caixa associada não podem ser remetidos para Remessa Pagamento." + NL
				+ "Conta caixa com banco diferente do banco do convênio não podem ser remetidos para Remessa Pagamento." + NL
				+ "Lançamentos baixados não podem ser remetidos para Remessa Pagamento." + NL
				+ "Lançamentos faturados não podem ser remetidos para Remessa Pagamento." + NL
				+ "Lançamentos com baixa pendente não podem ser Remessa Pagamento." + NL
				+ "Lançamentos de previsão não podem ser remetidos para Remessa Pagamento." + NL, e.Message);

			lan = LancamentoBordero();
			// A missing bordero escapes Validar as a NullReferenceException, while a missing
			// agreement is caught and reported by IsValid.
			lan.Bordero = null;
			Assert.Throws<NullReferenceException>(() => lan.Validar(new FinValidaLancamentoRemessaPagamento()));
		}

		[Fact]
		public void CustodiaChequeStatementMustBeAFreeChequeDeposit()
		{
			// A statement that is in custody and already reconciled draws two lines, both naming
			// company 1 and statement id 9.
			var extrato = new FinRemExtratoRemessa { CodColigada = 1, IdXcx = 9, TipoMovCh = FinXCXStatusCustodiaEnum._EmCustodia,
				Compensado = FinXCXStatusExtratoEnum._Conciliado, Tipo = FinXCXTipoExtratoEnum.DepositoCheque };
			var v = new FinValidaExtratoRemessaCustodiaCheque();
			var e = Assert.Throws<Exception>(() => extrato.Validar(v));
			Assert.Equal(string.Format(Resources.SFinExtratoColigada0IdXcx1EstaCustodiado, 1, 9) + NL
				+ string.Format(Resources.SFinExtratoColigada0IdXcx1EstaCompensado, 1, 9) + NL, e.Message);

			// In remittance, unreconciled and not a cheque deposit: the remitted line and the
			// wrong-type line are reported, and the reconciliation line no longer appears.
			extrato.TipoMovCh = FinXCXStatusCustodiaEnum._EmRemessa;
			extrato.Compensado = FinXCXStatusExtratoEnum._NaoConciliado;
			extrato.Tipo = FinXCXTipoExtratoEnum.Outros;
			e = Assert.Throws<Exception>(() => extrato.Validar(v));
			Assert.Equal(string.Format(Resources.SFinExtratoColigada0IdXcx1EstaRemetido, 1, 9) + NL
				+ string.Format(Resources.SFinExtratoColigada0IdXcx1DeveSerDepositoCheque, 1, 9) + NL, e.Message);

			// Validar leaves the statement on the validator, so IsValid on the same instance gives
			// the same two lines without ObjValidacao being set.
			Assert.False(v.IsValid);
			Assert.Equal(string.Format(Resources.SFinExtratoColigada0IdXcx1EstaRemetido, 1, 9) + NL
				+ string.Format(Resources.SFinExtratoColigada0IdXcx1DeveSerDepositoCheque, 1, 9) + NL, v.MsgError);

			// A normal custody status with a cheque-deposit type passes, and the messages left on
			// the reused validator do not make it fail.
			extrato.TipoMovCh = FinXCXStatusCustodiaEnum._Normal;
			extrato.Tipo = FinXCXTipoExtratoEnum.DepositoCheque;
			Assert.True(extrato.Validar(v));
		}
	}
}
