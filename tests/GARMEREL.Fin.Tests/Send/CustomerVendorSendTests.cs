/*
 * Tests for the customer/vendor send. Each test builds a fresh SQLite database from the shared
 * company rows plus this file's fixture, creates the module through Envio.Modulo, and passes
 * SendCostumerVendor a DataSet built by Clifor. It then reads the outbox through Envio to check
 * the XML that was sent. The VERSAO of the CUSTOMERVENDOR row in GEAITRANSACAO selects the message
 * layout, so tests change it before sending. Other checks cover side effects: the GEAIDEPARA link
 * rows, the CODEXTERNO written back into the caller's DataSet, and the record written by the
 * host's simulation.
 */
using System.Data;
using System.Linq;
using System.Xml.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Send
{
	public class CustomerVendorSendTests
	{
		/// <summary>
		/// C1 is a customer (PAGREC 1, PESSOAFISOUJUR 'J') in country 1, which classification 2
		/// (the one CODCLASSIFICPAIS names) codes as BRA. It has one contact and one payment row
		/// whose bank, agency and account match the FCONTA link. F1 is a supplier (PAGREC 2, 'F')
		/// that already has a CODEXTERNO.
		/// </summary>
		const string Dados = Receive.Mensagem.Empresa + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('CUSTOMERVENDOR', '1.000');
INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('CODCLASSIFICPAIS', '2');
INSERT INTO GPAISCLASSIFICACAO (CODCLASSIFICACAO, IDPAIS, CODPAIS) VALUES (2, 1, 'BRA');
INSERT INTO FCFO (CODCOLIGADA, CODCFO, CODCOLCFO, NOME, CGCCFO, PAGREC, PESSOAFISOUJUR, CIDADE, IDPAIS, IDPAISENTREGA, LIMITECREDITO) VALUES (1, 'C1', 0, 'Cliente Um', '11.222.333/0001-44', 1, 'J', 'Campinas', '1', '1', 7350.75);
INSERT INTO FCFO (CODCOLIGADA, CODCFO, CODCOLCFO, NOME, CGCCFO, PAGREC, PESSOAFISOUJUR, CODEXTERNO) VALUES (1, 'F1', 1, 'Fornecedor Um', '123.456.789-09', 2, 'F', 'EXT-F1');
INSERT INTO FCFOCONTATO (CODCOLIGADA, CODCFO, IDCONTATO, NOME, TELEFONE, EMAIL) VALUES (1, 'C1', 1, 'Ana', '1133334444', 'ana@um.example');
INSERT INTO FDADOSPGTO (CODCOLIGADA, CODCOLCFO, CODCFO, IDPGTO, DESCRICAO, NUMEROBANCO, CODIGOAGENCIA, CONTACORRENTE) VALUES (1, 1, 'C1', 1, 'Conta', '341', '0500', '12345');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'FCONTA', 'CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA', '1|341|0500|12345', 'CONTA-341');";

		/// <summary>
		/// Loads one code's FCFO rows with their contacts and payment rows, then relates each child
		/// table to FCFO on company and code so the module can walk from a customer to its
		/// children. The payment relation matches FCFO.CODCOLIGADA against the child's CODCOLCFO.
		/// In the fixture, C1's payment row has CODCOLCFO 1 and C1 has CODCOLIGADA 1. The queries
		/// filter on CODCFO alone, so a code present in several companies loads all of them.
		/// </summary>
		static DataSet Clifor(DbServices dbs, string codigo)
		{
			var ds = new DataSet();
			dbs.QueryFill(ds, "FCFO", "SELECT * FROM FCFO WHERE CODCFO = :CODCFO", codigo);
			dbs.QueryFill(ds, "FCFOCONTATO", "SELECT * FROM FCFOCONTATO WHERE CODCFO = :CODCFO", codigo);
			dbs.QueryFill(ds, "FDADOSPGTO", "SELECT * FROM FDADOSPGTO WHERE CODCFO = :CODCFO", codigo);
			DataTable fcfo = ds.Tables["FCFO"];
			ds.Relations.Add(new[] { fcfo.Columns["CODCOLIGADA"], fcfo.Columns["CODCFO"] }, new[] { ds.Tables["FCFOCONTATO"].Columns["CODCOLIGADA"], ds.Tables["FCFOCONTATO"].Columns["CODCFO"] });
			ds.Relations.Add(new[] { fcfo.Columns["CODCOLIGADA"], fcfo.Columns["CODCFO"] }, new[] { ds.Tables["FDADOSPGTO"].Columns["CODCOLCFO"], ds.Tables["FDADOSPGTO"].Columns["CODCFO"] });
			return ds;
		}

		/// <summary>
		/// The same field values are expected for each of the three VERSAO values tried.
		/// </summary>
		[Theory]
		[InlineData("1.000")]
		[InlineData("2.002")]
		[InlineData("2.004")]
		public void CustomerAndSupplierGoOutThroughTheXslt(string versao)
		{
			using (DbServices dbs = TestDb.Create(Dados))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// The UPDATE has no WHERE, so it rewrites the version of every GEAITRANSACAO row,
				// not only CUSTOMERVENDOR's.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET VERSAO = :V", versao);
				mod.SendCostumerVendor(Clifor(dbs, "C1"), dbs, "mestre", 1);
				// Single() also asserts that the one customer row produced exactly one message.
				XElement c = Envio.Conteudo(Envio.Enviadas(dbs).Single());
				// the key takes the customer's own company (CODCOLCFO 0), the country its code in classification 2
				Assert.Equal("0|C1|C1|Cliente Um|Customer|Company|11222333000144|BRA",
					Envio.Textos(c, "InternalId", "Code", "Name", "Type", "EntityType", "Id", "CountryCode"));
				// For the legal-entity row (PESSOAFISOUJUR 'J'), the Id element must carry the
				// name attribute CNPJ.
				Assert.Equal("CNPJ", (string)c.Descendants("Id").Single().Attribute("name"));
				// The send also records an FCFO link keyed by "CODCOLCFO|CODCFO" ("0|C1"), whose
				// external value is "C1|0".
				Assert.Equal("C1|0", dbs.QueryValue(null, "SELECT VALOREXTERNO FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALORRM = :VALORRM", "FCFO", "0|C1"));

				DataSet fornecedor = Clifor(dbs, "F1");
				// Delete() on a freshly loaded row only marks it Deleted, so the row stays in the
				// table and the module sends it as a delete event. Last() takes the newest
				// message, because Enviadas returns the oldest first.
				fornecedor.Tables["FCFO"].Rows[0].Delete();
				mod.SendCostumerVendor(fornecedor, dbs, "mestre", 1);
				XElement m = Envio.Enviadas(dbs).Last();
				Assert.Equal("delete", (string)m.Descendants("Event").Single());
				// F1 has PAGREC 2 and PESSOAFISOUJUR 'F', and its Id keeps only the digits of
				// CGCCFO.
				Assert.Equal("Vendor|Person|12345678909", Envio.Textos(Envio.Conteudo(m), "Type", "EntityType", "Id"));
			}
		}

		[Fact]
		public void CustomerGoesOutAsAModelWithContactsAndBankAccounts()
		{
			// The version is set in the seed script itself, so it is already in place when the
			// module is created.
			using (DbServices dbs = TestDb.Create(Dados + "UPDATE GEAITRANSACAO SET VERSAO = '2.003';"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				mod.SendCostumerVendor(Clifor(dbs, "C1"), dbs, "mestre", 1);
				XElement c = Envio.Conteudo(Envio.Enviadas(dbs).Single());
				// With this version the content element's namespace must be "BusinessContent".
				Assert.Equal("BusinessContent", c.Name.NamespaceName);
				// the model's key keeps the company of the row (CODCOLIGADA), not CODCOLCFO
				Assert.Equal("1|C1|11222333000144|BRA|7350.75", Envio.Textos(c, "InternalId", "Id", "CountryCode", "CreditLimit"));
				// The contact is reached through the FCFOCONTATO relation that Clifor adds, and
				// only the first Contact element is checked.
				Assert.Equal("Ana|1133334444|ana@um.example", Envio.Textos(c.Descendants().First(e => e.Name.LocalName == "Contact"), "Name", "PhoneNumber", "Email"));
				// BankInternalId is the FCONTA link whose key is company 1 plus the payment row's
				// bank, agency and account: "1|341|0500|12345".
				Assert.Equal("341|0500|12345|CONTA-341", Envio.Textos(c, "BankCode", "BranchCode", "CheckingAccountNumber", "BankInternalId"));
			}
		}

		[Fact]
		public void NewCustomerTakesItsExternalCodeFromTheReceipt()
		{
			using (DbServices dbs = TestDb.Create(Dados))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// SetAdded turns the loaded row into a new one, so the module handles it as an
				// insert.
				DataSet novo = Clifor(dbs, "C1");
				novo.Tables["FCFO"].Rows[0].SetAdded();
				mod.SendCostumerVendor(novo, dbs, "mestre", 1);
				// C1 had no CODEXTERNO, so after the send its code "C1" is written into the
				// caller's row.
				Assert.Equal("C1", novo.Tables["FCFO"].Rows[0]["CODEXTERNO"]);

				DataSet comCodigo = Clifor(dbs, "F1");
				comCodigo.Tables["FCFO"].Rows[0].SetAdded();
				mod.SendCostumerVendor(comCodigo, dbs, "mestre", 1);
				// An external code that is already present is kept.
				Assert.Equal("EXT-F1", comCodigo.Tables["FCFO"].Rows[0]["CODEXTERNO"]);

				DataSet alterado = Clifor(dbs, "C1");
				mod.SendCostumerVendor(alterado, dbs, "mestre", 1);
				// A row left Unchanged gets no external code written back.
				Assert.True(alterado.Tables["FCFO"].Rows[0].IsNull("CODEXTERNO"));
			}
		}

		[Fact]
		public void SimulationWritesItsTestRecordOrReportsTheFailure()
		{
			using (DbServices dbs = TestDb.Create(Dados))
			{
				// Simulate is expected to report OBJETO_APTO, return the key "1|-2", and leave an
				// FCFO row with code "-2" whose name starts with "TESTE EAI ".
				EaiSimulationsResult r = EAIHost.Simulate(dbs, "CUSTOMERVENDOR", "mestre");
				Assert.Equal(EaiStatusDiagnosticoEnum.OBJETO_APTO, r.StatusSimulations);
				Assert.Equal(new[] { "1|-2" }, r.ValuesRM);
				Assert.True(dbs.QueryFind("SELECT 1 FROM FCFO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO AND NOME LIKE :NOME", 1, "-2", "TESTE EAI %"));

				// The first simulation has already written its record, so both updates and inserts
				// on FCFO are aborted. The simulation must then return ERRO_CHAMADA rather than
				// throw.
				dbs.QueryExec("CREATE TRIGGER NAOGRAVA BEFORE UPDATE ON FCFO BEGIN SELECT RAISE(ABORT, 'recusado'); END");
				dbs.QueryExec("CREATE TRIGGER NAOINSERE BEFORE INSERT ON FCFO BEGIN SELECT RAISE(ABORT, 'recusado'); END");
				Assert.Equal(EaiStatusDiagnosticoEnum.ERRO_CHAMADA, EAIHost.Simulate(dbs, "CUSTOMERVENDOR", "mestre").StatusSimulations);
			}
		}

		[Fact]
		public void DeParaOfATomadorStoresTheSupplierLinkToo()
		{
			using (DbServices dbs = TestDb.Create(Dados + "INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('CODLOJADEFAULT', '02');"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// The C1 call stores one link. The F1 call, with PagRec 3, must store a second
				// link as well, with "01;C" replaced by "02;F", where "02" is the CODLOJADEFAULT
				// value.
				mod.SendDeParaCliFor(new SendDeParaCliForParms { Transaction = "CUSTOMERVENDOR", CodColigada = 1, CodColCfo = 1, CodCfo = "C1", PagRec = 1, ValorExterno = "01;C|000123" });
				mod.SendDeParaCliFor(new SendDeParaCliForParms { Transaction = "CUSTOMERVENDOR", CodColigada = 1, CodColCfo = 1, CodCfo = "F1", PagRec = 3, ValorExterno = "01;C|000777" });
				// SQLite's || operator joins each link into one string, and ORDER BY ID keeps the
				// order in which the links were inserted.
				var links = dbs.QuerySelect("L", "SELECT VALORRM || ' <- ' || VALOREXTERNO FROM GEAIDEPARA WHERE TABELARM = :TABELARM ORDER BY ID", "FCFO").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
				Assert.Equal(new[] { "1|C1 <- 01;C|000123", "1|F1 <- 01;C|000777", "1|F1 <- 02;F|000777" }, links);
			}
		}
	}
}
