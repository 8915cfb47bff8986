/*
 * Tests for two financial sends: the installment plan through FinEAIMod.SendFinancing and the
 * agreement through FinancingTradingTrigger.SendFinancingTrading. Each test builds a SQLite
 * database from the shared company rows plus its own fixture, loads rows into a DataSet shaped the
 * way the sender reads it, sends it as Modified, and checks the single message in the outbox. The
 * plan test checks net values worked out per company from FPARAMETROS and FLANINTEGRACAODEF. The
 * agreement test checks that GEAIDEPARA links replace internal keys and that a DataSet holding
 * more than one agreement is refused.
 */
using System.Data;
using System.Linq;
using System.Xml.Linq;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Fin.FenviTix.Adapter.Send.Acordo;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;
using Xunit;

namespace GARMEREL.Fin.Tests.Send
{
	public class FinancingSendTests
	{
		/// <summary>
		/// Both entries use IDLAN 5, one in company 1 and one in company 2. Each company has its
		/// own FPARAMETROS row and its own definition of field 9 with a value of 30. Entry 1 has a
		/// credit note of 20 and an issue date later than its due date. Entry 2 has no credit note
		/// and TIPODOCUMENTOISPREVISAO 1.
		/// </summary>
		const string Plano = Receive.Mensagem.Empresa + @"
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'GFILIAL', 'CODCOLIGADA|CODFILIAL', '2|1', '02|0201');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('FINANCING', '1.001');
INSERT INTO FPARAMETROS (CODCOLIGADA, USARVALOROP1, ACAOVALOROP1) VALUES (1, 1, 1);
INSERT INTO FPARAMETROS (CODCOLIGADA, USARVALOROP1, ACAOVALOROP1) VALUES (2, 1, 2);
INSERT INTO FLANINTEGRACAODEF (CODCOLIGADA, IDCAMPO, DESCRICAO, ACAO) VALUES (1, 9, 'Desconto pontualidade', 2);
INSERT INTO FLANINTEGRACAO (CODCOLIGADA, IDLAN, IDCAMPO, VALOR) VALUES (1, 5, 9, 30);
INSERT INTO FLANINTEGRACAODEF (CODCOLIGADA, IDCAMPO, DESCRICAO, ACAO) VALUES (2, 9, 'Taxa', 1);
INSERT INTO FLANINTEGRACAO (CODCOLIGADA, IDLAN, IDCAMPO, VALOR) VALUES (2, 5, 9, 30);
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, NUMERODOCUMENTO, PARCELA, CODTDO, DATAEMISSAO, DATAVENCIMENTO, VALORORIGINAL, VALOROP1, VALORNOTACREDITO, TIPODOCUMENTOISPREVISAO)
  VALUES (1, 5, 1, 1, 'FIN-1', '1', 'DUP', '2026-05-10 00:00:00', '2026-05-01 00:00:00', 1000, 50, 20, 0);
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, NUMERODOCUMENTO, PARCELA, CODTDO, DATAEMISSAO, DATAVENCIMENTO, VALORORIGINAL, VALOROP1, TIPODOCUMENTOISPREVISAO)
  VALUES (2, 5, 1, 1, 'FIN-2', '1', 'DUP', '2026-05-10 00:00:00', '2026-06-10 00:00:00', 1000, 50, 1);";

		[Fact]
		public void PlanInstallmentsGoOutWithNetValuesPerCompany()
		{
			using (DbServices dbs = TestDb.Create(Plano))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				var plano = new DataSet();
				// ORDER BY CODCOLIGADA makes the first Installment company 1's and the second
				// company 2's. FLANRATCCU has no fixture rows, so its table is passed in empty.
				dbs.QueryFill(plano, "FLAN", "SELECT * FROM FLAN ORDER BY CODCOLIGADA");
				dbs.QueryFill(plano, "FLANRATCCU", "SELECT * FROM FLANRATCCU");
				// Both entries go in one call and must come out as one message holding one
				// Installment per entry.
				mod.SendFinancing(plano, DataRowState.Modified, "mestre", "", dbs);
				XElement[] parcelas = Envio.Conteudo(Envio.Enviadas(dbs).Single()).Descendants("Installment").ToArray();

				// company 1 adds its optional value and takes off the credit note and the discount: 1000 + 50 - 20 - 30;
				// its issue date after the due date comes back to the due date
				Assert.Equal("1|5|NF|1|1000.00|2026-05-01", Envio.Textos(parcelas[0], "InternalId", "DocumentTypeCode", "Flag", "NetValue", "IssueDate"));
				// Complementary values name field 9 by its IDCAMPO and the FLAN columns by their
				// column names, each with two decimals.
				Assert.Equal(new[] { "9:30.00", "VALOROP1:50.00", "VALORNOTACREDITO:20.00" },
					parcelas[0].Descendants("ComplementaryValue").Select(v => Envio.Texto(v, "Code") + ":" + Envio.Texto(v, "Value")).ToArray());
				// company 2's parameters make the optional value a discount and its own definition of field 9 adds:
				// 1000 - 50 + 30, from its own values alone though its entry has the same IDLAN; its forecast goes out as PR with flag 0
				Assert.Equal("2|5|PR|0|980.00", Envio.Textos(parcelas[1], "InternalId", "DocumentTypeCode", "Flag", "NetValue"));
				// Company 2's entry left VALORNOTACREDITO null, so no credit-note value is sent
				// for it.
				Assert.Equal(new[] { "9:30.00", "VALOROP1:50.00" },
					parcelas[1].Descendants("ComplementaryValue").Select(v => Envio.Texto(v, "Code") + ":" + Envio.Texto(v, "Value")).ToArray());
			}
		}
	
		/// <summary>
		/// Agreement 9 settles entry 250 through settlement 3, which has a JUR value of 5. It also
		/// creates entry 300 with one cost-centre apportionment of 110. Links supply the external
		/// keys for entry 250, customer C1 and cost centre 01.
		/// </summary>
		const string Acordo = Receive.Mensagem.Empresa + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('FINANCINGTRADING', '2.000');
