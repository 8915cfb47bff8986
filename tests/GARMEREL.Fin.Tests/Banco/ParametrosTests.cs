/*
 * Verifies that collection remittance parameters answer the cancellation interface from the first
 * row of PrimaryKeyList and from CodUsuario. Also checks that a bordero and an unlock parameter
 * keep their key data through a DataContractSerializer round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Boleto;
using Xunit;

namespace GARMEREL.Fin.Tests.Banco
{
	public class ParametrosTests
	{
		/// <summary>
		/// Writes the value into memory and rewinds to position 0, so ReadObject starts from the
		/// first byte; the result is the deserialized copy.
		/// </summary>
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
		public void SlipRemittanceParamsAnswerTheCancellationContract()
		{
			IFinCancelamentoRemessaBoleto p = new FinRemessaCobrancaParamsProc
			{
				CodUsuario = "mestre", PrimaryKeyList = new List<object[]> { new object[] { (short)3, 10 } }
			};
			Assert.Equal(3, p.GetCodColigada());
			Assert.Equal("mestre", p.GetCodUsuario());
			Assert.Equal(10, p.GetPrimaryKeyValue()[0][1]);
			// An empty key list has no first row, so asking for the company code throws instead of
			// returning a default.
			Assert.Throws<ArgumentOutOfRangeException>(() => new FinRemessaDebitoAutomaticoParamsProc { PrimaryKeyList = new List<object[]>() }.GetCodColigada());
		}

		[Fact]
		public void ItemsAndParametersCrossTheWireWithTheirKeys()
		{
			var bordero = RoundTrip(new FinBordero { CodColigada = 2, IdBordero = 8, CodCxa = "X" });
			// The expected bordero carries only CodColigada and IdBordero, so this assertion holds
			// without CodCxa taking part in the comparison.
			Assert.Equal(new FinBordero { CodColigada = 2, IdBordero = 8 }, bordero);

			var desbloqueio = RoundTrip(new FinDesbloqueioArquivoRetornoParamsProc { NomeArquivo = "RET.TXT", DesbloqueiaTodos = true });
			Assert.Equal("RET.TXT", desbloqueio.NomeArquivo);
		}
	}
}
