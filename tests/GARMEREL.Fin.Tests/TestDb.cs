using System;
using System.IO;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;

// The servers that get no database of their caller share RMSBroker's default one: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GARMEREL.Fin.Tests
{
	/// <summary>A SQLite file of the test's own, made from db/schema.sql and the integration host's tables.</summary>
	public static class TestDb
	{
		public static DbServices Create(string rows = "")
		{
			string path = Path.Combine(Path.GetTempPath(), "garmerel-test-" + Guid.NewGuid().ToString("N") + ".db");
			var dbs = new DbServices(path);
			dbs.ExecuteScript(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql")));
			dbs.ExecuteScript(EAIHost.Schema);
			if (rows.Length > 0)
				dbs.ExecuteScript(rows);
			RMSBroker.DefaultDbServices = () => dbs;
			return dbs;
		}
	}
}
