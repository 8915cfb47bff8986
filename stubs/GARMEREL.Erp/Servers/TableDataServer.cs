// Stand-in for the ERP's data servers: a data server backed by real tables, configured per server with
// its tables and keys. It reads a record by key into a DataSet and saves its rows back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;

namespace GARMEREL.Erp
{
	/// <summary>One table of a data server: its key and the column numbered on insert.</summary>
	public class ServerTable
	{
		public ServerTable(string name, string keys, string identity = null, bool stored = true)
		{
			Name = name;
			Keys = keys.Split('|');
			Identity = identity;
			Stored = stored;
		}

		public string Name { get; private set; }

		public string[] Keys { get; private set; }

		/// <summary>Key column that gets the next number of its group when it comes empty, 0 or -1.</summary>
		public string Identity { get; private set; }

		/// <summary>False for a table that the data server carries but does not save.</summary>
		public bool Stored { get; private set; }

		/// <summary>Columns of a table that only carries keys and is not in the database; null for a table of the database.</summary>
		public string[] Columns { get; set; }
	}

	public abstract class TableDataServer : RMSDataServer
	{
		protected abstract ServerTable[] Tables { get; }

		protected override void DoGetDataSet(out DataSet dataSet)
		{
			// the keys index the rows; a row gets its key values after it is added, and the database checks them on save
			dataSet = new DataSet { EnforceConstraints = false };
			foreach (ServerTable def in Tables)
			{
				if (def.Columns == null)
					DBS.QueryFillUnSec(dataSet, def.Name, "SELECT * FROM " + def.Name + " WHERE 1 = 0");
				else
				{
					DataTable table = dataSet.Tables.Add(def.Name);
					foreach (string col in def.Columns)
						table.Columns.Add(col);
				}
				DataTable t = dataSet.Tables[def.Name];
				t.PrimaryKey = def.Keys.Select(k => t.Columns[k]).ToArray();
				DataColumn identity = def.Identity == null ? null : t.Columns[def.Identity];
				if (identity != null && identity.DataType != typeof(string))
				{
					// new rows get a temporary negative number until they are saved
					identity.AutoIncrement = true;
					identity.AutoIncrementSeed = -1;
					identity.AutoIncrementStep = -1;
				}
			}
		}

		protected override void DoReadRecord(DataSet dataSet, object[] primaryKey, object ownerData)
		{
			ServerTable first = Tables[0];
			for (int i = 0; i < Tables.Length; i++)
			{
				ServerTable def = Tables[i];
				DataTable table = dataSet.Tables[def.Name];
				var columns = new List<string>();
				var values = new List<object>();
				for (int k = 0; k < first.Keys.Length && k < primaryKey.Length; k++)
				{
					if (table.Columns.Contains(first.Keys[k]))
					{
						columns.Add(first.Keys[k]);
						values.Add(primaryKey[k]);
					}
				}
				if (def.Columns != null)
				{
					if (values.Any(v => v == null || v == DBNull.Value))
						continue;
					DataRow row = table.NewRow();
					for (int c = 0; c < columns.Count; c++)
						row[columns[c]] = values[c] ?? DBNull.Value;
					table.Rows.Add(row);
					row.AcceptChanges();
					continue;
				}
				string where = string.Join(" AND ", columns.Select(c => c + " = :" + c));
				DBS.QueryFillUnSec(dataSet, def.Name, "SELECT * FROM " + def.Name + " WHERE " + (where.Length > 0 ? where : "1 = 0"), values.ToArray());
			}
		}

		protected override void DoSaveRecord(DataSet dataSet, out int rowsAffected, object ownerData)
		{
			rowsAffected = 0;
			foreach (ServerTable def in Tables.Where(t => t.Stored))
			{
				DataTable table = dataSet.Tables[def.Name];
				if (table == null)
					continue;
				HashSet<string> stored = StoredColumns(def.Name);
				foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
				{
					if (row.RowState == DataRowState.Deleted)
					{
						rowsAffected += DBS.QueryExec("DELETE FROM " + def.Name + " WHERE " + string.Join(" AND ", def.Keys.Select(k => k + " = :" + k)),
							def.Keys.Select(k => row[k, DataRowVersion.Original]).ToArray());
						continue;
					}
					if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
						continue;
					if (row.RowState == DataRowState.Added)
						foreach (DataColumn col in table.Columns)
							if (row.IsNull(col) && col.ExtendedProperties.ContainsKey(ColProps.DefaultValue))
								row[col] = col.ExtendedProperties[ColProps.DefaultValue];
					if (def.Identity != null && IsUnset(row[def.Identity], table.Columns[def.Identity].DataType == typeof(string)))
						row[def.Identity] = NextIdentity(def, row);
					string[] columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => stored.Contains(c.ToUpperInvariant())).ToArray();
					rowsAffected += DBS.QueryExec("INSERT OR REPLACE INTO " + def.Name + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(c => ":" + c)) + ")",
						columns.Select(c => row[c]).ToArray());
				}
			}
			dataSet.AcceptChanges();
		}

		/// <summary>An identity value still to be given: empty, a code "0", or a number not above 0.</summary>
		private static bool IsUnset(object value, bool code)
		{
			string text = RMSConvert.ToString(value).Trim();
			return text.Length == 0 || (code ? text == "0" : RMSConvert.ToDecimal(text) <= 0);
		}

		/// <summary>The next number of the identity column among the rows with the same other key values.</summary>
		private int NextIdentity(ServerTable def, DataRow row)
		{
			string[] group = def.Keys.Where(k => k != def.Identity).ToArray();
			string where = group.Length == 0 ? "" : " WHERE " + string.Join(" AND ", group.Select(k => k + " = :" + k));
			return RMSConvert.ToInt32(DBS.QueryValue(0, "SELECT MAX(CAST(" + def.Identity + " AS INTEGER)) FROM " + def.Name + where, group.Select(k => row[k]).ToArray())) + 1;
		}

		private HashSet<string> StoredColumns(string table)
		{
			using (DataTable info = DBS.QuerySelect(table, "SELECT * FROM " + table + " WHERE 1 = 0"))
				return new HashSet<string>(info.Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToUpperInvariant()));
		}
	}
}
