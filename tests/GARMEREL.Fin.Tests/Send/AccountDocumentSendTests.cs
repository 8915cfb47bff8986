/*
 * Drives the send side of the payable, receivable and replacement document transactions through
 * FinEAIMod and checks the XML it queues. The Envio helpers fetch the sent messages and pull text
 * out of their content. Dados builds entry 10, with splits, accounting cost centres and
 * complementary values, and entry 11, linked back to 10 through FRELLAN, plus the links that turn
 * internal keys into external ids. Lancamento fills the module's own entry dataset so each send
 * gets the entry with its related rows. Tests set the transaction version first to reach each
 * output layout.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Send
{
	public class AccountDocumentSendTests
	{
		/// <summary>
		/// Entry 10 has a second split with no percentage and two complementary values whose
		/// definitions carry actions 1 and 2; only entry 10 has an external link,
		/// 01|0101|SE2|123|2, which the replacement test reads back.
		/// </summary>
		const string Dados = Receive.Mensagem.Empresa + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('ACCOUNTPAYABLEDOCUMENT', '2.000');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('ACCOUNTPAYABLEDOCUMENTREPLACE', '1.000');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('ACCOUNTRECEIVABLEDOCUMENT', '2.000');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('ACCOUNTRECEIVABLEDOCUMENTREPLACE', '1.000');
INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('CODNATUREZAFINANCEIRADEFAULT', '01.01');
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, SERIEDOCUMENTO, NUMERODOCUMENTO, PARCELA, CODTDO, DATAEMISSAO, DATAVENCIMENTO, VALORORIGINAL, CODMOEVALORORIGINAL, CODCOLCFO, CODCFO, CODCOLNATFINANCEIRA, CODNATFINANCEIRA)
  VALUES (1, 10, 1, 2, 'A', '123', '2', 'NF', '2026-03-01 00:00:00', '2026-04-01 00:00:00', 1000, 'R$', 1, '45', 1, '09.99');
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, NUMERODOCUMENTO, PARCELA, CODTDO, DATAEMISSAO, DATAVENCIMENTO, VALORORIGINAL, CODMOEVALORORIGINAL, CODCOLCFO, CODCFO)
  VALUES (1, 11, 1, 2, '124', '1', 'NF', '2026-03-02 00:00:00', '2026-04-02 00:00:00', 400, 'R$', 1, '45');
INSERT INTO FRELLAN (CODCOLIGADA, IDLAN, IDLANORIGIN) VALUES (1, 11, 10);
INSERT INTO FLANRATCCU (CODCOLIGADA, IDLAN, IDRATCCU, CODCCUSTO, VALOR, PERCENTUAL, IDITEMCONTABIL, IDPRJ, IDTRF) VALUES (1, 10, 1, '01', 750, 75, 7, 1, 1);
INSERT INTO FLANRATCCU (CODCOLIGADA, IDLAN, IDRATCCU, CODCCUSTO, VALOR, IDPRJ, IDTRF) VALUES (1, 10, 2, '02', 250, 1, 2);
INSERT INTO FLANCONTAB (CODCOLIGADA, IDLAN, IDCONTAB, CODCCUSTODEB, CODCCUSTOCRED) VALUES (1, 10, 1, '01', '02');
INSERT INTO FLANINTEGRACAODEF (CODCOLIGADA, IDCAMPO, ACAO) VALUES (1, 1, 1);
INSERT INTO FLANINTEGRACAODEF (CODCOLIGADA, IDCAMPO, ACAO) VALUES (1, 2, 2);
INSERT INTO FLANINTEGRACAO (CODCOLIGADA, IDLAN, IDCAMPO, VALOR) VALUES (1, 10, 1, 50);
INSERT INTO FLANINTEGRACAO (CODCOLIGADA, IDLAN, IDCAMPO, VALOR) VALUES (1, 10, 2, 30);
INSERT INTO MTAREFA (CODCOLIGADA, IDPRJ, IDTRF, TIPOPLANILHA) VALUES (1, 1, 1, 1);
INSERT INTO MTAREFA (CODCOLIGADA, IDPRJ, IDTRF, TIPOPLANILHA) VALUES (1, 1, 2, 0);
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'GCCUSTO', 'CODCOLIGADA|CODCCUSTO', '1|01', 'CC-01');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1002, 1, 'GCCUSTO', 'CODCOLIGADA|CODCCUSTO', '1|02', 'CC-02');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1003, 1, 'TTBORCAMENTO', 'CODCOLIGADA|CODTBORCAMENTO', '1|01.01', 'NAT-0101');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1004, 1, 'SITEMCONTABILPROTHEUS', 'CODCOLIGADA|IDITEMCONTABIL', '1|7', 'IT-7');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1005, 1, 'MPrj', 'CODCOLIGADA|IDPRJ', '1|1', 'PRJ-1');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1006, 1, 'FLAN', 'CODCOLIGADA|IDLAN', '1|10', '01|0101|SE2|123|2');";

		/// <summary>The entry with its related rows, read into FinEAIMod's layout as the ERP hands it over.</summary>
		static DataRow Lancamento(DbServices dbs, FinEAIMod mod, int idLan)
		{
			// The table list comes from the module's dataset, so the fill follows its layout
			// rather than a fixed list.
			DataSet lancto = mod.GetDataSetLancto();
			// FLANINTEGRACAO is read through the trigger's complementary-values query with an
			// IDLAN condition appended to its end, every other table through a plain select by
			// IDLAN.
			foreach (DataTable table in lancto.Tables)
				dbs.QueryFill(lancto, table.TableName, table.TableName == "FLANINTEGRACAO"
					? AccountDocumentTriggerBase.SqlValoresComplementares + "IDLAN = :IDLAN"
					: "SELECT * FROM " + table.TableName + " WHERE IDLAN = :IDLAN", idLan);
			// Returns the FLAN row, whose dataset still holds the related tables the send reads.
			return lancto.Tables["FLAN"].Rows[0];
		}

		[Theory]
		[InlineData("2.000")]
		[InlineData("2.001")]
		public void PayableDocumentGoesOutThroughTheXslt(string versao)
		{
			using (DbServices dbs = TestDb.Create(Dados))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// Only the payable transaction's version changes, and both versions must give the
				// same content.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET VERSAO = :V WHERE TRANSACAO = :TRANSACAO", versao, "ACCOUNTPAYABLEDOCUMENT");
				// Sends entry 10 as a modified row; Single asserts that exactly one message was
				// queued.
				mod.SendAccountPayableDocument(Lancamento(dbs, mod, 10), DataRowState.Modified, "mestre", "", dbs);
				XElement c = Envio.Conteudo(Envio.Enviadas(dbs).Single());
				// InternalId is coligada|IDLAN, 1|10, and both dates go out without a time part.
				Assert.Equal("1|10|01|0101|NF|2026-03-01|2026-04-01|45", Envio.Textos(c, "InternalId", "CompanyInternalId", "DocumentTypeCode", "IssueDate", "DueDate", "VendorCode"));
				// the net value adds the complementary value whose action adds (50) and takes off the one that subtracts (30)
				Assert.Equal("1000.00|1020.00", Envio.Textos(c, "GrossValue", "NetValue"));
				// the default nature of the parameters takes the place of the entry's own
				Assert.Equal("NAT-0101", Envio.Texto(c, "FinancialNatureInternalId"));
				// the split without a percentage takes its share of the original value
				var rateios = c.Descendants("Apportionment").Select(a => Envio.Textos(a, "CostCenterInternalId", "Value", "Percentual")).ToArray();
				// The first split keeps its stored 75, while the second, 250 of 1000, works out to
				// 25.00.
				Assert.Equal(new[] { "CC-01|750.00|75.00", "CC-02|250.00|25.00" }, rateios);
				// The accounting row's debit and credit cost centres 01 and 02 go out as their
				// GCCUSTO links.
				Assert.Equal("CC-01|CC-02", Envio.Textos(c, "DebitCostCenterInternalId", "CreditCostCenterInternalId"));
				Assert.Equal("1|1", Envio.Texto(c, "ComplementaryValueInternalId"));
				// Sending also records one FLANRATCCU link per split, with VALORRM as
				// coligada|IDRATCCU, read here in ID order.
				Assert.Equal(new[] { "1|1 <- 1|1", "1|2 <- 2|1" }, Envio.Tabela(dbs, "SELECT VALORRM || ' <- ' || VALOREXTERNO FROM GEAIDEPARA WHERE TABELARM = 'FLANRATCCU' ORDER BY ID").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
			}
		}

		[Fact]
		public void PayableDocumentGoesOutAsAModel()
		{
			// Version 2.002 selects the model output and is set in the creation script rather than
			// by a later update.
			using (DbServices dbs = TestDb.Create(Dados + "UPDATE GEAITRANSACAO SET VERSAO = '2.002' WHERE TRANSACAO = 'ACCOUNTPAYABLEDOCUMENT';"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				mod.SendAccountPayableDocument(Lancamento(dbs, mod, 10), DataRowState.Modified, "mestre", "", dbs);
				XElement c = Envio.Conteudo(Envio.Enviadas(dbs).Single());
				// The model output also carries number, parcel, prefix and the accounting item
				// through its link, IT-7.
				Assert.Equal("1|10|123|2|NF|45|A|IT-7", Envio.Textos(c, "InternalId", "DocumentNumber", "DocumentParcel", "DocumentTypeCode", "VendorCode", "DocumentPrefix", "AccountingItemInternalId"));

				// A Deleted row state sends a delete event whose content leaves out the document
				// type.
				mod.SendAccountPayableDocument(Lancamento(dbs, mod, 10), DataRowState.Deleted, "mestre", "", dbs);
				// Last picks the delete because the first send is still in the queue.
				XElement apagado = Envio.Enviadas(dbs).Last();
				Assert.Equal("delete", (string)apagado.Descendants("Event").Single());
				Assert.DoesNotContain(Envio.Conteudo(apagado).Elements(), e => e.Name.LocalName == "DocumentTypeCode");
			}
		}

		[Fact]
		public void ReplacementsNameTheEntryTheyReplace()
		{
			using (DbServices dbs = TestDb.Create(Dados))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// Entry 11 replaces entry 10, so each replacement must name 10 as its original.
				mod.SendAccountPayableDocumentReplace(Lancamento(dbs, mod, 11), DataRowState.Modified, "mestre", "", dbs);
				mod.SendAccountReceivableDocumentReplace(Lancamento(dbs, mod, 11), DataRowState.Modified, "mestre", "", dbs);
				var enviadas = Envio.Enviadas(dbs);
				// The payable replacement names the original by its external link,
				// 01|0101|SE2|123|2, after its own InternalId 1|11.
				Assert.Equal("1|11|01|0101|SE2|123|2", Envio.Textos(Envio.Conteudo(enviadas[0]), "InternalId", "OriginalAccountPayableDocumentInternalId"));
				Assert.Equal("ACCOUNTRECEIVABLEDOCUMENTREPLACE", (string)enviadas[1].Descendants("Transaction").Single());
				// The receivable replacement names the same original by its internal key 1|10.
				Assert.Equal("1|11|1|10", Envio.Textos(Envio.Conteudo(enviadas[1]), "InternalId", "OriginalAccountReceivableDocumentInternalId"));
			}
		}

		[Theory]
		[InlineData("2.000")]
		[InlineData("2.002")]
		[InlineData("2.005")]
		public void ReceivableDocumentGoesOutThroughTheXslt(string versao)
		{
			using (DbServices dbs = TestDb.Create(Dados))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// Three receivable versions are checked against the same expected content.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET VERSAO = :V WHERE TRANSACAO = :TRANSACAO", versao, "ACCOUNTRECEIVABLEDOCUMENT");
				mod.SendAccountReceivableDocument(Lancamento(dbs, mod, 10), DataRowState.Modified, "mestre", "", dbs);
				XElement c = Envio.Conteudo(Envio.Enviadas(dbs).Single());
				// a single receivable goes out as parcel 1, and the receivable keeps its own nature
				Assert.Equal("1|10|45|1|", Envio.Textos(c, "InternalId", "CustomerCode", "DocumentParcel", "FinancialNatureInternalId"));
			}
		}

		[Fact]
		public void MissingPartiesAreLoggedAndInactiveTransactionsRefused()
		{
			// Entry 10 loses its party code and document type before the send.
			using (DbServices dbs = TestDb.Create(Dados + "UPDATE FLAN SET CODCFO = NULL, CODTDO = '' WHERE IDLAN = 10;"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				mod.SendAccountPayableDocument(Lancamento(dbs, mod, 10), DataRowState.Modified, "mestre", "", dbs);
				// Both missing-field reasons land in the LOG column of the queued message instead
				// of being thrown.
				string log = RMSConvert.ToString(dbs.QueryValue(null, "SELECT LOG FROM GEAIMENSAGEM"));
				Assert.Contains(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinErroCodigoClienteFornecedorNaoInformado, log);
				Assert.Contains(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinErroCodigoDocumentoNaoInformado, log);

				// Deactivating every transaction makes the next send throw, with the transaction
				// named in the message.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET ATIVO = :ATIVO", 0);
				var e = Assert.Throws<RMSValidateException>(() => mod.SendAccountReceivableDocument(Lancamento(dbs, mod, 10), DataRowState.Modified, "mestre", "", dbs));
				Assert.Contains("ACCOUNTRECEIVABLEDOCUMENT", e.Message);
			}
		}
	}
}
