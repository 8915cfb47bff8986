// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the base classes that adapters and triggers derive from.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;

namespace GARMEREL.Eai.FenviTix.Adapter
{
	public class EAIPrepareDataServerResult
	{
		public DataSet DataSet { get; set; }
	}

	public class EAIPrepareDataServerObjResult
	{
		public DataSet DataSet { get; set; }
	}

	public class EAIExecDataServerParams
	{
		public DataSet DataSet { get; set; }
	}

	public class EAIExecDataServerResult
	{
		public List<EAIMsgDeParaItem> DeParas { get; set; } = new List<EAIMsgDeParaItem>();
	}

	public class EIAUpdateDataServerDeParaParms
	{
		public List<EAIMsgDeParaItem> DeParas { get; set; } = new List<EAIMsgDeParaItem>();
	}

	public class EAIReplicateDataServerParms
	{
		public DataSet DataSet { get; set; }
	}

	public class EAIReplicateNewColigadaParms
	{
	}

	public class PkItem
	{
		public object[] PrimaryKeyRM { get; set; }
		public string InternalId { get; set; }
	}

	public class EAIPrimaryKeysDataServerResult
	{
		public List<PkItem> ListPrimaryKeys { get; set; } = new List<PkItem>();
	}

	/// <summary>How the rows of a message are copied to the other companies that share them.</summary>
	public class ReplicateParms
	{
		public EquivalenciaColigadaProtheusEnum RMColigadaNoProtheus { get; set; }
		public bool IsAllExclusive { get; set; }
		public bool IsSharedColigada { get; set; }
		public bool IsSharedFilial { get; set; }
		public bool ReplicateToCompanyGroup { get; set; }
		public string BranchSharingMode { get; set; }
		public string BusinessUnitySharingMode { get; set; }
		public int AppId { get; set; }
		public string CompanyId { get; set; }
		public string CompanySharingMode { get; set; }
	}

	/// <summary>Shared by the receive bases: configuration, services and log.</summary>
	public abstract partial class EAIAdapterReceiveBase
	{
		protected internal string AdapterName { get; set; }
		protected internal string TableName { get; set; }
		protected internal string DataserverName { get; set; }
		protected internal string CodigoSistema { get; set; }

		protected internal EAIAdapterContext AdapterContext { get; internal set; }
		protected internal EAIAPIAdapterBase APIDataServer { get; internal set; }
		protected internal EAIDeParaReceiveApi APIDeParaReceive { get; internal set; }
		protected internal EAIReplicateApi ApiReplicate { get; internal set; }
		protected internal DataSet DsSchemaDataServer { get; internal set; }
		protected internal SharingModeEnum CompartilhamentoColigada { get; internal set; }
		protected internal SharingModeEnum CompartilhamentoFilial { get; internal set; }

		/// <summary>The log lines of the message being handled.</summary>
		public List<string> Log { get; } = new List<string>();

		protected internal virtual void DoInitializeDataServer()
		{
		}

		public virtual EaiInfoProtheusPar GetInfoProtheus()
		{
			return new EaiInfoProtheusPar { InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>() };
		}

		public virtual EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result,
			SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
		{
			return result;
		}

		protected internal virtual ListInfoTableDePara DoGetInfoTableDePara()
		{
			return new ListInfoTableDePara();
		}

		protected internal virtual void DoReplicateNewColigada(EAIReplicateNewColigadaParms parms)
		{
		}

		protected internal virtual DataSet DoBeforeCopyDsMessageToDsDataServer(DataSet dsDataServer)
		{
			return dsDataServer;
		}

		protected internal virtual DataSet DoAfterCopyDsMessageToDsDataServer(DataSet dsDataServer, object[] pkReadRecordRM)
		{
			return dsDataServer;
		}

		protected internal virtual void DoAfterUpsert(DataSet dsDataServer)
		{
		}

		protected void NotifyLogError(Exception ex, string message)
		{
			Log.Add("ERRO: " + message + (ex != null ? " " + ex.Message : ""));
		}

		protected void NotifyLogInfo(string message)
		{
			Log.Add(message);
		}

		protected void NotifyLogInfo(string name, object value)
		{
			Log.Add(name + ": " + value);
		}
	}

	/// <summary>Base of the receive adapters whose message becomes a DataSet through an XSLT.</summary>
	public abstract partial class EAIAdapterDataServerBase : EAIAdapterReceiveBase
	{
		protected internal virtual Assembly GetAssembly()
		{
			return GetType().Assembly;
		}

		protected internal abstract string GetXsltFileName();

		protected internal virtual void DoBeginPrepareDataset(ref EAIPrepareDataServerResult parms)
		{
		}

		protected internal virtual void DoPrepareDataset(ref EAIPrepareDataServerResult parms)
		{
		}
	}

	/// <summary>Base of the receive adapters whose business content is read into the model T.</summary>
	public abstract partial class EAIAdapterDataServerObjBase<T> : EAIAdapterReceiveBase where T : EAIBusinessContentModelBase
	{
		protected internal T BusinessContent { get; internal set; }

		protected internal virtual void DoBeginPrepareDataset(ref EAIPrepareDataServerObjResult parms)
		{
		}

		protected internal virtual void DoPrepareDataset(ref EAIPrepareDataServerObjResult parms)
		{
		}

		protected internal virtual void DoGetPrimaryKeysByBusinessContent(ref EAIPrimaryKeysDataServerResult result)
		{
		}
	}
}
