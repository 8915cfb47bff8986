// Stand-in for the ERP's bank data server: the BANK key table (not stored; its key has CODCOLIGADA third),
// then the banks, agencies, accounts, cash boxes and agreements.
namespace GARMEREL.Erp
{
	public class FinDadosBancariosData : TableDataServer
	{
		protected override ServerTable[] Tables
		{
			get
			{
				return new[]
				{
					new ServerTable("BANK", "NUMBANCO|NUMAGENCIA|CODCOLIGADA|NROCONTA|CODCXA", stored: false)
						{ Columns = new[] { "NUMBANCO", "NUMAGENCIA", "CODCOLIGADA", "NROCONTA", "CODCXA", "IDCONVENIO" } },
					new ServerTable("GBANCO", "NUMBANCO"),
					new ServerTable("GAGENCIA", "NUMBANCO|NUMAGENCIA"),
					new ServerTable("FCONTA", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA"),
					new ServerTable("FCXA", "CODCOLIGADA|CODCXA"),
					new ServerTable("FCONVENIO", "CODCOLIGADA|IDCONVENIO", identity: "IDCONVENIO")
				};
			}
		}
	}
}
