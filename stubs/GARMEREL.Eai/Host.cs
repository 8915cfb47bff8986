// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): its configuration and id-link tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;

namespace GARMEREL.Eai.FenviTix.Adapter
{
	/// <summary>
	/// The host's own tables: GEAITRANSACAO (which transactions are enabled, in which mode, version and
	/// sharing), GEAIPARAMETRO (parameters) and GEAIDEPARA (the links between ERP keys and external ids).
	/// </summary>
	public static partial class EAIHost
	{
		public const string Schema = @"
CREATE TABLE IF NOT EXISTS GEAITRANSACAO (TRANSACAO TEXT NOT NULL PRIMARY KEY, VERSAO TEXT NOT NULL, ATIVO INTEGER NOT NULL DEFAULT 1,
  MODO TEXT, COMPARTCOLIGADA TEXT, COMPARTFILIAL TEXT, COLIGADANOPROTHEUS TEXT, IDAPP INTEGER NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS GEAIPARAMETRO (NOME TEXT NOT NULL, CODCOLIGADA INTEGER NOT NULL DEFAULT 0, VALOR TEXT, TIPO TEXT NOT NULL DEFAULT 'TEXTO',
  PRIMARY KEY (NOME, CODCOLIGADA));
CREATE TABLE IF NOT EXISTS GEAIDEPARA (ID INTEGER NOT NULL PRIMARY KEY, IDAPP INTEGER NOT NULL, TRANSACAO TEXT, TABELARM TEXT NOT NULL,
  CAMPOSRM TEXT, VALORRM TEXT NOT NULL, VALOREXTERNO TEXT NOT NULL, GLOBALID TEXT,
  RECCREATEDBY TEXT, RECCREATEDON DATETIME, RECMODIFIEDBY TEXT, RECMODIFIEDON DATETIME);
CREATE TABLE IF NOT EXISTS GEAIMENSAGEM (IDMENSAGEM INTEGER PRIMARY KEY AUTOINCREMENT, TRANSACAO TEXT, VERSAO TEXT, EVENTO TEXT, DATA TEXT, MENSAGEM TEXT, LOG TEXT);";

		internal static DataRow Transaction(IDbServices dbs, string transaction)
		{
			using (DataTable t = dbs.QuerySelect("GEAITRANSACAO", "SELECT * FROM GEAITRANSACAO WHERE TRANSACAO = :TRANSACAO", transaction.ToUpperInvariant()))
				return t.Rows.Count > 0 ? t.Rows[0] : null;
		}

		/// <summary>The configuration of a transaction that is configured and active; null otherwise.</summary>
		internal static DataRow ActiveTransaction(IDbServices dbs, string transaction)
		{
			DataRow row = Transaction(dbs, transaction);
			return row != null && RMSConvert.ToBoolean(row["ATIVO"]) ? row : null;
		}

		public static bool IsEnabled(IDbServices dbs, string transaction)
		{
			return ActiveTransaction(dbs, transaction) != null;
		}

		/// <summary>The mode a transaction is enabled in; null when it is not configured.</summary>
		public static EnabledModeEnum? GetEnabledMode(IDbServices dbs, string transaction)
		{
			DataRow row = ActiveTransaction(dbs, transaction);
			if (row == null)
				return null;
			return (EnabledModeEnum)Enum.Parse(typeof(EnabledModeEnum), RMSConvert.ToString(row["MODO"], "Optional"), true);
		}

		public static ParamsShareMode GetShareMode(IDbServices dbs, string transaction)
		{
			DataRow row = Transaction(dbs, transaction);
			var result = new ParamsShareMode();
			if (row != null)
			{
				result.CompartilhamentoColigada = ShareMode(row["COMPARTCOLIGADA"]);
				result.CompartilhamentoFilial = ShareMode(row["COMPARTFILIAL"]);
			}
			return result;
		}

		internal static SharingModeEnum? ShareMode(object value)
		{
			string text = RMSConvert.ToString(value);
			return text.Length == 0 ? (SharingModeEnum?)null : (SharingModeEnum)Enum.Parse(typeof(SharingModeEnum), text, true);
		}

		/// <summary>Writes the links (replacing the link of the same external id).</summary>
		public static void SaveDePara(IDbServices dbs, IEnumerable<EAIMsgDeParaItem> items)
		{
			foreach (EAIMsgDeParaItem item in items)
			{
				if (FindDePara(dbs, item.TabelaRM, "VALOREXTERNO", item.ValorExterno).Any(l => l.ValorRM == item.ValorRM))
					continue;
				RemoveDePara(dbs, item);
				int id = RMSAutoInc.CreateRMSAutoInc(dbs).GetNewValue("G", 1, "IDEAIDEPARA", null, null);
				dbs.QueryExec("INSERT INTO GEAIDEPARA (ID, IDAPP, TRANSACAO, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO, GLOBALID, RECCREATEDON) VALUES (:ID, :IDAPP, :TRANSACAO, :TABELARM, :CAMPOSRM, :VALORRM, :VALOREXTERNO, :GLOBALID, $DATE)",
					id, item.IdApp == 0 ? 1 : item.IdApp, item.TransactionName, item.TabelaRM, item.CamposRm, item.ValorRM, item.ValorExterno, item.GlobalId);
			}
		}

		/// <summary>Removes the link of the external id, or of the ERP key when the item has no external id.</summary>
		public static void RemoveDePara(IDbServices dbs, EAIMsgDeParaItem item)
		{
			bool byExternal = !string.IsNullOrEmpty(item.ValorExterno);
			dbs.QueryExec("DELETE FROM GEAIDEPARA WHERE UPPER(TABELARM) = UPPER(:TABELARM) AND " + (byExternal ? "VALOREXTERNO" : "VALORRM") + " = :VALOR",
				item.TabelaRM, byExternal ? item.ValorExterno : item.ValorRM);
		}

		public static List<EAIMsgDeParaItem> FindDePara(IDbServices dbs, string tabelaRm, string column, string value)
		{
			var list = new List<EAIMsgDeParaItem>();
			using (DataTable t = dbs.QuerySelect("GEAIDEPARA", "SELECT * FROM GEAIDEPARA WHERE UPPER(TABELARM) = UPPER(:TABELARM) AND " + column + " = :VALOR", tabelaRm, value))
				foreach (DataRow r in t.Rows)
					list.Add(new EAIMsgDeParaItem
					{
						IdApp = RMSConvert.ToInt32(r["IDAPP"]), TransactionName = RMSConvert.ToString(r["TRANSACAO"]), TabelaRM = RMSConvert.ToString(r["TABELARM"]),
						CamposRm = RMSConvert.ToString(r["CAMPOSRM"]), ValorRM = RMSConvert.ToString(r["VALORRM"]),
						ValorExterno = RMSConvert.ToString(r["VALOREXTERNO"]), GlobalId = RMSConvert.ToString(r["GLOBALID"])
					});
			return list;
		}

		/// <summary>A DataSet holding the row as the only row of its table, with the rows of its child tables.</summary>
		public static DataSet DataSetOfRow(DataRow row)
		{
			DataSet source = row.Table.DataSet;
			DataSet copy = source != null ? source.Clone() : new DataSet();
			if (source == null)
				copy.Tables.Add(row.Table.Clone());
			copy.EnforceConstraints = false;
			copy.Tables[row.Table.TableName].ImportRow(row);
			DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
			foreach (DataRelation rel in row.Table.ChildRelations)
				foreach (DataRow child in row.GetChildRows(rel, version))
					copy.Tables[rel.ChildTable.TableName].ImportRow(child);
			return Readable(copy);
		}

		/// <summary>The rows being deleted keep their values, so that the adapter can read them.</summary>
		public static DataSet Readable(DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables)
				foreach (DataRow deleted in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Deleted).ToList())
					deleted.RejectChanges();
			return dataSet;
		}

	}

	/// <summary>The id links an adapter reads and writes while it receives a message.</summary>
	public class EAIDeParaReceiveApi
	{
		private readonly IDbServices _dbs;

		public EAIDeParaReceiveApi(IDbServices dbs)
		{
			_dbs = dbs;
		}

		public List<EAIMsgDeParaItem> GetDeParaByInternalId(string tabelaRm, string valorExterno, int idApp)
		{
			return EAIHost.FindDePara(_dbs, tabelaRm, "VALOREXTERNO", valorExterno).Where(d => d.IdApp == idApp).ToList();
		}

		public List<EAIMsgDeParaItem> GetDeParaByValorRM(string tabelaRm, string valorRm, int idApp)
		{
			return EAIHost.FindDePara(_dbs, tabelaRm, "VALORRM", valorRm).Where(d => d.IdApp == idApp).ToList();
		}

		/// <summary>Writes the links, or removes them for a delete.</summary>
		public void UpdateDBDePara(List<EAIMsgDeParaItem> items, int idApp, EventTypeEnum eventType, string codUsuario)
		{
			foreach (EAIMsgDeParaItem item in items)
				item.IdApp = idApp;
			if (eventType == EventTypeEnum.Delete)
				items.ForEach(i => EAIHost.RemoveDePara(_dbs, i));
			else
				EAIHost.SaveDePara(_dbs, items);
		}

		/// <summary>The values of the key columns of a row.</summary>
		public object[] GetPkValues(DataRow row, DataColumn[] primaryKey)
		{
			return primaryKey.Select(c => row[c.ColumnName]).ToArray();
		}
	}

	/// <summary>Copies the rows of a message to the other companies that share them.</summary>
	public class EAIReplicateApi
	{
		private readonly IDbServices _dbs;

		public EAIReplicateApi(IDbServices dbs)
		{
			_dbs = dbs;
			ColumnNameFilial = "CODFILIAL";
		}

		public string ColumnNameFilial { get; set; }

		/// <summary>
		/// When the company is shared, each row of a table with CODCOLIGADA is copied to every other company
		/// (GCOLIGADA); a copy that shares its company's branches loses the branch.
		/// </summary>
		public void ReplicateRegisters(DataSet dataSet, ReplicateParms parms)
		{
			if (parms.IsAllExclusive || !parms.IsSharedColigada)
				return;
			List<string> companies;
			using (DataTable t = _dbs.QuerySelect("GCOLIGADA", "SELECT CODCOLIGADA FROM GCOLIGADA ORDER BY CODCOLIGADA"))
				companies = t.Rows.Cast<DataRow>().Select(r => RMSConvert.ToString(r["CODCOLIGADA"])).ToList();
			foreach (DataTable table in dataSet.Tables)
			{
				if (!table.Columns.Contains("CODCOLIGADA"))
					continue;
				List<DataRow> rows = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
				var present = new HashSet<string>(rows.Select(r => RMSConvert.ToString(r["CODCOLIGADA"])));
				foreach (DataRow row in rows)
					foreach (string company in companies.Where(c => !present.Contains(c)))
					{
						DataRow copy = table.NewRow();
						copy.ItemArray = row.ItemArray;
						copy["CODCOLIGADA"] = EAIHost.ToColumn(company, table.Columns["CODCOLIGADA"].DataType);
						if (parms.IsSharedFilial && table.Columns.Contains(ColumnNameFilial))
							copy[ColumnNameFilial] = DBNull.Value;
						table.Rows.Add(copy);
					}
			}
		}
	}
}