INSERT INTO FACORDO (CODCOLIGADA, IDACORDO, CODFILIAL, DATA, OBSERVACAO) VALUES (1, 9, 1, '2026-05-02 00:00:00', 'acordo');
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, CODCOLCFO, CODCFO, VALORORIGINAL) VALUES (1, 250, 1, 1, 1, 'C1', 100);
INSERT INTO FLANBAIXA (CODCOLIGADA, IDLAN, IDBAIXA, VALORBAIXA, VALORJUROS, ACRESCIMOACORDO, VALORDESCONTO, DESCONTOACORDO, IDACORDO) VALUES (1, 250, 3, 100, 10, 5.5, 1, 2, 9);
INSERT INTO FLANBAIXAVALOR (CODCOLIGADA, IDLAN, IDBAIXA, CODIGO, VALOR) VALUES (1, 250, 3, 'JUR', 5);
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, NUMERODOCUMENTO, PARCELA, CODCOLCFO, CODCFO, VALORORIGINAL, DATAVENCIMENTO, IDACORDO) VALUES (1, 300, 1, 1, '300', '1', 1, 'C1', 110, '2026-06-01 00:00:00', 9);
INSERT INTO FLANRATCCU (CODCOLIGADA, IDLAN, IDRATCCU, CODCCUSTO, VALOR) VALUES (1, 300, 1, '01', 110);
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'FLAN', 'CODCOLIGADA|IDLAN', '1|250', 'T1|1|250');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1002, 1, 'FCFO', 'CODCOLIGADA|CODCFO', '1|C1', 'T1|C1');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1003, 1, 'GCCUSTO', 'CODCOLIGADA|CODCCUSTO', '1|01', 'T1|1|01');";

		/// <summary>
		/// Fills six tables, each filtered to company 1 and agreement 9. Each table name is used
		/// directly as the source in the query, so the schema must define all six names with
		/// CODCOLIGADA and IDACORDO columns.
		/// </summary>
		static DataSet Lista(DbServices dbs)
		{
			var acordo = new DataSet();
			foreach (string table in new[] { "FACORDO", "TITULOSBAIXADOS", "VALORESBX", "TITULOSACORDO", "RATEIOCCUSTO", "VALORESCRIADOS" })
				dbs.QueryFill(acordo, table, "SELECT * FROM " + table + " WHERE CODCOLIGADA = :CODCOLIGADA AND IDACORDO = :IDACORDO", 1, 9);
			return acordo;
		}

		[Fact]
		public void AgreementGoesOutWithTheDocumentsItSettlesAndCreates()
		{
			using (DbServices dbs = TestDb.Create(Acordo))
			using (FinancingTradingTrigger trigger = RMSModule.CreateModule<FinancingTradingTrigger>(dbs))
			{
				// The agreement DataSet goes in as Modified and must produce exactly one message.
				trigger.SendFinancingTrading(Lista(dbs), DataRowState.Modified, "mestre", "", dbs);
				XElement c = Envio.Conteudo(Envio.Enviadas(dbs).Single());
				Assert.Equal("9|acordo", Envio.Texto(c, "TradingId") + "|" + Envio.Texto(c, "HistoryText"));
				// the settled document by its link, the agreement's surcharge and discount added to interest and discount
				XElement baixa = c.Descendants("Discharge").Single();
				// Worked values: interest is 10 + ACRESCIMOACORDO 5.5 = 15.5, and discount is 1 +
				// DESCONTOACORDO 2 = 3. The payment stays 100, and the complementary value is
				// named by its code, JUR.
				Assert.Equal("T1|1|250|T1|C1|100|15.5|3|1|JUR",
					Envio.Textos(baixa, "AccountReceivableDocumentInternalId", "CustomerCode", "PaymentValue", "InterestValue", "DiscountValue", "ComplementaryValueInternalId"));
				XElement novo = c.Descendants("ReceivableDocument").Single();
				// The created document keeps its internal key "1|300", while the customer and cost
				// centre are sent through their links "T1|C1" and "T1|1|01". Gross value and
				// apportioned value are both 110.
				Assert.Equal("1|300|T1|C1|110|T1|1|01|110", Envio.Textos(novo, "InternalId", "CustomerInternalId", "GrossValue", "CostCenterInternalId", "Value"));

				DataSet dois = Lista(dbs);
				// ImportRow copies the agreement row and the copy is renumbered to 10, leaving two
				// agreements in FACORDO. The send must then throw RMSValidateException carrying
				// the resource message.
				dois.Tables["FACORDO"].ImportRow(dois.Tables["FACORDO"].Rows[0]);
				dois.Tables["FACORDO"].Rows[1]["IDACORDO"] = 10;
				var e = Assert.Throws<RMSValidateException>(() => trigger.SendFinancingTrading(dois, DataRowState.Modified, "mestre", "", dbs));
				Assert.Equal(GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinValidExistemmaisdeumAcordoouNenhumAcordoGerado, e.Message);
			}
		}
	}
}
