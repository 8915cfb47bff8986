using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using Xunit;

namespace GARMEREL.Fin.Tests.Banco
{
	public class FinValidaBoletoRemessaCobrancaTests
	{
		internal static FinBoleto Boleto()
		{
			FinBoleto boleto = new FinBoleto
			{
				IdBoleto = 3, Tipo = FinTipoBoletoEnum.Cobranca, CodColSacado = 1, Sacado = "C001", NossoNumero = "123",
				Convenio = new FinConvenioBase { TipoNossoNumero = FinLanModoGeracaoNossoNumeroEnum.BasedOnTheReference },
				CnabStatus = FinBoletoCNABStatusEnum.Remetido
			};
			boleto.ListaLancamentos.Add(new FinRemLancamentosBoleto(boleto) { CodColCFO = 1, CodCFO = "C001 " });
			return boleto;
		}

		[Fact]
		public void RemittedSlipIsRefusedUnlessTheScreenAsksForRemittedOnes()
		{
			FinBoleto boleto = Boleto();
			var refused = Assert.Throws<RMSValidateException>(() => boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc())));
			Assert.Equal(string.Format(Resources.SFinBoletoEstaComStatusRemetido, 3) + System.Environment.NewLine, refused.Message);

			Assert.True(boleto.Validar(new FinValidaBoletoRemessaCobranca(new FinRemessaCobrancaParamsProc { Remetidos = true })));
			Assert.True(boleto.Validar(new FinValidaBoletoRemessaCobranca()));
		}
	}
}
