/*
 * A command-line program that plays the ERP. It builds a local database, hands incoming messages
 * to the integration host, triggers the finance module's outgoing sends, and tries out slip
 * validation and DDA line cutting. Main picks the command from the first argument, and each
 * command opens its own DbServices on the file that DbServices.DefaultPath names. Send takes
 * snapshots of the highest message id and of the de/para links before the call, so it prints only
 * what the send produced. Exit codes are 0 on success, 1 on bad usage and 2 on rejection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Banco.IntegracaoBancaria;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Fin.FenviTix.Adapter.Send.Acordo;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.Example
{
	/// <summary>
	/// Plays the ERP's part: creates the module's classes and sets them going.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			// With no argument the command is empty and falls to the usage text.
			string command = args.Length > 0 ? args[0] : "";
			switch (command)
			{
				case "init":
					// Without a seed file, init uses samples/seed.sql beside the executable, not
					// in the working folder.
					return Init(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", "seed.sql"));
				case "receive":
					// receive and send need a second argument; without it they jump to the usage
					// text and return 1.
					if (args.Length < 2)
						goto default;
					return Receive(args[1]);
				case "send":
					if (args.Length < 2)
						goto default;
					return Send(args[1], args.Skip(2).ToArray());
				case "banco":
					// Without a file, banco reads samples/dda.txt beside the executable.
					return Banco(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", "dda.txt"));
				default:
					Console.WriteLine("usage: GARMEREL.Fin.Example.exe init [SEED_FILE] | receive FILE | send WHAT KEYS... | banco [DDA_FILE]");
					Console.WriteLine("  send status | send currency SIMBOLO [delete] | send customervendor CODCOLIGADA CODCFO [new|delete]");
					Console.WriteLine("  send simulation TRANSACTION | send deparaclifor CODCOLCFO CODCFO VALOREXTERNO PAGREC");
					Console.WriteLine("  send payable|receivable CODCOLIGADA IDLAN [replace] [delete] | send financing CODCOLIGADA IDLAN...");
					Console.WriteLine("  send financingtrading CODCOLIGADA IDACORDO [delete] | send complementaryvalues CODCOLIGADA");
					Console.WriteLine("  send statusparcel CODCOLIGADA IDBOLETO [remeter] | send settlements CODCOLIGADA IDLAN IDBAIXA [IDLAN IDBAIXA...]");
					Console.WriteLine("The database is the file named by GARMEREL_DB, or garmerel.db in the working folder.");
					return 1;
			}
		}

		/// <summary>Creates the database: the ERP tables, the integration host's tables, then the seed rows.</summary>
		static int Init(string seedFile)
		{
			// A relative DefaultPath is resolved against the working folder. Any existing file is
			// deleted first, so init starts from an empty database.
			string path = Path.GetFullPath(DbServices.DefaultPath);
			if (File.Exists(path))
				File.Delete(path);
			using (var dbs = new DbServices(path))
			{
				// The order matters: the ERP schema and the host's schema create the tables before
				// the seed script fills them.
				dbs.ExecuteScript(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql")));
				dbs.ExecuteScript(EAIHost.Schema);
				dbs.ExecuteScript(File.ReadAllText(seedFile));
				// Row counts of the main tables are read back as a check of what the seed loaded.
				foreach (string table in new[] { "GCOLIGADA", "GBANCO", "GAGENCIA", "FCONTA", "FCXA", "FCONVENIO", "FCFO", "GMOEDA", "FLAN", "FLANRATCCU", "FBOLETO", "GEAITRANSACAO", "GEAIPARAMETRO" })
					Console.WriteLine("{0,-14} {1} linha(s)", table, dbs.QueryValue(0, "SELECT COUNT(*) FROM " + table));
			}
			Console.WriteLine("Banco de dados criado: {0}", path);
			return 0;
		}

		/// <summary>Hands a message file to the integration host and prints what the adapter did.</summary>
		static int Receive(string file)
		{
			// Touching the module assembly's types loads it before the host runs; the returned
			// array is discarded.
			typeof(FinEAIMod).Assembly.GetTypes();
			using (var dbs = new DbServices(Path.GetFullPath(DbServices.DefaultPath)))
			{
				// From here, calls to RMSBroker.DefaultDbServices(), such as those of the
				// parameter readers, get this same connection while the using block is open.
				RMSBroker.DefaultDbServices = () => dbs;
				ReceiveResult result = EAIHost.Receive(dbs, File.ReadAllText(file));
				Console.WriteLine("Mensagem: {0} {1}", result.Transaction, result.Version);
				// The adapter is printed only when the result names one.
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
				// A rejected message returns 2, but only after its saved rows, links and log have
				// been printed.
				return result.Success ? 0 : 2;
			}
		}

		/// <summary>Reads the named rows and calls FinEAIMod, as the ERP does, then prints the message sent and the links.</summary>
		static int Send(string what, string[] keys)
		{
			typeof(FinEAIMod).Assembly.GetTypes();
			using (var dbs = new DbServices(Path.GetFullPath(DbServices.DefaultPath)))
			using (FinEAIMod mod = RMSModule.CreateModule<FinEAIMod>(dbs))
			{
				RMSBroker.DefaultDbServices = () => dbs;
				const string usuario = "mestre";
				// status only reads flags and returns before the snapshots are taken, so it prints
				// no messages or links.
				if (what == "status")
				{
					Console.WriteLine("ExistEntityEAI20ToSendActive(CURRENCY): {0}", mod.ExistEntityEAI20ToSendActive("CURRENCY"));
					Console.WriteLine("ExistEntityFcfoEAI20ToSendActive: {0}", mod.ExistEntityFcfoEAI20ToSendActive());
					Console.WriteLine("EntityFcfoActiveEAI20: {0}", mod.EntityFcfoActiveEAI20());
					ResultPropsFcfo props = mod.GetPropsFcfo();
					Console.WriteLine("GetPropsFcfo: ReadOnlyCodExterno={0} ReadOnlyCodLoja={1} ReadOnlyCodFilial={2} VisibleCodFilial={3} RequiredCodFilial={4} CodExternoIgualCodCfo={5}",
						props.ReadOnlyCodExterno, props.ReadOnlyCodLoja, props.ReadOnlyCodFilial, props.VisibleCodFilial, props.RequiredCodFilial, props.CodExternoIgualCodCfo);
					Console.WriteLine("GetShareModeFilial(CUSTOMERVENDOR): {0}", mod.GetShareModeFilial("CUSTOMERVENDOR", dbs));
					Console.WriteLine("GetParameter(MOEDAPADRAO): {0}", mod.GetParameter(dbs, "MOEDAPADRAO", 0));
					Console.WriteLine("IsIntegrationEAI2TINProtheusActive: {0}", mod.IsIntegrationEAI2TINProtheusActive());
					Console.WriteLine("HasIntegracaoSIGAMNTxRMEAI2Ativa: {0}", mod.HasIntegracaoSIGAMNTxRMEAI2Ativa());
					Console.WriteLine("HasIntegracaoEAI2Ativa: {0}", mod.HasIntegracaoEAI2Ativa());
					Console.WriteLine("IsIntegracaoEduBackOfficeProtheusEAI2Ativa: {0}", mod.IsIntegracaoEduBackOfficeProtheusEAI2Ativa());
					return 0;
				}
				// A snapshot of every de/para link as text, to compare with a second snapshot
				// after the send.
				var before = Links(dbs);
				// This is the highest message id before sending, and the outbox query later prints
				// only rows with a larger id. With 7 here, new messages 8 and 9 are printed in id
				// order.
				int sent = RMSConvert.ToInt32(dbs.QueryValue(0, "SELECT MAX(IDMENSAGEM) FROM GEAIMENSAGEM"));
				try
				{
					switch (what)
					{
						case "currency":
							// An unknown symbol leaves the table empty, so Rows[0] throws and the
							// catch below reports it and returns 2.
							DataTable moeda = dbs.QuerySelect("GMOEDA", "SELECT * FROM GMOEDA WHERE SIMBOLO = :SIMBOLO", keys[0]);
							// With delete, the loaded row is marked for deletion, and SendCurrency
							// receives that marked row.
							if (keys.Contains("delete"))
								moeda.Rows[0].Delete();
							mod.SendCurrency(moeda.Rows[0], dbs, usuario, 1, 1);
							break;
						case "customervendor":
							DataSet clifor = new DataSet();
							dbs.QueryFill(clifor, "FCFO", "SELECT * FROM FCFO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO", int.Parse(keys[0]), keys[1]);
							dbs.QueryFill(clifor, "FCFOCONTATO", "SELECT * FROM FCFOCONTATO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO", int.Parse(keys[0]), keys[1]);
							// FDADOSPGTO holds its company in CODCOLCFO, so its relation below
							// pairs CODCOLCFO with FCFO's CODCOLIGADA.
							dbs.QueryFill(clifor, "FDADOSPGTO", "SELECT * FROM FDADOSPGTO WHERE CODCOLCFO = :CODCOLIGADA AND CODCFO = :CODCFO", int.Parse(keys[0]), keys[1]);
							DataTable fcfo = clifor.Tables["FCFO"];
							// The relations make the contact and payment rows children of the FCFO
							// row, reachable through GetChildRows.
							clifor.Relations.Add(new[] { fcfo.Columns["CODCOLIGADA"], fcfo.Columns["CODCFO"] }, new[] { clifor.Tables["FCFOCONTATO"].Columns["CODCOLIGADA"], clifor.Tables["FCFOCONTATO"].Columns["CODCFO"] });
							clifor.Relations.Add(new[] { fcfo.Columns["CODCOLIGADA"], fcfo.Columns["CODCFO"] }, new[] { clifor.Tables["FDADOSPGTO"].Columns["CODCOLCFO"], clifor.Tables["FDADOSPGTO"].Columns["CODCFO"] });
							// SetAdded gives the loaded row the Added state, as for a customer
							// just created. DataRow.SetAdded accepts only a row in the Unchanged
							// state.
							if (keys.Contains("new"))
								fcfo.Rows[0].SetAdded();
							if (keys.Contains("delete"))
								fcfo.Rows[0].Delete();
							mod.SendCostumerVendor(clifor, dbs, usuario, int.Parse(keys[0]));
							if (keys.Contains("new"))
							{
								// the ERP keeps the external code the trigger took from the receipt
								Console.WriteLine("CODEXTERNO: {0}", fcfo.Rows[0]["CODEXTERNO"]);
								dbs.QueryExec("UPDATE FCFO SET CODEXTERNO = :CODEXTERNO WHERE CODCOLIGADA = :CODCOLIGADA AND CODCFO = :CODCFO", fcfo.Rows[0]["CODEXTERNO"], int.Parse(keys[0]), keys[1]);
							}
							break;
						case "simulation":
							// Simulate returns null when the adapter of the configured version has
							// no simulation. That case prints a note and still reaches the outbox
							// printing.
							EaiSimulationsResult simulation = EAIHost.Simulate(dbs, keys[0], usuario);
							if (simulation == null)
							{
								Console.WriteLine("{0}: o adaptador da versão configurada não tem simulação.", keys[0]);
								break;
							}
							Console.WriteLine("{0}: {1} [{2}] {3} linha(s): {4}", keys[0], simulation.StatusSimulations, simulation.TableNameRM, simulation.RowsAffected,
								string.Join(", ", simulation.ValuesRM ?? new List<string>()));
							break;
						case "deparaclifor":
							// Company 1 and branch 1 are fixed. The keys give the customer's
							// company, its code, the external value and PAGREC, which must parse
							// as a short.
							mod.SendDeParaCliFor(new SendDeParaCliForParms
							{
								Transaction = "CUSTOMERVENDOR", CodColigada = 1, CodFilial = 1, CodColCfo = int.Parse(keys[0]), CodCfo = keys[1],
								ValorExterno = keys[2], PagRec = short.Parse(keys[3]), CodUsuario = usuario
							});
							break;
						case "payable":
						case "receivable":
							DataRow lancamento = Lancamento(dbs, mod, int.Parse(keys[0]), int.Parse(keys[1]));
							// With delete the entry goes as Deleted, otherwise as Modified. The
							// row keeps the state it was loaded with, and the chosen state travels
							// as a separate argument.
							DataRowState estado = keys.Contains("delete") ? DataRowState.Deleted : DataRowState.Modified;
							// One of four sends is picked by kind and replace. For example,
							// "receivable 1 42 replace" calls SendAccountReceivableDocumentReplace
							// for entry 42 of company 1, and adding delete would pass Deleted.
							if (what == "payable" && keys.Contains("replace"))
								mod.SendAccountPayableDocumentReplace(lancamento, estado, usuario, "", dbs);
							else if (what == "payable")
								mod.SendAccountPayableDocument(lancamento, estado, usuario, "", dbs);
							else if (keys.Contains("replace"))
								mod.SendAccountReceivableDocumentReplace(lancamento, estado, usuario, "", dbs);
							else
								mod.SendAccountReceivableDocument(lancamento, estado, usuario, "", dbs);
							break;
						case "financing":
							// the plan's entries with their splits, related by the key as the ERP's data server relates them
							DataSet plano = new DataSet();
							// keys[0] is the company and every later key is an entry id. Each
							// entry's rows are filled into the same two tables.
							foreach (string idLan in keys.Skip(1))
							{
								dbs.QueryFill(plano, "FLAN", "SELECT * FROM FLAN WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", int.Parse(keys[0]), int.Parse(idLan));
								dbs.QueryFill(plano, "FLANRATCCU", "SELECT * FROM FLANRATCCU WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", int.Parse(keys[0]), int.Parse(idLan));
							}
							// The relation is added once all entries are loaded. With the default
							// constraints it needs each company and entry pair in FLAN to be
							// unique.
							plano.Relations.Add(new[] { plano.Tables["FLAN"].Columns["CODCOLIGADA"], plano.Tables["FLAN"].Columns["IDLAN"] },
								new[] { plano.Tables["FLANRATCCU"].Columns["CODCOLIGADA"], plano.Tables["FLANRATCCU"].Columns["IDLAN"] });
							mod.SendFinancing(plano, DataRowState.Modified, usuario, "", dbs);
							break;
						case "financingtrading":
							// the agreement first, then the lists of the receivables it settles and creates
							DataSet acordo = new DataSet();
							// All six tables are read by company and agreement id, FACORDO first,
							// and no relations are added between them.
							foreach (string table in new[] { "FACORDO", "TITULOSBAIXADOS", "VALORESBX", "TITULOSACORDO", "RATEIOCCUSTO", "VALORESCRIADOS" })
								dbs.QueryFill(acordo, table, "SELECT * FROM " + table + " WHERE CODCOLIGADA = :CODCOLIGADA AND IDACORDO = :IDACORDO", int.Parse(keys[0]), int.Parse(keys[1]));
							if (keys.Contains("delete"))
								acordo.Tables["FACORDO"].Rows[0].Delete();
							// This send goes through FinancingTradingTrigger, created as its own
							// module on the same connection and disposed after the call.
							using (FinancingTradingTrigger trigger = RMSModule.CreateModule<FinancingTradingTrigger>(dbs))
								trigger.SendFinancingTrading(acordo, keys.Contains("delete") ? DataRowState.Deleted : DataRowState.Modified, usuario, "", dbs);
							break;
						case "complementaryvalues":
							DataSet definicoes = new DataSet();
							dbs.QueryFill(definicoes, "FLANINTEGRACAODEF", "SELECT * FROM FLANINTEGRACAODEF WHERE CODCOLIGADA = :CODCOLIGADA", int.Parse(keys[0]));
							mod.SendListOfComplementaryValue(definicoes, DataRowState.Modified, usuario, "", dbs);
							break;
						case "statusparcel":
							// With remeter the last argument is true; without it, false.
							mod.SendUpdateContractStatusParcel(dbs, usuario, int.Parse(keys[0]), int.Parse(keys[1]), keys.Contains("remeter"));
							break;
						case "settlements":
							// the cancelled settlements in FinEAIMod's layout, with the settlements' cost-centre splits
							DataSet cancelamento = mod.RetornarEstruturaDataSetCancelamentoBaixa();
							// keys[0] is the company, followed by IDLAN and IDBAIXA pairs. The
							// loop stops when no full pair is left, so for keys 1 10 2 11 it sends
							// settlement 2 of entry 10 and drops the trailing 11.
							for (int i = 1; i + 1 < keys.Length; i += 2)
							{
								// The join to FLAN adds the entry's CODFILIAL for the header. A
								// settlement that does not exist leaves no row, so Rows[0] throws
								// into the catch.
								DataRow baixa = dbs.QuerySelect("FLANBAIXA", "SELECT FLANBAIXA.*, FLAN.CODFILIAL FROM FLANBAIXA JOIN FLAN ON FLAN.CODCOLIGADA = FLANBAIXA.CODCOLIGADA AND FLAN.IDLAN = FLANBAIXA.IDLAN WHERE FLANBAIXA.CODCOLIGADA = :CODCOLIGADA AND FLANBAIXA.IDLAN = :IDLAN AND FLANBAIXA.IDBAIXA = :IDBAIXA",
									int.Parse(keys[0]), int.Parse(keys[i]), int.Parse(keys[i + 1])).Rows[0];
								// Only the first settlement fills HEADER, with its company and
								// branch.
								if (cancelamento.Tables["HEADER"].Rows.Count == 0)
									cancelamento.Tables["HEADER"].Rows.Add(baixa["CODCOLIGADA"], baixa["CODFILIAL"]);
								// The values are positional and must follow the column order of
								// the BAIXA table that RetornarEstruturaDataSetCancelamentoBaixa
								// builds. The cancellation date goes in as yyyy-MM-dd text.
								cancelamento.Tables["BAIXA"].Rows.Add(baixa["CODCOLIGADA"], baixa["IDLAN"], baixa["IDBAIXA"], string.Format("{0:yyyy-MM-dd}", baixa["DATACANCELAMENTO"]),
									baixa["CODMOEDA"], baixa["CODCOLCXA"], baixa["CODCXA"]);
								// Each pair's cost-centre splits are added to FLANBAIXARATCCU in
								// the same data set.
								dbs.QueryFill(cancelamento, "FLANBAIXARATCCU", "SELECT * FROM FLANBAIXARATCCU WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN AND IDBAIXA = :IDBAIXA",
									int.Parse(keys[0]), int.Parse(keys[i]), int.Parse(keys[i + 1]));
							}
							mod.SendListOfAccountReceivableSettlementsDischarge(cancelamento, DataRowState.Modified, usuario, "", dbs);
							break;
						default:
							Console.WriteLine("send: unknown WHAT '{0}'", what);
							return 1;
					}
				}
				catch (Exception e)
				{
					// A failed send prints the exception message and returns 2 without listing
					// messages or links.
					Console.WriteLine("Envio recusado: {0}", e.Message);
					return 2;
				}
				using (DataTable outbox = dbs.QuerySelect("GEAIMENSAGEM", "SELECT MENSAGEM, LOG FROM GEAIMENSAGEM WHERE IDMENSAGEM > :ID ORDER BY IDMENSAGEM", sent))
					foreach (DataRow row in outbox.Rows)
					{
						Console.WriteLine(row["MENSAGEM"]);
						// LOG is one text; it is split on the platform newline, empty lines are
						// dropped, and each part is printed.
						foreach (string line in RMSConvert.ToString(row["LOG"]).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
							Console.WriteLine("Log: {0}", line);
					}
				var after = Links(dbs);
				// These are set differences of the two snapshots: text only in the later one was
				// written, and text only in the earlier one was removed. A link changed in any
				// column shows up as both.
				foreach (string link in after.Except(before))
					Console.WriteLine("De/para gravado: {0}", link);
				foreach (string link in before.Except(after))
					Console.WriteLine("De/para removido: {0}", link);
				return 0;
			}
		}

		/// <summary>An entry with its splits, accounting, educational data, replaced entries and complementary values, in FinEAIMod's layout.</summary>
		static DataRow Lancamento(IDbServices dbs, FinEAIMod mod, int codColigada, int idLan)
		{
			// GetDataSetLancto supplies the empty tables, and each is then filled for the one
			// entry.
			DataSet lancto = mod.GetDataSetLancto();
			foreach (DataTable table in lancto.Tables)
				dbs.QueryFill(lancto, table.TableName, table.TableName == "FLANINTEGRACAO"
					? AccountDocumentTriggerBase.SqlValoresComplementares + "FLANINTEGRACAO.CODCOLIGADA = :CODCOLIGADA AND FLANINTEGRACAO.IDLAN = :IDLAN"
					: "SELECT * FROM " + table.TableName + " WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", codColigada, idLan);
			// The entry row is returned, and the rows of the other tables stay with it in its data
			// set. If no entry has that key, FLAN is empty and this line throws.
			return lancto.Tables["FLAN"].Rows[0];
		}

		static List<string> Links(IDbServices dbs)
		{
			// Each link becomes "TABELARM [CAMPOSRM] VALORRM <- VALOREXTERNO", the form that Send
			// prints and compares.
			using (DataTable t = dbs.QuerySelect("GEAIDEPARA", "SELECT TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO FROM GEAIDEPARA"))
				return t.Rows.Cast<DataRow>().Select(r => string.Format("{0} [{1}] {2} <- {3}", r[0], r[1], r[2], r[3])).ToList();
		}

		/// <summary>Validates two slips for a collection remittance and cuts the fields of a DDA line.</summary>
		static int Banco(string ddaFile)
		{
			// The filter asks for slips not yet remitted, and both sample slips are built with
			// NaoRemetido.
			var filtro = new FinRemessaCobrancaParamsProc { NaoRemetidos = true };
			// The two slips differ in id, payer and nosso número; the second has an empty nosso
			// número.
			foreach (FinBoleto boleto in new[] { Boleto(1, "C0001", "000123"), Boleto(2, "C0002", "") })
			{
				// ObjValidacao is set in the initializer and IsValid is read directly. MsgError is
				// printed only for a refused slip.
				var validador = new FinValidaBoletoRemessaCobranca(filtro) { ObjValidacao = boleto };
				bool ok = validador.IsValid;
				Console.WriteLine("Boleto {0}: {1}", boleto.IdBoleto, ok ? "válido para a remessa de cobrança" : "recusado");
				if (!ok)
					Console.Write(validador.MsgError);
			}

			// The field positions run one after another from 1 to 144, each starting one past the
			// previous field's end; only 107 is left out of every range.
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
			// Every sample slip belongs to company 1, is a collection slip not yet remitted, and
			// uses agreement 1, whose nosso número comes from the slip reference.
			var boleto = new FinBoleto
			{
				CodColigada = 1, IdBoleto = id, Tipo = FinTipoBoletoEnum.Cobranca, CodColSacado = 1, Sacado = sacado,
				NossoNumero = nossoNumero, CnabStatus = FinBoletoCNABStatusEnum.NaoRemetido,
				Convenio = new FinConvenioBase { CodColigada = 1, IdConvenio = 1, TipoNossoNumero = FinLanModoGeracaoNossoNumeroEnum.BasedOnTheReference }
			};
			// Each slip gets one entry for customer 1/C0001, so on the second slip the entry's
			// customer differs from its Sacado, C0002.
			boleto.ListaLancamentos.Add(new FinRemLancamentosBoleto(boleto) { CodColCFO = 1, CodCFO = "C0001" });
			return boleto;
		}
	}
}
