/*
 * Checks how the bank-integration item classes compare, find and print themselves. Equality
 * follows only each class's key pair, a company plus an id or a code, and hashing does too, so a
 * HashSet finds a separate copy. Static Find and Pk build predicates for List.Find, and ToString
 * shows the key.
 */
using System.Collections.Generic;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Fin.Banco.IntegracaoBancaria;
using GARMEREL.Fin.Lib;
using Xunit;

namespace GARMEREL.Fin.Tests.Banco
{
	public class IdentidadeTests
	{
		[Fact]
		public void ItemsAreEqualByTheirKeyOnly()
		{
			// Convenio differs but the key (company 1, id 10) matches, so the two are equal.
			// Changing the company alone breaks equality, and comparing with a string gives false.
			Assert.Equal(new FinConvenioBase { CodColigada = 1, IdConvenio = 10, Convenio = "123" }, new FinConvenioBase { CodColigada = 1, IdConvenio = 10, Convenio = "999" });
			Assert.NotEqual(new FinConvenioBase { CodColigada = 1, IdConvenio = 10 }, new FinConvenioBase { CodColigada = 2, IdConvenio = 10 });
			Assert.False(new FinConvenioBase().Equals("x"));
			Assert.Equal(new FinRemCxa { CodColigada = 1, CodCxa = "001" }, new FinRemCxa { CodColigada = 1, CodCxa = "001" });
			Assert.NotEqual(new FinRemCxa { CodColigada = 1, CodCxa = "001" }, new FinRemCxa { CodColigada = 1, CodCxa = "002" });

			var bordero = new FinBordero { CodColigada = 1, IdBordero = 5 };
			Assert.True(bordero.Equals(bordero));
			Assert.Equal(new FinBordero { CodColigada = 1, IdBordero = 5, Descricao = "a" }, bordero);
			Assert.NotEqual(new FinBordero { CodColigada = 1, IdBordero = 6 }, bordero);
			// NumBloqueios is outside the key, so 2 against unset still compares equal.
			Assert.Equal(new FinRemLancamentosRemessa { CodColigada = 1, IdLan = 50 }, new FinRemLancamentosRemessa { CodColigada = 1, IdLan = 50, NumBloqueios = 2 });
			Assert.Equal(new FinRemExtratoRemessa { CodColigada = 1, IdXcx = 9 }, new FinRemExtratoRemessa { CodColigada = 1, IdXcx = 9 });
			// Both have company 1 and the number 9, but in key fields of different classes, and
			// they are not equal.
			Assert.False(new FinRemExtratoRemessa { CodColigada = 1, IdXcx = 9 }.Equals(new FinRemLancamentosRemessa { CodColigada = 1, IdLan = 9 }));

			// Contains finds a separate instance only because GetHashCode follows the same key as
			// Equals.
			var set = new HashSet<FinRemLancamentosRemessa> { new FinRemLancamentosRemessa { CodColigada = 1, IdLan = 50 } };
			Assert.Contains(new FinRemLancamentosRemessa { CodColigada = 1, IdLan = 50 }, set);
		}

		[Fact]
		public void FindPredicatesMatchTheKeyPair()
		{
			var convenios = new List<FinConvenioBase> { new FinConvenioBase { CodColigada = 1, IdConvenio = 9 }, new FinConvenioBase { CodColigada = 1, IdConvenio = 10, Convenio = "X" } };
			Assert.Equal("X", convenios.Find(FinConvenioBase.Find(1, 10)).Convenio);
			var boletos = new List<FinBoleto> { new FinBoleto { CodColigada = 2, IdBoleto = 3, Sacado = "S" } };
			Assert.Equal("S", boletos.Find(FinBoleto.Find(2, 3)).Sacado);
			// Find(1, 3) misses because the company differs, so List.Find returns null.
			Assert.Null(boletos.Find(FinBoleto.Find(1, 3)));
			var borderos = new List<FinBordero> { new FinBordero { CodColigada = 1, IdBordero = 5, Descricao = "B" } };
			Assert.Equal("B", borderos.Find(FinBordero.Find(1, 5)).Descricao);

			// Pk matches on CodColLan and IdLan. An empty result has neither set, so the same
			// predicate rejects it.
			Assert.True(FinTitulosConciliadosResult.Pk(1, 50)(new FinTitulosConciliadosResult { CodColLan = 1, IdLan = 50 }));
			Assert.False(FinTitulosConciliadosResult.Pk(1, 50)(new FinTitulosConciliadosResult()));
		}

		[Fact]
		public void DisplayTextsNameTheKey()
		{
			Assert.Equal("Coligada 1 | IdConvenio: 10 | Convênio 123", new FinConvenioBase { CodColigada = 1, IdConvenio = 10, Convenio = "123" }.ToString());
			// The texts are fixed formats, spaces included, down to the trailing one here.
			// FinRemCxa and FinRemExtratoRemessa take theirs from resource strings, so those
			// asserts format the same resource with the key.
			Assert.Equal("Coligada: 1 | IdBorderô: 5 ", new FinBordero { CodColigada = 1, IdBordero = 5 }.ToString());
			Assert.Equal(string.Format(Resources.SFinColigadaCodCxa, 1, "001"), new FinRemCxa { CodColigada = 1, CodCxa = "001" }.ToString());
			Assert.Equal(string.Format(Resources.SFinColigada0Extrato1, 1, 9), new FinRemExtratoRemessa { CodColigada = 1, IdXcx = 9 }.ToString());
			Assert.Equal("Coligada 1 | Lançamento 50", new FinRemLancamentosRemessa { CodColigada = 1, IdLan = 50 }.ToString());
			// StatusCapturaCobrancaDescription gives the enum member's display text.
			Assert.Equal("Conciliado", new FinTitulosConciliadosResult { StatusCapturaCobranca = FinStatusCapturaCobrancaEnum.Conciliado }.StatusCapturaCobrancaDescription);
		}
	}
}
