using System.Data;
using System.Linq;
using System.Xml.Linq;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Send
{
	public class FinancingSendTests
	{
		const string Plano = Receive.Mensagem.Empresa + @"
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'GFILIAL', 'CODCOLIGADA|CODFILIAL', '2|1', '02|0201');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('FINANCING', '1.001');
INSERT INTO FPARAMETROS (CODCOLIGADA, USARVALOROP1, ACAOVALOROP1) VALUES (1, 1, 1);
INSERT INTO FPARAMETROS (CODCOLIGADA, USARVALOROP1, ACAOVALOROP1) VALUES (2, 1, 2);
INSERT INTO FLANINTEGRACAODEF (CODCOLIGADA, IDCAMPO, DESCRICAO, ACAO) VALUES (1, 9, 'Desconto pontualidade', 2);
INSERT INTO FLANINTEGRACAO (CODCOLIGADA, IDLAN, IDCAMPO, VALOR) VALUES (1, 5, 9, 30);
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, NUMERODOCUMENTO, PARCELA, CODTDO, DATAEMISSAO, DATAVENCIMENTO, VALORORIGINAL, VALOROP1, VALORNOTACREDITO, TIPODOCUMENTOISPREVISAO)
  VALUES (1, 5, 1, 1, 'FIN-1', '1', 'DUP', '2026-05-10 00:00:00', '2026-05-01 00:00:00', 1000, 50, 20, 0);
INSERT INTO FLAN (CODCOLIGADA, IDLAN, CODFILIAL, PAGREC, NUMERODOCUMENTO, PARCELA, CODTDO, DATAEMISSAO, DATAVENCIMENTO, VALORORIGINAL, VALOROP1, TIPODOCUMENTOISPREVISAO)
  VALUES (2, 7, 1, 1, 'FIN-2', '1', 'DUP', '2026-05-10 00:00:00', '2026-06-10 00:00:00', 1000, 50, 1);";

		[Fact]
		public void PlanInstallmentsGoOutWithNetValuesPerCompany()
		{
			using (DbServices dbs = TestDb.Create(Plano))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				var plano = new DataSet();
				dbs.QueryFill(plano, "FLAN", "SELECT * FROM FLAN ORDER BY CODCOLIGADA");
				dbs.QueryFill(plano, "FLANRATCCU", "SELECT * FROM FLANRATCCU");
				mod.SendFinancing(plano, DataRowState.Modified, "mestre", "", dbs);
				XElement[] parcelas = Envio.Conteudo(Envio.Enviadas(dbs).Single()).Descendants("Installment").ToArray();

				// company 1 adds its optional value and takes off the credit note and the discount: 1000 + 50 - 20 - 30;
				// its issue date after the due date comes back to the due date
				Assert.Equal("1|5|NF|1|1000.00|2026-05-01", string.Join("|", new[] { "InternalId", "DocumentTypeCode", "Flag", "NetValue", "IssueDate" }.Select(n => Envio.Texto(parcelas[0], n))));
				Assert.Equal(new[] { "9:30.00", "VALOROP1:50.00", "VALORNOTACREDITO:20.00" },
					parcelas[0].Descendants("ComplementaryValue").Select(v => Envio.Texto(v, "Code") + ":" + Envio.Texto(v, "Value")).ToArray());
				// company 2's parameters make the optional value a discount; its forecast goes out as PR with flag 0
				Assert.Equal("2|7|PR|0|950.00", string.Join("|", new[] { "InternalId", "DocumentTypeCode", "Flag", "NetValue" }.Select(n => Envio.Texto(parcelas[1], n))));
				Assert.Single(parcelas[1].Descendants("ComplementaryValue"));
			}
		}
	}
}
