// Stand-in for the ERP framework's database services (GARMEREL.Lib.Data) on SQLite.
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace GARMEREL.Lib.Data
{
	/// <summary>
	/// Runs the framework's portable SQL on a SQLite file: parameters :NAME or :1 are bound in order of
	/// first appearance to the values passed, (NOLOCK) hints are dropped, $DATE is the current date and
	/// time, CONCAT is a function, and UPDATE ... SET may name the table before its columns.
	/// </summary>
	public class DbServices : IDbServices, IDisposable
	{
		private readonly SqliteConnection _connection;

		/// <summary>The file named by the setting GARMEREL_DB, or garmerel.db in the working folder.</summary>
		public static string DefaultPath
		{
			get { return Environment.GetEnvironmentVariable("GARMEREL_DB") ?? System.IO.Path.Combine(Environment.CurrentDirectory, "garmerel.db"); }
		}

		private static DbServices _default;

		static DbServices()
		{
			SqliteFunction.RegisterFunction(typeof(ConcatFunction));
		}

		/// <summary>One connection to the default file, shared by the servers that get no database of their caller.</summary>
		public static DbServices Default
		{
			get
			{
				string path = System.IO.Path.GetFullPath(DefaultPath);
				if (_default == null || _default.Path != path)
					_default = new DbServices(path);
				return _default;
			}
		}

		public string Path { get; private set; }

		public DbServices(string path)
		{
			Path = path;
			_connection = new SqliteConnection("Data Source=" + path + ";Version=3;");
			_connection.Open();
		}

		/// <summary>Runs a script of several statements (no parameters), such as a schema.</summary>
		public void ExecuteScript(string sql)
		{
			using (var cmd = new SqliteCommand(sql, _connection))
				cmd.ExecuteNonQuery();
		}

		private static readonly Regex Tokens = new Regex(@"'(?:[^']|'')*'|\(\s*NOLOCK\s*\)|\$DATE\b|(?<!:):(\w+)", RegexOptions.IgnoreCase);

		private SqliteCommand Command(string sql, object[] parms)
		{
			var cmd = new SqliteCommand(_connection);
			var names = new System.Collections.Generic.List<string>();
			string text = Tokens.Replace(sql, m =>
			{
				string token = m.Value;
				if (token.StartsWith("'"))
					return token;
				if (token.StartsWith("("))
					return "";
				if (token.StartsWith("$"))
					return "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
				string name = m.Groups[1].Value.ToUpperInvariant();
				int index = names.IndexOf(name);
				if (index < 0)
				{
					names.Add(name);
					index = names.Count - 1;
				}
				return "@p" + index;
			});
			cmd.CommandText = UnqualifySet(text);
			for (int i = 0; i < names.Count; i++)
			{
				object value = parms != null && i < parms.Length ? parms[i] : null;
				if (value is Enum)
					value = Convert.ToInt32(value);
				cmd.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
			}
			return cmd;
		}

		private static readonly Regex UpdateSet = new Regex(@"^\s*UPDATE\s+(\w+)\s+SET\b(.*?)(\bWHERE\b|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>SQLite takes no table name before the columns of UPDATE ... SET.</summary>
		private static string UnqualifySet(string sql)
		{
			return UpdateSet.Replace(sql, m => "UPDATE " + m.Groups[1].Value + " SET"
				+ Regex.Replace(m.Groups[2].Value, @"\b" + m.Groups[1].Value + @"\.", "", RegexOptions.IgnoreCase) + m.Groups[3].Value);
		}

		public void QueryFill(DataSet dataSet, string tableName, string sql, params object[] parms)
		{
			using (SqliteCommand cmd = Command(sql, parms))
			using (var adapter = new SqliteDataAdapter(cmd))
			{
				if (dataSet.Tables.Contains(tableName))
					adapter.Fill(dataSet.Tables[tableName]);
				else
					adapter.Fill(dataSet, tableName);
			}
		}

		public void QueryFillUnSec(DataSet dataSet, string tableName, string sql, params object[] parms)
		{
			QueryFill(dataSet, tableName, sql, parms);
		}

		public DataTable QuerySelect(string tableName, string sql, params object[] parms)
		{
			var table = new DataTable(tableName);
			using (SqliteCommand cmd = Command(sql, parms))
			using (var adapter = new SqliteDataAdapter(cmd))
				adapter.Fill(table);
			return table;
		}

		public object QueryValue(object defaultValue, string sql, params object[] parms)
		{
			using (SqliteCommand cmd = Command(sql, parms))
			{
				object value = cmd.ExecuteScalar();
				return value == null || value == DBNull.Value ? defaultValue : value;
			}
		}

		public bool QueryFind(string sql, params object[] parms)
		{
			using (SqliteCommand cmd = Command(sql, parms))
			using (SqliteDataReader reader = cmd.ExecuteReader())
				return reader.Read();
		}

		public int QueryExec(string sql, params object[] parms)
		{
			using (SqliteCommand cmd = Command(sql, parms))
				return cmd.ExecuteNonQuery();
		}

		public void Dispose()
		{
			_connection.Dispose();
		}

		[SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
		private class ConcatFunction : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				var text = new StringBuilder();
				foreach (object arg in args)
					if (arg != null && arg != DBNull.Value)
						text.Append(Convert.ToString(arg, System.Globalization.CultureInfo.InvariantCulture));
				return text.ToString();
			}
		}
	}
}
