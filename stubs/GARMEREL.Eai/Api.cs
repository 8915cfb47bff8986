// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the services it offers to adapters and triggers.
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
	public class EAIBusinessContentModelBase
	{
	}

	public class EAIReturnContentWithListModelBase
	{
	}

	/// <summary>What a trigger asks the host to send.</summary>
	public class ParamsSimpleSend
	{
		public string Transaction { get; set; }
		public int CodColigada { get; set; }
		public int CodFilial { get; set; }
		public string CodSistema { get; set; }
		public string CodUsuario { get; set; }
		public string Group { get; set; }
		public string GroupName { get; set; }
	}

	/// <summary>The receipt of one message sent.</summary>
	public class SendResult
	{
		public object Data { get; set; }
		public bool Success { get; set; }
		public string Message { get; set; }
		public List<string> Log { get; set; }
	}

	public class ParamsShareMode
	{
		public SharingModeEnum? CompartilhamentoColigada { get; set; }
		public SharingModeEnum? CompartilhamentoFilial { get; set; }
	}

	public class EAIAPIContext
	{
		public EAIAPIContext(IDbServices dbs)
		{
			DBS = dbs;
		}

		public IDbServices DBS { get; private set; }
	}

	/// <summary>
	/// The integration parameters, kept per company in GEAIPARAMETRO (company 0 holds the value for all);
	/// a parameter of TIPO INTEIRO is an int, any other is text.
	/// </summary>
	public class EAIAPIBase
	{
		public object GetParameter(IDbServices dbs, string name)
		{
			return GetParameter(dbs, name, 0);
		}

		public object GetParameter(IDbServices dbs, string name, int codColigada)
		{
			using (DataTable t = dbs.QuerySelect("GEAIPARAMETRO", "SELECT VALOR, TIPO FROM GEAIPARAMETRO WHERE NOME = :NOME AND CODCOLIGADA IN (:CODCOLIGADA, 0) ORDER BY CODCOLIGADA DESC",
				name, codColigada))
			{
				if (t.Rows.Count == 0 || t.Rows[0].IsNull("VALOR"))
					return null;
				return RMSConvert.ToString(t.Rows[0]["TIPO"]) == "INTEIRO" ? (object)RMSConvert.ToInt32(t.Rows[0]["VALOR"]) : RMSConvert.ToString(t.Rows[0]["VALOR"]);
			}
		}
	}

	public class EAIAPIAdapterBase : EAIAPIBase
	{
		private readonly EAIAPIContext _context;

		public EAIAPIAdapterBase(EAIAPIContext context)
		{
			_context = context;
		}

		/// <summary>Whether the configuration lets a record be shared across company groups.</summary>
		public bool AllowMultipleCompanyGroups()
		{
			return RMSConvert.ToBoolean(GetParameter(_context.DBS, "ALLOWMULTIPLECOMPANYGROUPS"));
		}

		/// <summary>Copies a row into a table by column name, with the key values given.</summary>
		public void CopyDataRow(DataRow source, DataTable target, object[] pkValues)
		{
			DataRow row = target.NewRow();
			foreach (DataColumn col in source.Table.Columns)
				if (target.Columns.Contains(col.ColumnName) && !target.Columns[col.ColumnName].ReadOnly)
					row[col.ColumnName] = source[col];
			for (int i = 0; pkValues != null && i < pkValues.Length && i < target.PrimaryKey.Length; i++)
				row[target.PrimaryKey[i]] = pkValues[i];
			target.Rows.Add(row);
		}
	}

	public class InternalIdLoadObj
	{
		public int CodColigada { get; set; }
		public string Entidade { get; set; }
		public List<EAIMsgDeParaItem> LstEAIMsgDeParaItem { get; set; }
	}

	public class ListInternalIdLoadObj : List<InternalIdLoadObj>
	{
	}

	public class ParamsInternalIdLoad
	{
		public int CodColigada { get; set; }
		public string CodUsuario { get; set; }
		public string CodSistema { get; set; }
		public int CodFilial { get; set; }
		public ListInternalIdLoadObj LstEAiDePara { get; set; }
	}
}
