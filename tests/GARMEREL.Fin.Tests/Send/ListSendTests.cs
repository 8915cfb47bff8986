/*
 * Tests for list and status sends of the module: complementary value definitions, the status of a
 * slip's entries, and cancelled receivable settlements. Each test builds a SQLite database from
 * the shared company rows plus its own fixture, sets VERSAO where the message depends on it, calls
 * one send method, and reads the outbox through Envio. The complementary value test also runs the
 * host's simulation for its transaction. The slip tests check that a GEAIPARAMETRO switch gates
 * sending and that failures of separate entries arrive in one exception. The settlement tests
 * check where bank fields come from: the BAIXA row, the cash box, or the compensation cash box
 * code itself.
 */
using System.Data;
using System.Linq;
using System.Xml.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Send
{
	public class ListSendTests
	{
		[Fact]
		public void ComplementaryValuesGoOutWithoutAccentsAndTheirSimulationGivesItsKeys()
		{
			// Field 3 of company 1 has code JUR and an accented description.
			// XCOMPONENTEVRINTEGRACAO ties it to component -2, which the simulation below writes
			// to.
			using (DbServices dbs = TestDb.Create(Receive.Mensagem.Empresa + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('LISTOFCOMPLEMENTARYVALUE', '1.000');
INSERT INTO FLANINTEGRACAODEF (CODCOLIGADA, IDCAMPO, CODIGO, DESCRICAO, ACAO) VALUES (1, 3, 'JUR', 'Correção de juros', 1);
INSERT INTO XCOMPONENTEVRINTEGRACAO (CODCOMPN, CODCOLIGADA, IDCAMPO) VALUES (-2, 1, 3);"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				var definicoes = new DataSet();
				dbs.QueryFill(definicoes, "FLANINTEGRACAODEF", "SELECT * FROM FLANINTEGRACAODEF");
				mod.SendListOfComplementaryValue(definicoes, DataRowState.Modified, "mestre", "", dbs);
				// InternalId here is company plus CODIGO ("1|JUR"), while the simulation below
				// reports company plus IDCAMPO ("1|3").
				Assert.Equal("1|JUR|Correcao de juros", Envio.Textos(Envio.Conteudo(Envio.Enviadas(dbs).Single()), "InternalId", "Description"));

				EaiSimulationsResult r = EAIHost.Simulate(dbs, "LISTOFCOMPLEMENTARYVALUE", "mestre");
				Assert.Equal(EaiStatusDiagnosticoEnum.OBJETO_APTO, r.StatusSimulations);
				Assert.Equal(new[] { "1|3" }, r.ValuesRM);
				// After the simulation, component -2's description must start with "TESTE EAI".
				Assert.StartsWith("TESTE EAI", RMSConvert.ToString(dbs.QueryValue(null, "SELECT DSC_COMPN FROM XCOMPONENTE WHERE COD_COMPN = :COD_COMPN", -2)));
			}
		}

		/// <summary>
		/// Slip 7 of company 1 covers entries 10 and 11. Its agreement points to bank 341 and an
		/// account that has an FCONTA link, and the integration switch is on.
		/// </summary>
		const string Boleto = Receive.Mensagem.Empresa + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('UPDATECONTRACTSTATUSPARCEL', '1.001');
INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('INTEGRACAOTINPROTHEUS', 'True');
INSERT INTO FCONVENIO (CODCOLIGADA, IDCONVENIO, NUMBANCO, NUMAGENCIA, CODCOLCONTA, NROCONTA) VALUES (1, 1, '341', '0001', 1, '12345-6');
INSERT INTO FBOLETO (CODCOLIGADA, IDBOLETO, CODFILIAL, IDCONVENIO, NOSSONUMERO) VALUES (1, 7, 1, 1, '0000123');
INSERT INTO FLANBOLETO (CODCOLIGADA, IDLAN, IDBOLETO) VALUES (1, 10, 7);
INSERT INTO FLANBOLETO (CODCOLIGADA, IDLAN, IDBOLETO) VALUES (1, 11, 7);
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'FCONTA', 'CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA', '1|341|0001|12345-6', 'CONTA-341');";

		[Theory]
		[InlineData("1.000", true, "6|0000123|341|")]
		[InlineData("1.001", false, "1|0000123|341|CONTA-341")]
		public void SlipEntriesGoOutWithTheStatusChosenByRemeter(string versao, bool remeter, string esperado)
		{
			using (DbServices dbs = TestDb.Create(Boleto))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				dbs.QueryExec("UPDATE GEAITRANSACAO SET VERSAO = :V", versao);
				// One message per entry of slip 7 is expected, in entry order.
				mod.SendUpdateContractStatusParcel(dbs, "mestre", 1, 7, remeter);
				var parcelas = Envio.Enviadas(dbs).Select(m => Envio.Conteudo(m).Descendants("Parcel").Single()).ToArray();
				Assert.Equal(new[] { "1|10", "1|11" }, parcelas.Select(p => Envio.Texto(p, "InternalId")).ToArray());
				// Casting a missing BankInternalId element to string gives null, which
				// concatenates as nothing. The empty last field in the first case therefore also
				// passes when the element is absent.
				Assert.Equal(esperado, parcelas[0].Element("Status").Value + "|" + Envio.Textos(parcelas[0], "OurNumber", "BankCode") + "|" + (string)parcelas[0].Element("BankInternalId"));
			}
		}

		[Fact]
		public void SlipEntriesAreSentOnlyWithTheIntegrationOnAndTheirErrorsGathered()
		{
			// The appended UPDATE turns the integration switch off, so the call must send nothing
			// at all.
			using (DbServices dbs = TestDb.Create(Boleto + "UPDATE GEAIPARAMETRO SET VALOR = 'False';"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				mod.SendUpdateContractStatusParcel(dbs, "mestre", 1, 7, true);
				Assert.Empty(Envio.Enviadas(dbs));

				// without the branch's link every entry fails, and the failures come back together
				dbs.QueryExec("UPDATE GEAIPARAMETRO SET VALOR = :VALOR", "True");
				dbs.QueryExec("DELETE FROM GEAIDEPARA WHERE TABELARM = :TABELARM", "GFILIAL");
				var e = Assert.Throws<RMSApplicationException>(() => mod.SendUpdateContractStatusParcel(dbs, "mestre", 1, 7, true));
				// Substring from IndexOf throws when a non-empty line lacks "lançamento", so every
				// non-empty line of the message must name an entry. The 14 characters taken from
				// that word give "lançamento 10 " and "lançamento 11 ".
				Assert.Equal(new[] { "lançamento 10 ", "lançamento 11 " }, e.Message.Split('\n').Where(l => l.Length > 0).Select(l => l.Substring(l.IndexOf("lançamento"), 14)).ToArray());
			}
		}

		/// <summary>
		/// No apportionment is expected with version 1.000, and one with 1.004 and 1.005.
		/// </summary>
		[Theory]
		[InlineData("1.000", 0)]
		[InlineData("1.004", 1)]
		[InlineData("1.005", 1)]
		public void CancelledSettlementsGoOutWithTheBankOfTheirCashBox(string versao, int rateios)
		{
			// CX01 is a cash box whose account has an FCONTA link, and DEFCOMP001 is a second cash
			// box with its own bank data. The real symbol is linked to BRL, and entry 250 is
			// linked to "T1|1|250".
			using (DbServices dbs = TestDb.Create(Receive.Mensagem.Empresa + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('LISTOFACCOUNTRECEIVABLESETTLEMENTS', '1.000');
INSERT INTO FCXA (CODCOLIGADA, CODCXA, NUMBANCO, NUMAGENCIA, NROCONTA) VALUES (1, 'CX01', '341', '0001', '12345-6');
INSERT INTO FCXA (CODCOLIGADA, CODCXA, NUMBANCO, NUMAGENCIA, NROCONTA) VALUES (1, 'DEFCOMP001', '999', '9', '9');
INSERT INTO GMOEDA (SIMBOLO) VALUES ('R$');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'FLAN', 'CODCOLIGADA|IDLAN', '1|250', 'T1|1|250');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1002, 1, 'GMOEDA', 'SIMBOLO', 'R$', 'BRL');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1003, 1, 'FCONTA', 'CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA', '1|341|0001|12345-6', 'CONTA-341');"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				dbs.QueryExec("UPDATE GEAITRANSACAO SET VERSAO = :V", versao);
				// The assert fixes both the tables and their column order, because the Rows.Add
				// calls below fill columns by position.
				DataSet cancelamento = mod.RetornarEstruturaDataSetCancelamentoBaixa();
				Assert.Equal("HEADER:CODCOLIGADA,CODFILIAL BAIXA:CODCOLIGADA,IDLAN,IDBAIXA,DATACANCELBAIXA,CODMOEDA,CODCOLCXA,CODCXA,NUMBANCO,NUMAGENCIA,NROCONTA",
					string.Join(" ", cancelamento.Tables.Cast<DataTable>().Select(t => t.TableName + ":" + string.Join(",", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)))));
				cancelamento.Tables["HEADER"].Rows.Add(1, 1);
				// Only the first seven columns are filled, leaving the three bank columns null.
				// The first settlement must still carry CX01's bank, agency and account.
				cancelamento.Tables["BAIXA"].Rows.Add(1, 250, 3, "2024-05-02", "R$", 1, "CX01");
				cancelamento.Tables["BAIXA"].Rows.Add(1, 250, 4, "2024-05-02", "R$", 1, "DEFCOMP001");
				// This apportionment table is added by hand with untyped columns, and its one row
				// belongs to settlement 3 only.
				DataTable rateio = cancelamento.Tables.Add("FLANBAIXARATCCU");
				foreach (string coluna in new[] { "CODCOLIGADA", "IDLAN", "IDBAIXA", "IDRATCCU", "CODCCUSTO", "VALOR" })
					rateio.Columns.Add(coluna);
				rateio.Rows.Add(1, 250, 3, 8, "01", 100);
				mod.SendListOfAccountReceivableSettlementsDischarge(cancelamento, DataRowState.Modified, "mestre", "", dbs);

				XElement[] baixas = Envio.Conteudo(Envio.Enviadas(dbs).Single()).Descendants("Settlement").ToArray();
				// BankInternalId is the FCONTA link for company 1 plus CX01's bank, agency and
				// account, and CurrencyInternalId is the GMOEDA link for the real symbol.
				Assert.Equal("1|250|3|T1|1|250|BRL|341|0001|12345-6|CONTA-341", Envio.Textos(baixas[0], "InternalId", "AccountReceivableDocumentInternalId", "CurrencyInternalId", "BankCode", "AgencyNumber", "AccountNumber", "BankInternalId"));
				// the compensation cash box goes as it is, in all three bank fields
				Assert.Equal("DEFCOMP001|DEFCOMP001|DEFCOMP001|", Envio.Textos(baixas[1], "BankCode", "AgencyNumber", "AccountNumber", "BankInternalId"));
				// Only settlement 3 has an apportionment row, so the count depends on the version
				// alone.
				Assert.Equal(rateios, baixas[0].Descendants("Apportionment").Count());

				// a BAIXA table without the bank columns gets them from the cash box
				DataSet semBanco = mod.RetornarEstruturaDataSetCancelamentoBaixa();
				foreach (string coluna in new[] { "NUMBANCO", "NUMAGENCIA", "NROCONTA" })
					semBanco.Tables["BAIXA"].Columns.Remove(coluna);
				semBanco.Tables["HEADER"].Rows.Add(1, 1);
				// The row fills all remaining columns by position, ending with cash box CX01.
				semBanco.Tables["BAIXA"].Rows.Add(1, 250, 5, "2024-05-02", "R$", 1, "CX01");
				mod.SendListOfAccountReceivableSettlementsDischarge(semBanco, DataRowState.Modified, "mestre", "", dbs);
				// Last() takes this second send's message, whose bank fields must be CX01's.
				Assert.Equal("341|0001|12345-6", Envio.Textos(Envio.Conteudo(Envio.Enviadas(dbs).Last()), "BankCode", "AgencyNumber", "AccountNumber"));
			}
		}
	}
}
