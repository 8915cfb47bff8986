/*
 * Seeds entries, cost-center splits and a slip link in a test database and calls
 * GetLanctosFinanceiros with a list of (company, entry id) keys. The returned DataSet holds FLAN
 * rows only for the requested pairs, with NOSSONUMERO filled from the linked slip, plus their
 * FLANRATCCU splits. An empty key list returns a DataSet with no tables.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;
using Xunit;

namespace GARMEREL.Fin.Tests.Fenvitix
{
	public class FinEAIModTests
	{
		/// <summary>
		/// Company 2 reuses entry id 10 with its own split, so the results show that both key
		/// columns filter the rows.
		/// </summary>
		const string Lancamentos = @"
INSERT INTO FLAN (CODCOLIGADA, IDLAN, PAGREC, NUMERODOCUMENTO, VALORORIGINAL, CODCFO) VALUES (1, 10, 2, 'NF-10', 150.25, 'F1');
INSERT INTO FLAN (CODCOLIGADA, IDLAN, PAGREC, NUMERODOCUMENTO, VALORORIGINAL, CODCFO) VALUES (1, 11, 1, 'DP-11', 80, 'C1');
INSERT INTO FLAN (CODCOLIGADA, IDLAN, PAGREC, NUMERODOCUMENTO, VALORORIGINAL, CODCFO) VALUES (2, 10, 1, 'OTHER', 5, 'C1');
INSERT INTO FLANRATCCU (CODCOLIGADA, IDLAN, IDRATCCU, CODCCUSTO, VALOR, PERCENTUAL) VALUES (1, 10, 1, '01', 100.25, 66.7);
INSERT INTO FLANRATCCU (CODCOLIGADA, IDLAN, IDRATCCU, CODCCUSTO, VALOR, PERCENTUAL) VALUES (1, 10, 2, '02', 50, 33.3);
INSERT INTO FLANRATCCU (CODCOLIGADA, IDLAN, IDRATCCU, CODCCUSTO, VALOR, PERCENTUAL) VALUES (2, 10, 1, '99', 5, 100);
INSERT INTO FBOLETO (CODCOLIGADA, IDBOLETO, NOSSONUMERO) VALUES (1, 7, '000123');
INSERT INTO FLANBOLETO (CODCOLIGADA, IDLAN, IDBOLETO) VALUES (1, 11, 7);";

		[Fact]
		public void GetLanctosFinanceirosReadsTheEntriesAskedForWithTheirSplits()
		{
			using (DbServices dbs = TestDb.Create(Lancamentos))
			using (FinEAIMod mod = RMSModule.CreateModule<FinEAIMod>(dbs))
			{
				DataSet ds = mod.GetLanctosFinanceiros(new List<object[]> { new object[] { 1, 10 }, new object[] { 1, 11 } });

				DataTable flan = ds.Tables["FLAN"];
				// Row order is not part of the contract, so the document numbers are sorted before
				// comparison.
				Assert.Equal(new[] { "NF-10", "DP-11" }, flan.Rows.Cast<DataRow>().Select(r => (string)r["NUMERODOCUMENTO"]).OrderByDescending(n => n).ToArray());
				Assert.Equal(150.25m, RMSConvert.ToDecimal(flan.Select("IDLAN = 10")[0]["VALORORIGINAL"]));
				// Entry 11 has no number of its own; its NOSSONUMERO comes from slip 7 through the
				// FLANBOLETO row.
				Assert.Equal("000123", flan.Select("IDLAN = 11")[0]["NOSSONUMERO"]);
				// Only company 1's two splits come back; cost center 99 of company 2 is left out
				// even though the entry id matches.
				Assert.Equal(new[] { "01", "02" }, ds.Tables["FLANRATCCU"].Rows.Cast<DataRow>().Select(r => (string)r["CODCCUSTO"]).OrderBy(c => c).ToArray());

				Assert.Empty(mod.GetLanctosFinanceiros(new List<object[]>()).Tables.Cast<DataTable>());
			}
		}
	}
}
