/*
 * Checks that FinLayoutDDA cuts each field of a DDA detail line out of the start and end columns
 * its properties hold. Layout builds the layout both tests use. The first test reads every field
 * of the sample line, and the second empties the optional ranges and passes a line that is too
 * short.
 */
using System;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Banco.IntegracaoBancaria;
using Xunit;

namespace GARMEREL.Fin.Tests.Banco
{
	public class FinLayoutDDATests
	{
		// A DDA detail line: register 1, segment G, bank 237, currency 9, check digit 4, due factor 9000,
		// value 0000015050, free field, issue and due dates, document, CNPJ, value, sequence,
		// optional segment with inscription type 2 and its CNPJ, and the supplier's name.
		const string Linha = "1G237949000000001505012345678901234567890123450112202615122026DOC-000042" +
			"2123456780001990000000150500000012" + "2" + "98765432000155" + "FORNECEDOR EXEMPLO LTDA";

		/// <summary>
		/// Positions are 1-based and both ends count. Register 1 to 1 gives the first character
		/// "1", bank 3 to 5 gives "237", and value 88 to 100 gives 13 digits. Column 107, between
		/// the sequence and the optional segment, has no range here.
		/// </summary>
		internal static FinLayoutDDA Layout()
		{
			return new FinLayoutDDA
			{
				DDACodRegistroDetalheIni = 1, DDACodRegistroDetalheFim = 1, DDACodSegIni = 2, DDACodSegFim = 2,
				DDABancoCedenteIni = 3, DDABancoCedenteFim = 5, DDAMoedaIni = 6, DDAMoedaFim = 6,
				DDADgCodBarrasIni = 7, DDADgCodBarrasFim = 7, DDAFatorVencIni = 8, DDAFatorVencFim = 11,
				DDAValorcodBarrasIni = 12, DDAValorcodBarrasFim = 21, DDACampoLivreIni = 22, DDACampoLivreFim = 46,
				DDADtEmissaoIni = 47, DDADtEmissaoFim = 54, DDADtVencimentoIni = 55, DDADtVencimentoFim = 62,
				DDANumDocIni = 63, DDANumDocFim = 72, DDATipoInscCedenteIni = 73, DDATipoInscCedenteFim = 73,
				DDAInscCedenteIni = 74, DDAInscCedenteFim = 87, DDAValorIni = 88, DDAValorFim = 100,
				DDANumRegDetalheIni = 101, DDANumRegDetalheFim = 106,
				DDAInscCedenteSegOpcionalIni = 108, DDAInscCedenteSegOpcionalFim = 121,
				DDANomeFornecedorIni = 122, DDANomeFornecedorFim = 144
			};
		}

		[Fact]
		public void FieldsAreCutFromTheirPositions()
		{
			FinLayoutDDA dda = Layout();
			Assert.Equal("1", dda.GetCodRegistroDetalhe(Linha));
			Assert.Equal("G", dda.GetCodSeg(Linha));
			Assert.Equal("237", dda.GetBancoCedente(Linha));
			Assert.Equal("9", dda.GetMoeda(Linha));
			Assert.Equal("4", dda.GetDgCodBarras(Linha));
			Assert.Equal("9000", dda.GetFatorVenc(Linha));
			// Numbers come back as the raw digits of the line, leading zeros kept; nothing
			// converts them.
			Assert.Equal("0000015050", dda.GetValorcodBarras(Linha));
			Assert.Equal("1234567890123456789012345", dda.GetCampoLivre(Linha));
			Assert.Equal("01122026", dda.GetDtEmissao(Linha));
			Assert.Equal("15122026", dda.GetDtVencimento(Linha));
			Assert.Equal("DOC-000042", dda.GetNumDoc(Linha));
			Assert.Equal("2", dda.GetTipoInscCedente(Linha));
			Assert.Equal("12345678000199", dda.GetInscCedente(Linha));
			Assert.Equal("0000000150500", dda.GetValor(Linha));
			Assert.Equal("000012", dda.GetNumRegDetalhe(Linha));
			// This field has no range of its own. It follows the optional segment's range, as the
			// next test shows by emptying that range.
			Assert.Equal("2", dda.GetTipoInscCedenteOpcional(Linha));
			Assert.Equal("98765432000155", dda.GetInscCedenteSegOpcional(Linha));
			Assert.Equal("FORNECEDOR EXEMPLO LTDA", dda.GetNomeFornecedor(Linha));
		}

		[Fact]
		public void OptionalFieldsAbsentFromTheLayoutGiveEmptyText()
		{
			FinLayoutDDA dda = Layout();
			// An end below its start makes the optional segment absent, and a start of 0 does the
			// same for the supplier's name, as the asserts below show.
			dda.DDAInscCedenteSegOpcionalIni = 1;
			dda.DDAInscCedenteSegOpcionalFim = 0;
			dda.DDANomeFornecedorIni = 0;
			Assert.Equal("", dda.GetTipoInscCedenteOpcional(Linha));
			Assert.Equal("", dda.GetInscCedenteSegOpcional(Linha));
			Assert.Equal("", dda.GetNomeFornecedor(Linha));
			// Required fields are not clipped: a 90-character line stops inside the value (88 to
			// 100), and the getter throws instead of returning part of it.
			Assert.Throws<ArgumentOutOfRangeException>(() => dda.GetValor(Linha.Substring(0, 90)));
		}
	}
}
