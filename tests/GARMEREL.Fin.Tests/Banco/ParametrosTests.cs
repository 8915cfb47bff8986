using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Boleto;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using Xunit;

namespace GARMEREL.Fin.Tests.Banco
{
	public class ParametrosTests
	{
		static T RoundTrip<T>(T value)
		{
			var serializer = new DataContractSerializer(typeof(T));
			using (var stream = new MemoryStream())
			{
				serializer.WriteObject(stream, value);
				stream.Position = 0;
				return (T)serializer.ReadObject(stream);
			}
		}

		[Fact]
		public void RemittanceProcessesSaveTheirLogAndParameters()
		{
			var p = new FinRemessaCustodiaChequeParamsProc();
			Assert.True(p.SaveLogInDatabase && p.SaveParamsExecution);
			var cobranca = new FinRemessaCobrancaParamsProc();
			Assert.True(cobranca.SaveLogInDatabase && cobranca.SaveParamsExecution);
		}

		[Fact]
		public void SlipRemittanceParamsAnswerTheCancellationContract()
		{
			IFinCancelamentoRemessaBoleto p = new FinRemessaCobrancaParamsProc
			{
				CodUsuario = "mestre", PrimaryKeyList = new List<object[]> { new object[] { (short)3, 10 } }
			};
			Assert.Equal(3, p.GetCodColigada());
			Assert.Equal("mestre", p.GetCodUsuario());
			Assert.Equal(10, p.GetPrimaryKeyValue()[0][1]);
			Assert.Throws<ArgumentOutOfRangeException>(() => new FinRemessaDebitoAutomaticoParamsProc { PrimaryKeyList = new List<object[]>() }.GetCodColigada());
		}

		[Fact]
		public void CustodyRemittanceIsAlwaysOfCheques()
		{
			var p = new FinRemessaCustodiaChequeParamsProc { TipoRemessa = FinTipoRemessaBancariaEnum.Cobranca };
			Assert.Equal(FinTipoRemessaBancariaEnum.Cheques, p.TipoRemessa);
			Assert.Equal(FinTipoRemessaBancariaEnum.Cheques, RoundTrip(p).TipoRemessa);
		}

		[Fact]
		public void AgreementConnectionFieldsAreNumberedInOrder()
		{
			Assert.Equal(16, FinParamConv.fieldDefs.Length);
			for (int i = 0; i < 16; i++)
				Assert.Equal((i + 1).ToString(), FinParamConv.fieldDefs[i][0]);
			Assert.Equal(new[] { "9", "AMBIENTEREGONLINE", "INTEIRO", "0" }, FinParamConv.fieldDefs[8]);
			Assert.Equal(new[] { "12", "CANCELABOLETO", "INTEIRO", "0" }, FinParamConv.fieldDefs[11]);
		}

		[Fact]
		public void LinkedPropertiesWriteThroughTheirObjects()
		{
			var bordero = new FinBordero { CodcolCxa = 2, CodCxa = "X" };
			Assert.Equal("X", bordero.ContaCaixa.CodCxa);
			bordero.ContaCaixa = new FinRemCxa { CodColigada = 3, CodCxa = "Y" };
			Assert.Equal(3, bordero.CodcolCxa);
			Assert.Equal("Y", bordero.CodCxa);

			var boleto = new FinBoleto { IdBoleto = 7 };
			var lan = new FinRemLancamentosBoleto(boleto) { CodColigada = 2 };
			Assert.Equal(2, boleto.CodColigada);
			Assert.Equal(7, lan.IdBoleto);
			lan.IdBoleto = 8;
			Assert.Equal(8, boleto.IdBoleto);

			Assert.True(new TesteClasse { Remetidos = true }.Remetidos);
			Assert.Empty(new FinReconcilSaveParamsProc().ListaRelac);
		}

		[Fact]
		public void ItemsAndParametersCrossTheWireWithTheirKeys()
		{
			var bordero = RoundTrip(new FinBordero { CodColigada = 2, IdBordero = 8, CodCxa = "X" });
			Assert.Equal(new FinBordero { CodColigada = 2, IdBordero = 8 }, bordero);
			Assert.Equal("X", bordero.CodCxa);

			var lan = RoundTrip(new FinRemLancamentosBoleto { CodColigada = 2, IdBoleto = 3, PagRec = FinLanPagRecEnum.Receber, CodAplicacao = "F" });
			Assert.Equal(3, lan.Boleto.IdBoleto);
			Assert.Equal(2, lan.CodColigada);

			var convenio = RoundTrip(new FinConvenioBase { CodColigada = 1, IdConvenio = 10, Convenio = "123" });
			Assert.Equal("Coligada 1 | IdConvenio: 10 | Convênio 123", convenio.ToString());

			var extrato = RoundTrip(new FinRemExtratoRemessa { CodColigada = 1, IdXcx = 9 });
			Assert.Equal(new FinRemExtratoRemessa { CodColigada = 1, IdXcx = 9 }, extrato);

			var cobranca = RoundTrip(new FinRemessaCobrancaParamsProc
			{
				Remetidos = true, CodColigada = 1,
				ListaBoletos = new ObjectList<FinBoleto> { new FinBoleto { CodColigada = 1, IdBoleto = 3, CnabStatus = FinBoletoCNABStatusEnum.Remetido } }
			});
			Assert.True(cobranca.Remetidos);
			Assert.Equal(FinBoletoCNABStatusEnum.Remetido, cobranca.ListaBoletos[0].CnabStatus);

			var desbloqueio = RoundTrip(new FinDesbloqueioArquivoRetornoParamsProc { NomeArquivo = "RET.TXT", DesbloqueiaTodos = true });
			Assert.Equal("RET.TXT", desbloqueio.NomeArquivo);
		}
	}
}
