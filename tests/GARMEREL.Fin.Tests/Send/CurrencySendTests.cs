/*
 * Checks currency sending and the status queries FinEAIMod answers from the GEAITRANSACAO and
 * GEAIPARAMETRO rows. Dados registers CURRENCY in Optional mode with two currencies of different
 * types, and of these only EUR goes out. The other tests change ATIVO, MODO and sharing between
 * calls. This shows that the FCFO answers are read again each time, while the TIN answer stays
 * with the module instance that first asked.
 */
using System.Data;
using System.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Send
{
	public class CurrencySendTests
	{
		const string Dados = Receive.Mensagem.Empresa + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, MODO, COMPARTCOLIGADA, COMPARTFILIAL) VALUES ('CURRENCY', '2.001', 'Optional', 'Shared', 'Shared');
INSERT INTO GMOEDA (SIMBOLO, DESCRICAO, TIPO, NUMCASASDECIMAIS) VALUES ('EUR', 'Euro', 77, 3);
INSERT INTO GMOEDA (SIMBOLO, DESCRICAO, TIPO, NUMCASASDECIMAIS) VALUES ('IDX', 'Índice', 73, 4);";

		/// <summary>
		/// Reads the currency as a full GMOEDA row, the shape SendCurrency takes.
		/// </summary>
		static DataRow Moeda(DbServices dbs, string simbolo)
		{
			return dbs.QuerySelect("GMOEDA", "SELECT * FROM GMOEDA WHERE SIMBOLO = :SIMBOLO", simbolo).Rows[0];
		}

		/// <summary>
		/// Version 2.000 carries no decimal places, so 0 is expected, while 2.001 sends the stored
		/// 3.
		/// </summary>
		[Theory]
		[InlineData("2.000", null)]
		[InlineData("2.001", "3")]
		public void CurrencyGoesOutWithItsLink(string versao, string casas)
		{
			using (DbServices dbs = TestDb.Create(Dados))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				dbs.QueryExec("UPDATE GEAITRANSACAO SET VERSAO = :V", versao);
				mod.SendCurrency(Moeda(dbs, "EUR"), dbs, "mestre", 1, 1);
				var mensagem = Envio.Enviadas(dbs).Single();
				var conteudo = Envio.Conteudo(mensagem);
				Assert.Equal("EUR|EUR|Euro", string.Join("|", Envio.Texto(conteudo, "InternalId"), Envio.Texto(conteudo, "Symbol"), Envio.Texto(conteudo, "Description")));
				Assert.Equal(casas ?? "0", Envio.Texto(conteudo, "DecimalPlaces"));
				// CompanyId in MessageInformation is written as 01 for coligada 1.
				Assert.Equal("01", (string)mensagem.Element("MessageInformation").Element("CompanyId"));
				// The send creates a GMoeda link from EUR to the external value EUR.
				Assert.Equal("EUR", dbs.QueryValue(null, "SELECT VALOREXTERNO FROM GEAIDEPARA WHERE TABELARM = :TABELARM AND VALORRM = :VALORRM", "GMoeda", "EUR"));

				// Delete marks the row as Deleted so SendCurrency takes the delete path, which
				// also removes the link.
				DataRow apagada = Moeda(dbs, "EUR");
				apagada.Delete();
				mod.SendCurrency(apagada, dbs, "mestre", 1, 1);
				Assert.Equal("delete", (string)Envio.Enviadas(dbs).Last().Descendants("Event").Single());
				Assert.False(dbs.QueryFind("SELECT 1 FROM GEAIDEPARA WHERE VALORRM = :VALORRM", "EUR"));
			}
		}

		[Fact]
		public void OnlyCurrenciesOfAnEnabledTransactionAreSentOneAtATime()
		{
			using (DbServices dbs = TestDb.Create(Dados))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// IDX, with its other type, is not sent at all.
				mod.SendCurrency(Moeda(dbs, "IDX"), dbs, "mestre", 1, 1);
				Assert.Empty(Envio.Enviadas(dbs));

				// With the transaction inactive even EUR is not sent, and no exception is thrown
				// here.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET ATIVO = :ATIVO", 0);
				mod.SendCurrency(Moeda(dbs, "EUR"), dbs, "mestre", 1, 1);
				Assert.Empty(Envio.Enviadas(dbs));

				dbs.QueryExec("UPDATE GEAITRANSACAO SET ATIVO = :ATIVO", 1);
				DataTable duas = dbs.QuerySelect("GMOEDA", "SELECT * FROM GMOEDA");
				var ds = new DataSet();
				ds.Tables.Add(duas);
				// Two rows in one dataset sent through EAIHost give a failed result instead of two
				// messages.
				SendResult r = EAIHost.Send(dbs, ds, DataRowState.Modified, new ParamsSimpleSend { Transaction = "CURRENCY", CodColigada = 1, CodUsuario = "mestre" }).Single();
				Assert.False(r.Success);
				Assert.Equal("Apenas um registro pode ser enviado por mensagem.", r.Message);
			}
		}

		[Fact]
		public void StatusCallsAnswerFromTheConfiguration()
		{
			using (DbServices dbs = TestDb.Create(Dados + @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO, ATIVO, MODO, COMPARTFILIAL) VALUES ('CUSTOMERVENDOR', '2.003', 0, 'Optional', 'Shared');
INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('CODEXTERNOIGUALOCFO', 'True');"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				Assert.True(mod.ExistEntityEAI20ToSendActive("CURRENCY"));
				Assert.False(mod.ExistEntityFcfoEAI20ToSendActive());
				Assert.False(mod.EntityFcfoActiveEAI20());
				ResultPropsFcfo props = mod.GetPropsFcfo();
				// With CUSTOMERVENDOR inactive and CODEXTERNOIGUALOCFO True, every code field is
				// read only and the branch field is hidden.
				Assert.True(props.ReadOnlyCodExterno && props.ReadOnlyCodLoja && props.ReadOnlyCodFilial && props.CodExternoIgualCodCfo);
				Assert.False(props.VisibleCodFilial);

				// Activating the transaction makes the external code editable again on the next
				// call.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET ATIVO = :ATIVO WHERE TRANSACAO = :TRANSACAO", 1, "CUSTOMERVENDOR");
				props = mod.GetPropsFcfo();
				Assert.True(mod.EntityFcfoActiveEAI20());
				Assert.False(props.ReadOnlyCodExterno);

				// Forced mode with Exclusive branch sharing locks the external code again and
				// makes the branch field visible and required.
				dbs.QueryExec("UPDATE GEAITRANSACAO SET MODO = :MODO, COMPARTFILIAL = :COMPARTFILIAL WHERE TRANSACAO = :TRANSACAO", "Forced", "Exclusive", "CUSTOMERVENDOR");
				props = mod.GetPropsFcfo();
				Assert.True(props.ReadOnlyCodExterno && props.VisibleCodFilial && props.RequiredCodFilial);
				Assert.Equal(Eai.FenviTix.Lib.SharingModeEnum.Exclusive, mod.GetShareModeFilial("CUSTOMERVENDOR", dbs));
			}
		}

		[Fact]
		public void TinAnswerIsKeptByTheModuleAndTheOtherChecksAskAgain()
		{
			using (DbServices dbs = TestDb.Create(Dados + "INSERT INTO GEAIPARAMETRO (NOME, VALOR) VALUES ('INTEGRACAOTINPROTHEUS', '1');"))
			using (FinEAIMod mod = Envio.Modulo(dbs))
			{
				// The first answer comes from the parameter seeded above.
				Assert.True(mod.IsIntegrationEAI2TINProtheusActive());
				dbs.QueryExec("UPDATE GEAITRANSACAO SET ATIVO = :ATIVO", 0);
				// Deactivating transactions leaves this module's answer unchanged, while a fresh
				// module sees the change.
				Assert.True(mod.IsIntegrationEAI2TINProtheusActive());
				Assert.False(mod.HasIntegracaoEAI2Ativa());
				Assert.False(Envio.Modulo(dbs).IsIntegrationEAI2TINProtheusActive());
			}
		}
	}
}
