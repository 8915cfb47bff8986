/*
 * Sends BANK messages of versions 1.000, 2.000 and 2.001 through the integration host and checks
 * the bank, agency, account, cash box and agreement rows and their links. Resending a message
 * updates the rows instead of duplicating them. An empty assignor is refused unless the event is
 * delete, and a company with no branch link is refused with the column caption. A parameter
 * switches cash box codes to numbering. In shared mode, version 2.001 copies the records to every
 * company, keeps agreement ids unique within each company, and refuses a shared branch for an
 * exclusive company.
 */
using System.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Receive
{
	public class BankReceiveTests
	{
		/// <summary>
		/// A single GEAITRANSACAO row serves all the versions sent in this class.
		/// </summary>
		const string Config = @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, ATIVO, COMPARTCOLIGADA, COMPARTFILIAL, IDAPP) VALUES ('BANK', '2.001', 1, 'Shared', 'Shared', 1);";

		/// <summary>
		/// The bank Name holds two parts split by ';', and only the part before it is stored as
		/// GBANCO.NOME. extra is placed before the bank data and carries the company or internal id
		/// elements, while an empty cedente triggers the required-field refusal.
		/// </summary>
		static string Conteudo(string conta = "98765", string cedente = "Empresa 1", string caixa = "BRAD01", string extra = "")
		{
			return extra + "<Bank><Code>237</Code><Digit>2</Digit><Name>Banco Bradesco S.A.;BRADESCO</Name><ShortName>BRADESCO</ShortName></Bank>"
				+ "<Agency><Code>4321</Code><Name>Paulista</Name></Agency><Account><Number>" + conta + "</Number></Account>"
				+ "<CashBox><Code>" + caixa + "</Code></CashBox>"
				+ "<Agreement><InternalId>CONV-1</InternalId><Code>555666</Code><Assignor>" + cedente + "</Assignor><AssignorCode>1122</AssignorCode></Agreement>";
		}

		static DbServices Banco(string rows = "")
		{
			return TestDb.Create(Mensagem.Empresa + Config + rows);
		}

		[Fact]
		public void Bank1000SavesTheBankTreeWithItsLinkAndUpdatesItAgain()
		{
			using (DbServices dbs = Banco())
			{
				// Version 1.000 carries no CompanyInternalId here and takes the key from the
				// envelope's internalId; the host reports the adapter class it used.
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "1.000", Conteudo(), internalId: "1|237|4321|98765"));
				Assert.True(r.Success, r.Error);
				Assert.Equal("GARMEREL.Fin.FenviTix.Adapter.Receive.Banco.Bank_Receive_1000", r.Adapter);
				Assert.Equal("Banco Bradesco S.A.", dbs.QueryValue(null, "SELECT NOME FROM GBANCO WHERE NUMBANCO = :NUMBANCO", "237"));
				Assert.Equal("Paulista", dbs.QueryValue(null, "SELECT NOME FROM GAGENCIA WHERE NUMBANCO = :NUMBANCO AND NUMAGENCIA = :NUMAGENCIA", "237", "4321"));
				Assert.True(dbs.QueryFind("SELECT 1 FROM FCONTA WHERE CODCOLIGADA = :CODCOLIGADA AND NUMBANCO = :NUMBANCO AND NROCONTA = :NROCONTA", 1, "237", "98765"));
				// The cash box description joins the short name, bank, agency and account; the
				// agreement name joins the company and the agreement code.
				Assert.Equal("BRADESCO - Banco 237 Agência 4321 Conta 98765", dbs.QueryValue(null, "SELECT DESCRICAO FROM FCXA WHERE CODCOLIGADA = :CODCOLIGADA AND CODCXA = :CODCXA", 1, "BRAD01"));
				Assert.Equal("1 - 555666", dbs.QueryValue(null, "SELECT NOME FROM FCONVENIO WHERE CODCOLIGADA = :CODCOLIGADA AND CONVENIO = :CONVENIO", 1, "555666"));
				Assert.Equal("1|237|4321|98765", dbs.QueryValue(null, "SELECT VALORRM FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALOREXTERNO = :VALOREXTERNO", "FCONTA", "1|237|4321|98765"));

				// Resending with a new agency name changes only that name and leaves exactly one
				// agreement and one account link.
				r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "1.000", Conteudo().Replace("Paulista", "Paulista Centro"), internalId: "1|237|4321|98765"));
				Assert.True(r.Success, r.Error);
				Assert.Equal("Paulista Centro", dbs.QueryValue(null, "SELECT NOME FROM GAGENCIA WHERE NUMBANCO = :NUMBANCO", "237"));
				Assert.Equal(1L, (long)dbs.QueryValue(null, "SELECT COUNT(*) FROM FCONVENIO WHERE CONVENIO = :CONVENIO", "555666"));
				Assert.Equal(1L, (long)dbs.QueryValue(null, "SELECT COUNT(*) FROM GEAIDEPARA WHERE TABELARM = :TABELARM", "FCONTA"));
			}
		}

		[Fact]
		public void AgreementWithoutAssignorIsRefusedUnlessTheRecordIsDeleted()
		{
			using (DbServices dbs = Banco())
			{
				string empresa = "<CompanyInternalId>01|0101</CompanyInternalId><InternalId>1|237|4321|98765</InternalId>";
				// The refusal happens before anything is written, not even the bank row.
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.000", Conteudo(cedente: "", extra: empresa)));
				Assert.False(r.Success);
				Assert.Equal("Os campos convênio, cedente e código do cedente são obrigatórios.", r.Error);
				Assert.False(dbs.QueryFind("SELECT 1 FROM GBANCO WHERE NUMBANCO = :NUMBANCO", "237"));

				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.000", Conteudo(extra: empresa))).Success);
				// A delete event with an empty assignor passes validation and removes the account,
				// the agreement and the link, and the result lists the removed link.
				r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.000", Conteudo(cedente: "", extra: empresa), "delete"));
				Assert.True(r.Success, r.Error);
				Assert.False(dbs.QueryFind("SELECT 1 FROM FCONTA WHERE NUMBANCO = :NUMBANCO", "237"));
				Assert.False(dbs.QueryFind("SELECT 1 FROM FCONVENIO WHERE CONVENIO = :CONVENIO", "555666"));
				Assert.False(dbs.QueryFind("SELECT 1 FROM GEAIDEPARA WHERE TABELARM = :TABELARM", "FCONTA"));
				Assert.Equal("1|237|4321|98765", r.LinksRemoved.Single().ValorExterno);
			}
		}

		[Fact]
		public void MessageOfACompanyWithoutLinkIsRefusedWithTheColumnCaption()
		{
			// Without the Empresa seed there is no GFILIAL link for 09|0901, so the error names
			// the company column by caption and field and quotes the external id.
			using (DbServices dbs = TestDb.Create(Config))
			{
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.000", Conteudo(extra: "<CompanyInternalId>09|0901</CompanyInternalId>")));
				Assert.False(r.Success);
				Assert.Contains("Código coligada (CodColigada)", r.Error);
				Assert.Contains("09|0901", r.Error);
			}
		}

		[Fact]
		public void CashBoxCodeIsNumberedWhenTheParameterAsksForIt()
		{
			// With CONTACAIXAAUTOINC set for company 0, the two accounts receive cash box codes 1
			// and 2 instead of BRAD01 and OUTRA.
			using (DbServices dbs = Banco("INSERT INTO GEAIPARAMETRO (NOME, CODCOLIGADA, VALOR) VALUES ('CONTACAIXAAUTOINC', 0, 'True');"))
			{
				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "1.000", Conteudo())).Success);
				Assert.True(Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "1.000", Conteudo(conta: "11111", caixa: "OUTRA"))).Success);
				Assert.Equal(new[] { "1", "2" }, dbs.QuerySelect("FCXA", "SELECT CODCXA FROM FCXA ORDER BY CODCXA").Rows.Cast<System.Data.DataRow>().Select(x => (string)x[0]).ToArray());
			}
		}

		[Fact]
		public void Bank2001ReplicatesToTheOtherCompaniesAndLinksTheAgreement()
		{
			using (DbServices dbs = Banco("INSERT INTO GCOLIGADA (CODCOLIGADA, NOME) VALUES (2, 'Empresa 2');"))
			{
				// Sharing mode C copies the cash box and the agreement to company 2. Only company
				// 1, the company of the message, gets the CONV-1 link, holding company 1 and its
				// own agreement id.
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.001", Conteudo(extra: "<CompanyInternalId>01|0101</CompanyInternalId>"), compartilhamento: "C"));
				Assert.True(r.Success, r.Error);
				Assert.Equal(2L, (long)dbs.QueryValue(null, "SELECT COUNT(*) FROM FCXA WHERE CODCXA = :CODCXA", "BRAD01"));
				Assert.Equal(new[] { 1, 2 }, dbs.QuerySelect("FCONVENIO", "SELECT CODCOLIGADA FROM FCONVENIO WHERE CONVENIO = :CONVENIO ORDER BY 1", "555666").Rows.Cast<System.Data.DataRow>().Select(x => System.Convert.ToInt32(x[0])).ToArray());
				string link = (string)dbs.QueryValue(null, "SELECT VALORRM FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALOREXTERNO = :VALOREXTERNO", "FCONVENIO", "CONV-1");
				Assert.Equal("1|" + dbs.QueryValue(null, "SELECT IDCONVENIO FROM FCONVENIO WHERE CODCOLIGADA = :CODCOLIGADA", 1), link);
			}
		}

		[Fact]
		public void Bank2001KeepsTheAgreementIdOfItsOwnCompany()
		{
			// the same account and agreement already exists in company 2 under id 7, and company 1 has agreement 7 of its own
			using (DbServices dbs = Banco(@"INSERT INTO GCOLIGADA (CODCOLIGADA, NOME) VALUES (2, 'Empresa 2');
INSERT INTO FCONVENIO (CODCOLIGADA, IDCONVENIO, NUMBANCO, NUMAGENCIA, NROCONTA, CODCXA, CONVENIO) VALUES (2, 7, '237', '4321', '98765', 'BRAD01', '555666');
INSERT INTO FCONVENIO (CODCOLIGADA, IDCONVENIO, NUMBANCO, NUMAGENCIA, NROCONTA, CODCXA, CONVENIO) VALUES (1, 7, '001', '0001', '1', 'CX', 'OUTRO');"))
			{
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.001", Conteudo(extra: "<CompanyInternalId>01|0101</CompanyInternalId>")));
				Assert.True(r.Success, r.Error);
				Assert.Equal("OUTRO", dbs.QueryValue(null, "SELECT CONVENIO FROM FCONVENIO WHERE CODCOLIGADA = :CODCOLIGADA AND IDCONVENIO = :IDCONVENIO", 1, 7));
				// The new agreement of company 1 gets id 8: taking 7 from company 2 would collide
				// with company 1's existing agreement OUTRO.
				Assert.Equal(8, dbs.QueryValue(null, "SELECT IDCONVENIO FROM FCONVENIO WHERE CODCOLIGADA = :CODCOLIGADA AND CONVENIO = :CONVENIO", 1, "555666"));
			}
		}

		[Fact]
		public void Bank2001RefusesASharedBranchOfAnExclusiveCompany()
		{
			using (DbServices dbs = Banco("UPDATE GEAITRANSACAO SET COLIGADANOPROTHEUS = 'EXCLUSIVA';"))
			{
				// The transaction row marks the company as exclusive, so a message sent in shared
				// mode C is refused.
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("BANK", "2.001", Conteudo(extra: "<CompanyInternalId>01|0101</CompanyInternalId>"), compartilhamento: "C"));
				Assert.False(r.Success);
				Assert.Contains("Empresa exclusiva exige filial exclusiva.", r.Error);
			}
		}
	}
}
