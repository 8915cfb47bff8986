/*
 * Gives the receive tests one seed and two helpers. Empresa inserts company 1, its branch 1 and
 * the GFILIAL link from external branch 01|0101. Envelope wraps content in a full message whose
 * company, branch and user (teste) are fixed. Receber passes that XML to EAIHost.Receive.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib.Data;

namespace GARMEREL.Fin.Tests.Receive
{
	/// <summary>Builds message envelopes and hands them to the integration host.</summary>
	public static class Mensagem
	{
		public const string Empresa = @"
INSERT INTO GCOLIGADA (CODCOLIGADA, NOME) VALUES (1, 'Empresa 1');
INSERT INTO GFILIAL (CODCOLIGADA, CODFILIAL, NOME) VALUES (1, 1, 'Matriz');
INSERT INTO GEAIDEPARA (ID, IDAPP, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO) VALUES (1000, 1, 'GFILIAL', 'CODCOLIGADA|CODFILIAL', '1|1', '01|0101');";

		/// <summary>
		/// The single sharing value fills both the company and branch modes, and internalId appears
		/// both in the header and as the InternalId key of the business event.
		/// </summary>
		public static string Envelope(string transaction, string version, string content, string evento = "upsert",
			string internalId = "", string compartilhamento = "E")
		{
			return "<FenviTixMessage><MessageInformation><Transaction>" + transaction + "</Transaction><Version>" + version + "</Version>"
				+ "<CompanyId>01</CompanyId><BranchId>0101</BranchId><InternalId>" + internalId + "</InternalId>"
				+ "<CompanySharingMode>" + compartilhamento + "</CompanySharingMode><BranchSharingMode>" + compartilhamento + "</BranchSharingMode>"
				+ "<UserId>teste</UserId></MessageInformation><BusinessMessage><BusinessEvent><Entity>" + transaction + "</Entity><Event>" + evento + "</Event>"
				+ "<Identification><key name=\"InternalId\">" + internalId + "</key></Identification></BusinessEvent>"
				+ "<BusinessContent>" + content + "</BusinessContent></BusinessMessage></FenviTixMessage>";
		}

		public static ReceiveResult Receber(DbServices dbs, string xml)
		{
			// Touching FinEAIMod and calling GetTypes loads the finance adapter assembly, whose
			// receive adapters the bank tests expect, before EAIHost.Receive runs.
			typeof(GARMEREL.Fin.FenviTix.Adapter.FinEAIMod).Assembly.GetTypes();
			return EAIHost.Receive(dbs, xml);
		}
	}
}
