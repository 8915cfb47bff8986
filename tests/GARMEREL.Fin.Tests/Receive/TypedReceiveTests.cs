/*
 * Exercises the receive path for typed BANK, CURRENCY and CUSTOMERVENDOR messages. Each test
 * builds a fresh test database from the shared company script plus the transaction configuration.
 * It wraps hand-built business content in an envelope, passes it to Mensagem.Receber, then reads
 * the target tables back with plain SQL. The GEAITRANSACAO rows set the version and sharing modes,
 * so a test that changes them between messages sees the next receive outcome change. Links between
 * external ids and internal keys are checked in GEAIDEPARA, and the delete test seeds an extra
 * link by hand before sending the delete.
 */
using System.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Receive
{
	public class TypedReceiveTests
	{
		/// <summary>
		/// Registers each transaction with the version the tests send and its sharing modes, plus
		/// one country classification (CODPAIS 105 to IDPAIS 1) and one state, SP; any other state
		/// code in a message, such as ZZ, is therefore unknown.
		/// </summary>
		const string Config = @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, COMPARTCOLIGADA, COMPARTFILIAL) VALUES ('BANK', '2.002', 'Shared', 'Shared');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, COMPARTCOLIGADA, COMPARTFILIAL) VALUES ('CURRENCY', '2.001', 'Shared', 'Shared');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, COMPARTCOLIGADA, COMPARTFILIAL) VALUES ('CUSTOMERVENDOR', '2.003', 'Exclusive', 'Shared');
INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('CODCLASSIFICPAIS', '1');
INSERT INTO GPAISCLASSIFICACAO (CODCLASSIFICACAO, IDPAIS, CODPAIS) VALUES (1, 1, '105');
INSERT INTO GETD (CODETD, NOME, IDPAIS) VALUES ('SP', 'São Paulo', 1);";

		/// <summary>
		/// Each call creates a new database, so tests share no state; extra rows are appended after
		/// the configuration so they can rely on it.
		/// </summary>
		static DbServices Banco(string rows = "")
		{
			return TestDb.Create(Mensagem.Empresa + Config + rows);
		}

		/// <summary>
		/// Builds one agency element with a full address; the bank test strips the country from one
		/// agency to see how an absent country is stored.
		/// </summary>
		static string Agencia(string numero, string nome)
		{
			return "<ListOfAgencyType_Model_V1><Name>" + nome + "</Name><Number>" + numero + "</Number><Address><Address>Rua A</Address><Number>10</Number>"
				+ "<Complement>sala 2</Complement><City><CityDescription>Campinas</CityDescription></City><State><StateCode>SP</StateCode></State>"
				+ "<Country><CountryDescription>República Federativa do Brasil</CountryDescription></Country></Address></ListOfAgencyType_Model_V1>";
		}

		[Fact]
		public void Bank2002SavesTheBankAndItsAgenciesWithTheirDigits()
		{
			using (DbServices dbs = Banco())
			{
				// The first agency number carries a digit after the dash and the second has none,
				// and the second agency loses its country element, which gives the two cases
				// checked below.
				string content = "<BusinessContent xmlns=\"BusinessContent\"><Code>104</Code><InternalId>104</InternalId><Name>Caixa</Name><ShortName>CEF</ShortName>"
					+ "<Febraban>104</Febraban><Cnpj>00360305000104</Cnpj><ListOfAgency>" + Agencia("0235-7", "Sé") + Agencia("1870", "Centro").Replace("<Country><CountryDescription>República Federativa do Brasil</CountryDescription></Country>", "") + "</ListOfAgency></BusinessContent>";
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.002", "").Replace("<BusinessContent></BusinessContent>", content));
				Assert.True(r.Success, r.Error);
				// Rows[0] assumes the bank was saved; joining ItemArray with | compares all
				// selected columns in one string.
				Assert.Equal("Caixa|CEF|00360305000104", string.Join("|", dbs.QuerySelect("G", "SELECT NOME, NOMEREDUZIDO, CNPJ FROM GBANCO WHERE NUMBANCO = :NUMBANCO", "104").Rows[0].ItemArray));
				// The number 0235-7 is split into NUMAGENCIA 0235 and DIGAG 7, and the country
				// description comes back cut to its first 16 characters, "República Federa".
				Assert.Equal("0235|7|Sé|sala 2|Campinas|SP|República Federa", string.Join("|", dbs.QuerySelect("G", "SELECT NUMAGENCIA, DIGAG, NOME, COMPLEMENTO, CIDADE, ESTADO, PAIS FROM GAGENCIA WHERE NUMAGENCIA = :NUMAGENCIA", "0235").Rows[0].ItemArray));
				// With no dash and no country element, both DIGAG and PAIS come back empty or
				// null, so the joined row is a lone separator.
				Assert.Equal("|", string.Join("|", dbs.QuerySelect("G", "SELECT DIGAG, PAIS FROM GAGENCIA WHERE NUMAGENCIA = :NUMAGENCIA", "1870").Rows[0].ItemArray));

				// Changing only the branch sharing mode is enough to make the same message fail
				// with the sharing-level error, so the mode is read on each receive.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET COMPARTFILIAL = :COMPARTFILIAL WHERE TRANSACAO = :TRANSACAO", "Exclusive", "BANK");
				r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.002", "").Replace("<BusinessContent></BusinessContent>", content));
				Assert.False(r.Success);
				Assert.Equal("Nível de compartilhamento incompatível.", r.Error);
			}
		}

		/// <summary>
		/// The external id and the symbol are separate arguments so a test can keep the id while
		/// changing the symbol.
		/// </summary>
		static string Moeda(string id, string simbolo, string descricao)
		{
			return "<InternalId>" + id + "</InternalId><Code>03</Code><Symbol>" + simbolo + "</Symbol><Description>" + descricao + "</Description><DecimalPlaces>3</DecimalPlaces>";
		}

		[Fact]
		public void Currency2001SavesTheCurrencyAndRefusesANewSymbolForItsLink()
		{
			using (DbServices dbs = Banco())
			{
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("CURRENCY", "2.001", Moeda("01|EUR", "EUR", "Euro")));
				Assert.True(r.Success, r.Error);
				// Type, lag and the three decimal places from DecimalPlaces are read back in one
				// joined row.
				Assert.Equal("Euro|77|0|3", string.Join("|", dbs.QuerySelect("G", "SELECT DESCRICAO, TIPO, DEFASAGEM, NUMCASASDECIMAIS FROM GMOEDA WHERE SIMBOLO = :SIMBOLO", "EUR").Rows[0].ItemArray));
				// The link maps the external id 01|EUR to the internal symbol EUR.
				Assert.Equal("EUR", dbs.QueryValue(null, "SELECT VALORRM FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALOREXTERNO = :VALOREXTERNO", "GMOEDA", "01|EUR"));

				// Resending the same id and symbol with a new description updates the existing row
				// instead of failing.
				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("CURRENCY", "2.001", Moeda("01|EUR", "EUR", "Euro europeu"))).Success);
				Assert.Equal("Euro europeu", dbs.QueryValue(null, "SELECT DESCRICAO FROM GMOEDA WHERE SIMBOLO = :SIMBOLO", "EUR"));

				// Same external id with a different symbol is refused, and the check after the
				// error shows no row was created under the new symbol.
				r = Mensagem.Receber(dbs, Mensagem.Envelope("CURRENCY", "2.001", Moeda("01|EUR", "EURO$", "Euro")));
				Assert.False(r.Success);
				Assert.Equal("Não é permitido alterar o símbolo de uma moeda integrada.", r.Error);
				Assert.False(dbs.QueryFind("SELECT 1 FROM GMOEDA WHERE SIMBOLO = :SIMBOLO", "EURO$"));
			}
		}

		/// <summary>
		/// Builds a company customer with one bank account; tipo fills Type and estado fills the
		/// state code, so tests can send a vendor or an unknown state.
		/// </summary>
		static string Cliente(string tipo = "Customer", string estado = "SP")
		{
			return "<BusinessContent xmlns=\"BusinessContent\"><CompanyId>1</CompanyId><CompanyInternalId>01|0101</CompanyInternalId><Code>C0042</Code>"
				+ "<InternalId>01|0101|C0042</InternalId><ShortName>Mercado</ShortName><Name>Mercado Ltda</Name><Type>" + tipo + "</Type><EntityType>Company</EntityType>"
				+ "<RegisterDate>2026-11-20</RegisterDate><RegisterSituation>Active</RegisterSituation>"
				+ "<GovernmentalInformation><Id name=\"CNPJ\">12345678000190</Id></GovernmentalInformation>"
				+ "<Address><Address>Rua Augusta</Address><Number>15</Number><City><CityDescription>São Paulo</CityDescription></City>"
				+ "<State><StateCode>" + estado + "</StateCode></State><Country><CountryCode>105</CountryCode><CountryDescription>Brasil</CountryDescription></Country></Address>"
				+ "<ShippingAddress><Country><CountryCode>105</CountryCode></Country></ShippingAddress>"
				+ "<ListOfBankingInformation><BankingInformation><BankCode>341</BankCode><BankName>Itaú</BankName><BranchCode>0500</BranchCode>"
				+ "<CheckingAccountNumber>45678</CheckingAccountNumber><CheckingAccountNumberKey>9</CheckingAccountNumberKey></BankingInformation></ListOfBankingInformation>"
				+ "<CreditInformation><CreditLimit>50000</CreditLimit></CreditInformation></BusinessContent>";
		}

		/// <summary>
		/// Wraps content in a CUSTOMERVENDOR 2.003 envelope; evento defaults to upsert and the
		/// delete test passes delete.
		/// </summary>
		static string Envelope(string content, string evento = "upsert")
		{
			return Mensagem.Envelope("CUSTOMERVENDOR", "2.003", "", evento).Replace("<BusinessContent></BusinessContent>", content);
		}

		[Fact]
		public void CustomerVendor2003SavesTheCustomerWithItsBankAccountAndLink()
		{
			using (DbServices dbs = Banco())
			{
				// Adds a second account with no bank name or account digit, so both accounts must
				// be saved, giving the concatenation 45678,99887.
				string contas = Cliente().Replace("</ListOfBankingInformation>", "<BankingInformation><BankCode>1</BankCode><BranchCode>0001</BranchCode><CheckingAccountNumber>99887</CheckingAccountNumber></BankingInformation></ListOfBankingInformation>");
				ReceiveResult r = Mensagem.Receber(dbs, Envelope(contas));
				Assert.True(r.Success, r.Error);
				Assert.Equal("45678,99887", dbs.QueryValue(null, "SELECT group_concat(CONTACORRENTE) FROM FDADOSPGTO"));
				// PAGREC is 1 for this Customer; LIMITECREDITO / 1000 turns the stored 50000 into
				// 50; IDPAIS 1 is the row whose CODPAIS matches the message's 105.
				Assert.Equal("Mercado Ltda|1|J|12345678000190|SP|1|50", string.Join("|", dbs.QuerySelect("F", "SELECT NOME, PAGREC, PESSOAFISOUJUR, CGCCFO, CODETD, IDPAIS, LIMITECREDITO / 1000 FROM FCFO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO", 1, "C0042").Rows[0].ItemArray));
				// Rows[0] is the first account, which keeps its branch code, account digit and
				// bank name.
				Assert.Equal("1|C0042|341|0500|45678|9|Itaú", string.Join("|", dbs.QuerySelect("P", "SELECT CODCOLCFO, CODCFO, NUMEROBANCO, CODIGOAGENCIA, CONTACORRENTE, DIGITOCONTA, DESCRICAO FROM FDADOSPGTO").Rows[0].ItemArray));
				// The customer link stores the composite key coligada|code, 1|C0042, against the
				// full external id.
				Assert.Equal("1|C0042", dbs.QueryValue(null, "SELECT VALORRM FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALOREXTERNO = :VALOREXTERNO", "FCFO", "01|0101|C0042"));
				// A clean message logs no ERRO line, which gives the next check its meaning.
				Assert.DoesNotContain(r.Log, l => l.StartsWith("ERRO"));

				// An unknown state does not fail the message; it only adds an ERRO log line naming
				// ZZ.
				r = Mensagem.Receber(dbs, Envelope(Cliente(estado: "ZZ")));
				Assert.True(r.Success, r.Error);
				Assert.Contains(r.Log, l => l.StartsWith("ERRO") && l.Contains("ZZ"));
			}
		}

		[Fact]
		public void DeleteOfACustomerThatIsAlsoASupplierKeepsTheSupplier()
		{
			using (DbServices dbs = Banco())
			{
				// Saves C0042 as a customer, creating its link to 01|0101|C0042.
				Assert.True(Mensagem.Receber(dbs, Envelope(Cliente())).Success);
				// Adds a second link from the same internal record 1|C0042 to a vendor external
				// id, so the record is now used by two external entries.
				dbs.QueryExec("INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (:ID, :IDAPP, :TABELARM, :CAMPOSRM, :VALORRM, :VALOREXTERNO)", 2000, 1, "FCFO", "CODCOLIGADA|CODCFO", "1|C0042", "01|0101|F0042");

				// Deleting through the customer id keeps the record, with PAGREC now 2, and
				// removes only the customer link, leaving the vendor one.
				ReceiveResult r = Mensagem.Receber(dbs, Envelope(Cliente(), "delete"));
				Assert.True(r.Success, r.Error);
				Assert.Equal(2, dbs.QueryValue(null, "SELECT PAGREC FROM FCFO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO", 1, "C0042"));
				Assert.Equal(new[] { "01|0101|F0042" }, dbs.QuerySelect("L", "SELECT VALOREXTERNO FROM GEAIDEPARA WHERE TABELARM = :TABELARM", "FCFO").Rows.Cast<System.Data.DataRow>().Select(x => (string)x[0]).ToArray());

				// Deleting through the vendor id with Type Vendor removes the last use, so the
				// record and every FCFO link are gone.
				r = Mensagem.Receber(dbs, Envelope(Cliente("Vendor").Replace("01|0101|C0042", "01|0101|F0042"), "delete"));
				Assert.True(r.Success, r.Error);
				Assert.False(dbs.QueryFind("SELECT 1 FROM FCFO WHERE CODCFO = :CODCFO", "C0042"));
				Assert.False(dbs.QueryFind("SELECT 1 FROM GEAIDEPARA WHERE TABELARM = :TABELARM", "FCFO"));
			}
		}
	}
}
