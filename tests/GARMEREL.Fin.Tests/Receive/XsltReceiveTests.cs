/*
 * Covers CUSTOMERVENDOR versions 1.000, 2.000 and 2.002 and CURRENCYQUOTATION 2.001, asserting the
 * rows and links each receive leaves behind. Each test creates its own database from the company
 * script plus Config. Config also seeds a default currency parameter, a state alias and an
 * existing currency link that the quotation test depends on. Content here is bare and
 * Mensagem.Envelope wraps it. The saved codes combine the store, a type letter and the message
 * code, as in 01;CC00042, or become a sequential number when FPARAMETROS asks for it.
 */
using System.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Receive
{
	public class XsltReceiveTests
	{
		/// <summary>
		/// SP is registered as a state and S.P. as an alias of it in GETDMX, and the only currency
		/// link is US$ for 01|USD, so a quotation for 01|JPY has no currency to resolve.
		/// </summary>
		const string Config = @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, COMPARTCOLIGADA, COMPARTFILIAL) VALUES ('CUSTOMERVENDOR', '2.002', 'Exclusive', 'Shared');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, COMPARTCOLIGADA, COMPARTFILIAL) VALUES ('CURRENCYQUOTATION', '2.001', 'Shared', 'Shared');
INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('CODCLASSIFICPAIS', '1');
INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('MOEDAPADRAO', 'R$');
INSERT INTO GPAISCLASSIFICACAO (CODCLASSIFICACAO, IDPAIS, CODPAIS) VALUES (1, 1, '105');
INSERT INTO GETD (CODETD, NOME, IDPAIS) VALUES ('SP', 'São Paulo', 1);
INSERT INTO GETDMX (CODETDMX, CODETD) VALUES ('S.P.', 'SP');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'GMOEDA', 'SIMBOLO', 'US$', '01|USD');";

		static DbServices Banco()
		{
			return TestDb.Create(Mensagem.Empresa + Config);
		}

		/// <summary>
		/// codigo fills both Code and the tail of InternalId, so a test with another code gets a
		/// distinct record and link.
		/// </summary>
		static string Cliente(string tipo = "Customer", string estado = "SP", string codigo = "C00042")
		{
			return "<CompanyInternalId>01|0101</CompanyInternalId><Code>" + codigo + "</Code><StoreId>01</StoreId><InternalId>01|0101|" + codigo + "</InternalId>"
				+ "<Name>Cliente Ltda</Name><Type>" + tipo + "</Type><FederalId>12345678000190</FederalId>"
				+ "<Address><Address>Rua A</Address><City><CityCode>3550308</CityCode><CityDescription>São Paulo</CityDescription></City>"
				+ "<State><StateCode>" + estado + "</StateCode></State><Country><CountryCode>105</CountryCode></Country></Address>"
				+ "<ListOfBankingInformation><BankingInformation><BankCode>237</BankCode><BranchCode>4321</BranchCode><CheckingAccountNumber>11223</CheckingAccountNumber>"
				+ "</BankingInformation></ListOfBankingInformation>";
		}

		/// <summary>
		/// The same content must give the same rows under all three versions, although Config
		/// registers only 2.002.
		/// </summary>
		[Theory]
		[InlineData("1.000")]
		[InlineData("2.000")]
		[InlineData("2.002")]
		public void CustomerVendorSavesTheCustomerWithItsBankAccountAndLink(string versao)
		{
			using (DbServices dbs = Banco())
			{
				string contas = Cliente().Replace("</ListOfBankingInformation>", "<BankingInformation><BankCode>341</BankCode><BranchCode>0500</BranchCode><CheckingAccountNumber>99887</CheckingAccountNumber></BankingInformation></ListOfBankingInformation>");
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", versao, contas));
				Assert.True(r.Success, r.Error);
				Assert.Equal("11223,99887", dbs.QueryValue(null, "SELECT group_concat(CONTACORRENTE) FROM FDADOSPGTO"));
				// The code is store 01, a semicolon, then C for the Customer type before the
				// message code, while a Vendor gets F in the next test; CODMUNICIPIO 50308 is
				// CityCode 3550308 without its first two digits.
				Assert.Equal("1|Cliente Ltda|12345678000190|SP|50308|1", string.Join("|", dbs.QuerySelect("F", "SELECT PAGREC, NOME, CGCCFO, CODETD, CODMUNICIPIO, IDPAIS FROM FCFO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO", 1, "01;CC00042").Rows[0].ItemArray));
				// DESCRICAO joins bank, branch and account with dashes, 237-4321-11223, and
				// FORMAPAGAMENTO is D.
				Assert.Equal("1|01;CC00042|237|11223|237-4321-11223|D", string.Join("|", dbs.QuerySelect("P", "SELECT CODCOLCFO, CODCFO, NUMEROBANCO, CONTACORRENTE, DESCRICAO, FORMAPAGAMENTO FROM FDADOSPGTO").Rows[0].ItemArray));
				Assert.Equal("1|01;CC00042", dbs.QueryValue(null, "SELECT VALORRM FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALOREXTERNO = :VALOREXTERNO", "FCFO", "01|0101|C00042"));
			}
		}

		[Fact]
		public void CustomerVendorCodeAndCompanyFollowTheSharingModes()
		{
			using (DbServices dbs = Banco())
			{
				// Company sharing Shared with branch sharing Exclusive changes both the coligada
				// and the code of what is saved.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET COMPARTCOLIGADA = :COMPARTCOLIGADA, COMPARTFILIAL = :COMPARTFILIAL WHERE TRANSACAO = :TRANSACAO", "Shared", "Exclusive", "CUSTOMERVENDOR");
				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente("Vendor", codigo: "F1"))).Success);
				// CODCOLIGADA is 0 under shared company mode, PAGREC 2 marks the Vendor, and the
				// code gains a trailing ;1.
				Assert.True(dbs.QueryFind("SELECT 1 FROM FCFO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO AND PAGREC = :PAGREC", 0, "01;FF1;1", 2));

				// Turns on sequential codes for coligada 1 and seeds code 000041 under coligada 0,
				// so the next customer is saved as 42 without leading zeros.
				dbs.QueryExec("INSERT INTO FPARAMETROS (CODCOLIGADA, USARCODCFOSEQUENCIAL) VALUES (:CODCOLIGADA, :USARCODCFOSEQUENCIAL); INSERT INTO FCFO (CODCOLIGADA, CODCFO) VALUES (:CODCOLIGADA2, :CODCFO);", 1, 1, 0, "000041");
				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente(codigo: "C2"))).Success);
				// The only account whose code lacks the 01; store prefix is the sequentially coded
				// one.
				Assert.Equal("42", dbs.QueryValue(null, "SELECT CODCFO FROM FDADOSPGTO WHERE CODCFO NOT LIKE :CODCFO", "01;%"));
				// The link still records coligada 0 because company sharing is still Shared.
				Assert.Equal("0|42", dbs.QueryValue(null, "SELECT VALORRM FROM GEAIDEPARA WHERE VALOREXTERNO = :VALOREXTERNO", "01|0101|C2"));
			}
		}

		[Fact]
		public void CustomerVendorStateIsCheckedAndBothTypesAreRefused()
		{
			using (DbServices dbs = Banco())
			{
				// The alias S.P. is accepted and resolved through GETDMX to SP.
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente(estado: "S.P.")));
				Assert.True(r.Success, r.Error);
				Assert.Equal("SP", dbs.QueryValue(null, "SELECT CODETD FROM FCFO WHERE CODCFO = :CODCFO", "01;CC00042"));

				// An unregistered state still succeeds but logs a message and leaves CODETD empty
				// on the same record.
				r = Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente(estado: "XX")));
				Assert.True(r.Success, r.Error);
				Assert.Contains(r.Log, l => l.Contains("O estado XX não está cadastrado."));
				Assert.True(dbs.QueryFind("SELECT 1 FROM FCFO WHERE CODCFO = :CODCFO AND CODETD = :CODETD", "01;CC00042", ""));

				// Type Both fails the whole message rather than being logged.
				r = Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente("Both", codigo: "A1")));
				Assert.False(r.Success);
				Assert.Contains("Não é permitido integrar cliente/fornecedor do tipo ambos.", r.Error);
			}
		}

		[Fact]
		public void CustomerVendorDeleteKeepsARecordLinkedTwice()
		{
			using (DbServices dbs = Banco())
			{
				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente())).Success);
				// A second link, OUTRO, points at the same internal record 1|01;CC00042.
				dbs.QueryExec("INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (:ID, :IDAPP, :TABELARM, :CAMPOSRM, :VALORRM, :VALOREXTERNO)", 2000, 1, "FCFO", "CODCOLIGADA|CODCFO", "1|01;CC00042", "OUTRO");
				// Deleting through the first id keeps the record, with PAGREC now 5, and removes
				// only that link.
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente(), "delete"));
				Assert.True(r.Success, r.Error);
				Assert.Equal(5, dbs.QueryValue(null, "SELECT PAGREC FROM FCFO WHERE CODCFO = :CODCFO", "01;CC00042"));
				Assert.Equal("OUTRO", dbs.QueryValue(null, "SELECT group_concat(VALOREXTERNO) FROM GEAIDEPARA WHERE TABELARM = :TABELARM", "FCFO"));

				// Deleting through OUTRO removes the last link and with it the record.
				r = Mensagem.Receber(dbs, Mensagem.Envelope("CUSTOMERVENDOR", "2.000", Cliente().Replace("01|0101|C00042", "OUTRO"), "delete"));
				Assert.True(r.Success, r.Error);
				Assert.False(dbs.QueryFind("SELECT 1 FROM FCFO WHERE CODCFO = :CODCFO", "01;CC00042"));
			}
		}

		/// <summary>
		/// Year and month are fixed, so only the day varies; the quotation InternalId is the
		/// currency id plus the day.
		/// </summary>
		static string Cotacao(string moeda, string dia, string valor)
		{
			return "<CurrencyInternalId>" + moeda + "</CurrencyInternalId><ListOfQuotation><Quotation><InternalId>" + moeda + "|" + dia + "</InternalId>"
				+ "<Period><Year>2026</Year><Month>12</Month><Day>" + dia + "</Day></Period><Value>" + valor + "</Value></Quotation></ListOfQuotation>";
		}

		[Fact]
		public void CurrencyQuotationIsSavedAgainstTheDefaultCurrency()
		{
			using (DbServices dbs = Banco())
			{
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("CURRENCYQUOTATION", "2.001", Cotacao("01|USD", "11", "5.4321")));
				Assert.True(r.Success, r.Error);
				// 01|USD resolves through its link to US$, the reference symbol comes from
				// MOEDAPADRAO, and the date is built from the period at midnight.
				Assert.Equal("US$|R$|5.4321", string.Join("|", dbs.QuerySelect("C", "SELECT SIMBOLO, SIMBOLOREF, VALCOTACAO FROM GCOTACAO WHERE DATA = :DATA", "2026-12-11 00:00:00").Rows[0].ItemArray));

				// Resending the same currency and day replaces the value, and the count shows no
				// second row was added.
				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("CURRENCYQUOTATION", "2.001", Cotacao("01|USD", "11", "5.5"))).Success);
				Assert.Equal(5.5m, dbs.QueryValue(null, "SELECT VALCOTACAO FROM GCOTACAO"));
				Assert.Equal(1L, (long)dbs.QueryValue(null, "SELECT COUNT(*) FROM GCOTACAO"));

				// No link exists for 01|JPY, so the message fails instead of saving a quotation.
				r = Mensagem.Receber(dbs, Mensagem.Envelope("CURRENCYQUOTATION", "2.001", Cotacao("01|JPY", "11", "0.03")));
				Assert.False(r.Success);
				Assert.Contains("Cotação da moeda (Cotação)", r.Error);
			}
		}
	}
}
