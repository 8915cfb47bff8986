/*
 * Covers the installment messages. UPDATECONTRACTPARCEL records readjustment requests in
 * IMBREAJUSTELAN, and UPDATECONTRACTSTATUSPARCEL sets FLAN.CNABSTATUS from RemitedBank.
 * Installments are found through their FLAN links, and an unknown one is refused with its id in
 * the error. An entry that already has a bank number cannot have its remittance status changed. In
 * shared mode each listed installment changes only its own row.
 */
using System.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib.Data;
using Xunit;

namespace GARMEREL.Fin.Tests.Receive
{
	public class ParcelaReceiveTests
	{
		/// <summary>
		/// Receivable 251 already has a bank number, making it the installment whose status may not
		/// change; each entry is linked as SE1 plus its id.
		/// </summary>
		const string Dados = @"
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('UPDATECONTRACTPARCEL', '1.000');
INSERT INTO GEAITRANSACAO (TRANSACAO, VERSAO) VALUES ('UPDATECONTRACTSTATUSPARCEL', '1.001');
INSERT INTO FLAN (CODCOLIGADA, IDLAN, PAGREC) VALUES (1, 250, 1);
INSERT INTO FLAN (CODCOLIGADA, IDLAN, PAGREC, CNABNOSSONUMERO) VALUES (1, 251, 1, '000123');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1001, 1, 'FLAN', 'CODCOLIGADA|IDLAN', '1|250', 'SE1|250');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1002, 1, 'FLAN', 'CODCOLIGADA|IDLAN', '1|251', 'SE1|251');";

		/// <summary>
		/// Process 1 is stored as FORCADO 1, and the user recorded comes from the envelope.
		/// </summary>
		static string Reajuste(string data, string processo, string parcela = "SE1|250")
		{
			return Mensagem.Envelope("UPDATECONTRACTPARCEL", "1.000", "<CompanyInternalId>01</CompanyInternalId><ListOfParcel><Parcel><InternalId>" + parcela + "</InternalId>"
				+ "<ReadjustmentDate>" + data + "</ReadjustmentDate><Process>" + processo + "</Process></Parcel></ListOfParcel>");
		}

		static string Status(string versao, string parcela, string remetido)
		{
			return Mensagem.Envelope("UPDATECONTRACTSTATUSPARCEL", versao, "<CompanyInternalId>01|0101</CompanyInternalId><ListOfParcel><Parcel><InternalId>" + parcela + "</InternalId>"
				+ "<RemitedBank>" + remetido + "</RemitedBank></Parcel></ListOfParcel>");
		}

		[Fact]
		public void InstallmentIsReadjustedAtTheGivenDateOrAtItsLastOne()
		{
			using (DbServices dbs = TestDb.Create(Mensagem.Empresa + Dados))
			{
				Assert.True(Mensagem.Receber(dbs, Reajuste("2026-12-20", "0")).Success);
				Assert.True(Mensagem.Receber(dbs, Reajuste("2026-12-01", "1")).Success);
				Assert.True(Mensagem.Receber(dbs, Reajuste("2027-01-15", "0")).Success);
				var pedidos = dbs.QuerySelect("R", "SELECT strftime('%Y-%m-%d', DATAREAJUSTE), FORCADO, CODUSUARIO FROM IMBREAJUSTELAN WHERE IDLAN = :IDLAN ORDER BY IDREAJUSTE", 250).Rows
					.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
				// no earlier one: the message's date; forced: the message's date; not forced: the last date asked for
				Assert.Equal(new[] { "2026-12-20|0|teste", "2026-12-01|1|teste", "2026-12-20|0|teste" }, pedidos);

				// SE1|999 has no link, so the request is refused naming it.
				ReceiveResult r = Mensagem.Receber(dbs, Reajuste("2026-12-01", "1", "SE1|999"));
				Assert.False(r.Success);
				Assert.Contains("SE1|999", r.Error);
			}
		}

		/// <summary>
		/// Both versions must read a not-remitted value, given as 0 in 1.000 and as false in 1.001,
		/// and store CNABSTATUS 0.
		/// </summary>
		[Theory]
		[InlineData("1.000", "0")]
		[InlineData("1.001", "false")]
		public void InstallmentWithoutBankNumberGetsItsRemittanceStatus(string versao, string remetido)
		{
			using (DbServices dbs = TestDb.Create(Mensagem.Empresa + Dados))
			{
				ReceiveResult r = Mensagem.Receber(dbs, Status(versao, "SE1|250", remetido));
				Assert.True(r.Success, r.Error);
				Assert.Equal("0", dbs.QueryValue(null, "SELECT CNABSTATUS FROM FLAN WHERE IDLAN = :IDLAN", 250));

				// Entry 251 carries CNABNOSSONUMERO, so changing its remittance status is refused.
				r = Mensagem.Receber(dbs, Status(versao, "SE1|251", remetido));
				Assert.False(r.Success);
				Assert.Equal("Não é permitido tirar ou colocar o lançamento no banco.", r.Error);
				// The value 1 is accepted by both versions and sets CNABSTATUS to 1.
				r = Mensagem.Receber(dbs, Status(versao, "SE1|250", "1"));
				Assert.True(r.Success, r.Error);
				Assert.Equal("1", dbs.QueryValue(null, "SELECT CNABSTATUS FROM FLAN WHERE IDLAN = :IDLAN", 250));
			}
		}

		[Fact]
		public void SeveralInstallmentsOfASharedMessageChangeOnlyTheirOwnStatus()
		{
			// Company 2 is added, and the bank numbers are cleared so that both installments may
			// change status.
			using (DbServices dbs = TestDb.Create(Mensagem.Empresa + Dados + "INSERT INTO GCOLIGADA (CODCOLIGADA, NOME) VALUES (2, 'Empresa 2'); UPDATE FLAN SET CNABNOSSONUMERO = NULL;"))
			{
				string parcelas = "<Parcel><InternalId>SE1|251</InternalId><RemitedBank>0</RemitedBank></Parcel><Parcel><InternalId>SE1|250</InternalId><RemitedBank>0</RemitedBank></Parcel>";
				ReceiveResult r = Mensagem.Receber(dbs, Mensagem.Envelope("UPDATECONTRACTSTATUSPARCEL", "1.000",
					"<CompanyInternalId>01|0101</CompanyInternalId><ListOfParcel>" + parcelas + "</ListOfParcel>", compartilhamento: "C"));
				Assert.True(r.Success, r.Error);
				// Exactly two rows remain, both of company 1 with status 0: shared mode C creates
				// no copies for company 2, and each installment keeps its own key and PAGREC.
				Assert.Equal("1|250|1|0,1|251|1|0", dbs.QueryValue(null, "SELECT group_concat(CODCOLIGADA || '|' || IDLAN || '|' || PAGREC || '|' || CNABSTATUS) FROM (SELECT * FROM FLAN ORDER BY CODCOLIGADA, IDLAN)"));
			}
		}
	}
}
