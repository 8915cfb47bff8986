using System;
using System.IO;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Banco.IntegracaoBancaria;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;

namespace GARMEREL.Fin.Example
{
	/// <summary>
	/// Plays the ERP's part: creates the module's classes and sets them going.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string command = args.Length > 0 ? args[0] : "";
			switch (command)
			{
				case "init":
					return Init(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", "seed.sql"));
				case "receive":
					if (args.Length < 2)
						goto default;
					return Receive(args[1]);
				case "banco":
					return Banco(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", "dda.txt"));
				default:
					Console.WriteLine("usage: GARMEREL.Fin.Example.exe init [SEED_FILE] | receive FILE | banco [DDA_FILE]");
					Console.WriteLine("The database is the file named by GARMEREL_DB, or garmerel.db in the working folder.");
					return 1;
			}
		}

		/// <summary>Creates the database: the ERP tables, the integration host's tables, then the seed rows.</summary>
		static int Init(string seedFile)
		{
			string path = Path.GetFullPath(DbServices.DefaultPath);
			if (File.Exists(path))
				File.Delete(path);
			using (var dbs = new DbServices(path))
			{
				dbs.ExecuteScript(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql")));
				dbs.ExecuteScript(EAIHost.Schema);
				dbs.ExecuteScript(File.ReadAllText(seedFile));
				foreach (string table in new[] { "GCOLIGADA", "GBANCO", "GAGENCIA", "FCONTA", "FCXA", "FCONVENIO", "FCFO", "GMOEDA", "FLAN", "FLANRATCCU", "FBOLETO", "GEAITRANSACAO", "GEAIPARAMETRO" })
					Console.WriteLine("{0,-14} {1} linha(s)", table, dbs.QueryValue(0, "SELECT COUNT(*) FROM " + table));
			}
			Console.WriteLine("Banco de dados criado: {0}", path);
			return 0;
		}

		/// <summary>Hands a message file to the integration host and prints what the adapter did.</summary>
		static int Receive(string file)
		{
			typeof(FinEAIMod).Assembly.GetTypes();
			using (var dbs = new DbServices(Path.GetFullPath(DbServices.DefaultPath)))
			{
				RMSBroker.DefaultDbServices = () => dbs;
				ReceiveResult result = EAIHost.Receive(dbs, File.ReadAllText(file));
				Console.WriteLine("Mensagem: {0} {1}", result.Transaction, result.Version);
				if (result.Adapter != null)
					Console.WriteLine("Adaptador: {0}", result.Adapter);
				foreach (var saved in result.SavedRows)
					Console.WriteLine("Gravado: {0,-12} {1} linha(s)", saved.Key, saved.Value);
				foreach (EAIMsgDeParaItem link in result.LinksWritten)
					Console.WriteLine("De/para gravado: {0} [{1}] {2} <- {3}", link.TabelaRM, link.CamposRm, link.ValorRM, link.ValorExterno);
				foreach (EAIMsgDeParaItem link in result.LinksRemoved)
					Console.WriteLine("De/para removido: {0} {1}", link.TabelaRM, link.ValorExterno);
				foreach (string line in result.Log)
					Console.WriteLine("Log: {0}", line);
				if (!result.Success)
					Console.WriteLine("Mensagem rejeitada: {0}", result.Error);
				return result.Success ? 0 : 2;
			}
		}

		/// <summary>Validates two slips for a collection remittance and cuts the fields of a DDA line.</summary>
		static int Banco(string ddaFile)
		{
			var filtro = new FinRemessaCobrancaParamsProc { NaoRemetidos = true };
			foreach (FinBoleto boleto in new[] { Boleto(1, "C0001", "000123"), Boleto(2, "C0002", "") })
			{
				var validador = new FinValidaBoletoRemessaCobranca(filtro) { ObjValidacao = boleto };
				bool ok = validador.IsValid;
				Console.WriteLine("Boleto {0}: {1}", boleto.IdBoleto, ok ? "válido para a remessa de cobrança" : "recusado");
				if (!ok)
					Console.Write(validador.MsgError);
			}

			var layout = new FinLayoutDDA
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
			string linha = File.ReadAllLines(ddaFile)[0];
			Console.WriteLine("Linha DDA: {0}", linha);
			Console.WriteLine("  Registro detalhe:        {0}", layout.GetCodRegistroDetalhe(linha));
			Console.WriteLine("  Segmento:                {0}", layout.GetCodSeg(linha));
			Console.WriteLine("  Banco cedente:           {0}", layout.GetBancoCedente(linha));
			Console.WriteLine("  Moeda:                   {0}", layout.GetMoeda(linha));
			Console.WriteLine("  Dígito código de barras: {0}", layout.GetDgCodBarras(linha));
			Console.WriteLine("  Fator de vencimento:     {0}", layout.GetFatorVenc(linha));
			Console.WriteLine("  Valor código de barras:  {0}", layout.GetValorcodBarras(linha));
			Console.WriteLine("  Campo livre:             {0}", layout.GetCampoLivre(linha));
			Console.WriteLine("  Data de emissão:         {0}", layout.GetDtEmissao(linha));
			Console.WriteLine("  Data de vencimento:      {0}", layout.GetDtVencimento(linha));
			Console.WriteLine("  Número do documento:     {0}", layout.GetNumDoc(linha));
			Console.WriteLine("  Tipo inscrição cedente:  {0}", layout.GetTipoInscCedente(linha));
			Console.WriteLine("  Inscrição cedente:       {0}", layout.GetInscCedente(linha));
			Console.WriteLine("  Valor:                   {0}", layout.GetValor(linha));
			Console.WriteLine("  Nº registro detalhe:     {0}", layout.GetNumRegDetalhe(linha));
			Console.WriteLine("  Tipo inscrição opcional: {0}", layout.GetTipoInscCedenteOpcional(linha));
			Console.WriteLine("  Inscrição opcional:      {0}", layout.GetInscCedenteSegOpcional(linha));
			Console.WriteLine("  Nome do fornecedor:      {0}", layout.GetNomeFornecedor(linha));
			return 0;
		}

		static FinBoleto Boleto(int id, string sacado, string nossoNumero)
		{
			var boleto = new FinBoleto
			{
				CodColigada = 1, IdBoleto = id, Tipo = FinTipoBoletoEnum.Cobranca, CodColSacado = 1, Sacado = sacado,
				NossoNumero = nossoNumero, CnabStatus = FinBoletoCNABStatusEnum.NaoRemetido,
				Convenio = new FinConvenioBase { CodColigada = 1, IdConvenio = 1, TipoNossoNumero = FinLanModoGeracaoNossoNumeroEnum.BasedOnTheReference }
			};
			boleto.ListaLancamentos.Add(new FinRemLancamentosBoleto(boleto) { CodColCFO = 1, CodCFO = "C0001" });
			return boleto;
		}
	}
}
