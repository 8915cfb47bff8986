/*
 * Sends payable settlement and reversal messages through the integration host against a seeded
 * database and checks the rows written. A settlement adds an FLANBAIXA row, updates the totals and
 * status on FLAN, and links the external settlement id to it. A reversal cancels that row, resets
 * the entry and removes the link. Refusals, such as an entry already settled, a repeated reversal
 * or a bank account without a cash box, leave no settlement or link behind. The cash box is chosen
 * from the payment method together with the account link.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Receive
{
	public class BaixaReceiveTests
	{
		/// <summary>
		/// Payable entry 250 of 1000 is linked as SE2|250. Only the account linked as CONTA-341 has
		/// a cash box in FCXA, which makes CONTA-237 the failing case. BRL is linked to currency
		/// R$, and CODMEIOPAGAMENTO supplies the payment form id.
		/// </summary>
		const string Dados = @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('ACCOUNTPAYABLEDOCUMENTDISCHARGE', '2.000');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('REVERSALOFACCOUNTPAYABLEDOCUMENTDISCHARGE', '2.000');
INSERT INTO GEAIPARAMETRO (NOME, VALOR, TIPO) VALUES ('CODMEIOPAGAMENTO', '3', 'INTEIRO');
INSERT INTO FLAN (CODCOLIGADA, IDLAN, PAGREC, VALORORIGINAL) VALUES (1, 250, 2, 1000);
INSERT INTO FCXA (CODCOLIGADA, CODCXA, NUMBANCO, NUMAGENCIA, NROCONTA) VALUES (1, 'CX001', '341', '0123', '45678');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'FLAN', 'CODCOLIGADA|IDLAN', '1|250', 'SE2|250');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1002, 1, 'FCONTA', 'CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA', '1|341|0123|45678', 'CONTA-341');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1003, 1, 'FCONTA', 'CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA', '1|237|0001|999', 'CONTA-237');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1004, 1, 'GMOEDA', 'SIMBOLO', 'R$', 'BRL');";

		/// <summary>
		/// Defaults describe a full payment of 1010 with a discount of 2, interest of 10 and a
		/// penalty of 2, each stored in its own column.
		/// </summary>
		static string Baixa(string id = "SE5|1", string forma = "TED", string conta = "CONTA-341", string valor = "1010")
		{
			return Mensagem.Envelope("ACCOUNTPAYABLEDOCUMENTDISCHARGE", "2.000", "<CompanyInternalId>01|0101</CompanyInternalId><InternalId>" + id + "</InternalId>"
				+ "<AccountPayableDocumentInternalId>SE2|250</AccountPayableDocumentInternalId><PaymentMethod>" + forma + "</PaymentMethod>"
				+ "<BankInternalId>" + conta + "</BankInternalId><CurrencyInternalId>BRL</CurrencyInternalId><PaymentDate>2026-12-13</PaymentDate>"
				+ "<PaymentValue>" + valor + "</PaymentValue><DiscountValue>2</DiscountValue><InterestValue>10</InterestValue><PenaltyValue>2</PenaltyValue>");
		}

		static string Estorno(string id)
		{
			return Mensagem.Envelope("REVERSALOFACCOUNTPAYABLEDOCUMENTDISCHARGE", "2.000", "<InternalId>" + id + "</InternalId><ReversalDate>2026-12-14</ReversalDate>");
		}

		[Fact]
		public void PayableSettlementAndItsReversal()
		{
			using (DbServices dbs = TestDb.Create(Mensagem.Empresa + Dados))
			{
				ReceiveResult r = Mensagem.Receber(dbs, Baixa());
				Assert.True(r.Success, r.Error);
				// The cash box CX001 is reached through the CONTA-341 link to bank 341, agency
				// 0123, account 45678. The form id 3 comes from the parameter and R$ from the
				// currency link; the new settlement has status 0.
				Assert.Equal("2026-12-13 00:00:00|1010|2|10|2|1|CX001|3|R$|0", string.Join("|", dbs.QuerySelect("B", "SELECT strftime('%Y-%m-%d %H:%M:%S', DATABAIXA), VALORBAIXA, VALORDESCONTO, VALORJUROS, VALORMULTA, CODCOLCXA, CODCXA, IDFORMAPAGTO, CODMOEDA, STATUS FROM FLANBAIXA WHERE IDLAN = :IDLAN AND IDBAIXA = :IDBAIXA", 250, 1).Rows[0].ItemArray));
				Assert.Equal("1|2|10|2|1010", string.Join("|", dbs.QuerySelect("F", "SELECT STATUSLAN, VALORDESCONTO, VALORJUROS, VALORMULTA, VALORBAIXADO FROM FLAN WHERE IDLAN = :IDLAN", 250).Rows[0].ItemArray));
				// The settlement link value joins company, entry and settlement id: 1, 250 and 1.
				Assert.Equal("1|250|1", dbs.QueryValue(null, "SELECT VALORRM FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALOREXTERNO = :VALOREXTERNO", "FLANBAIXA", "SE5|1"));

				// the settled entry cannot be settled again, and the refusal links nothing
				r = Mensagem.Receber(dbs, Baixa("SE5|2"));
				Assert.False(r.Success);
				Assert.Equal("Lançamento 250 da coligada 1 já está baixado.", r.Error);
				Assert.False(dbs.QueryFind("SELECT 1 FROM GEAIDEPARA WHERE VALOREXTERNO = :VALOREXTERNO", "SE5|2"));

				r = Mensagem.Receber(dbs, Estorno("SE5|1"));
				Assert.True(r.Success, r.Error);
				// The reversal takes its cancel date from ReversalDate and its user from the
				// envelope's UserId.
				Assert.Equal("1|2026-12-14 00:00:00|teste", string.Join("|", dbs.QuerySelect("B", "SELECT STATUS, strftime('%Y-%m-%d %H:%M:%S', DATACANCELAMENTO), USUARIOCANCELAMENTO FROM FLANBAIXA WHERE IDBAIXA = :IDBAIXA", 1).Rows[0].ItemArray));
				Assert.Equal("0|0", string.Join("|", dbs.QuerySelect("F", "SELECT STATUSLAN, VALORBAIXADO FROM FLAN WHERE IDLAN = :IDLAN", 250).Rows[0].ItemArray));
				Assert.False(dbs.QueryFind("SELECT 1 FROM GEAIDEPARA WHERE TABELARM = :TABELARM", "FLANBAIXA"));

				// The first reversal removed the link, so the same external id can no longer be
				// resolved, and the refusal names it.
				r = Mensagem.Receber(dbs, Estorno("SE5|1"));
				Assert.False(r.Success);
				Assert.Contains("SE5|1", r.Error);
			}
		}

		[Fact]
		public void CashBoxComesFromThePaymentMethodAndTheBankAccount()
		{
			using (DbServices dbs = TestDb.Create(Mensagem.Empresa + Dados))
			{
				// TED needs the cash box of the bank account, and CONTA-237 has none, so nothing
				// is written.
				ReceiveResult r = Mensagem.Receber(dbs, Baixa(forma: "TED", conta: "CONTA-237"));
				Assert.False(r.Success);
				Assert.Equal("Não existe conta caixa para a conta bancária CONTA-237.", r.Error);
				Assert.False(dbs.QueryFind("SELECT 1 FROM FLANBAIXA"));

				// CMP books to cash box DEFCOMP001 without needing one for the account. A payment
				// of 500 against the original 1000 leaves STATUSLAN at 4 rather than the 1 of a
				// full settlement.
				r = Mensagem.Receber(dbs, Baixa(forma: "CMP", conta: "CONTA-237", valor: "500"));
				Assert.True(r.Success, r.Error);
				Assert.Equal("DEFCOMP001", dbs.QueryValue(null, "SELECT CODCXA FROM FLANBAIXA WHERE IDBAIXA = :IDBAIXA", 1));
				Assert.Equal(4, dbs.QueryValue(null, "SELECT STATUSLAN FROM FLAN WHERE IDLAN = :IDLAN", 250));
			}
		}
	}
}
