// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the send side seen by adapters and triggers.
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
	/// <summary>Base of the send adapters: a DataSet of ERP rows becomes an outgoing message.</summary>
	public partial class AdapterWebServiceBase
	{
		/// <summary>Names the XSLT, embedded in the assembly of T, that turns the DataSet into the message.</summary>
		public class XsltParms
		{
			public Assembly Assembly { get; private set; }

			public string ResourceName { get; private set; }

			public static XsltParms CreateXsltParms<T>(string resourceName)
			{
				return new XsltParms { Assembly = typeof(T).Assembly, ResourceName = resourceName };
			}
		}

		public string AdapterName { get; set; }
		public string TableName { get; set; }
		public string DataServerName { get; set; }
		public string CodigoSistema { get; set; }

		protected internal EAIAdapterContext AdapterContext { get; internal set; }
		protected internal EAIAPIAdapterBase APIWebServices { get; internal set; }

		/// <summary>The log lines of the message being sent.</summary>
		public List<string> Log { get; } = new List<string>();

		protected internal virtual void DoInitializeAdapter()
		{
		}

		protected internal virtual XsltParms DoGetXsltParms()
		{
			return null;
		}

		protected internal virtual ListInfoTableDePara DoGetInfoTableDePara()
		{
			return new ListInfoTableDePara();
		}

		protected internal virtual void DoInitializeDBDePara(EAIInitializeDeParaParams parms)
		{
		}

		protected internal virtual void DoDeleteInitializedDBDePara(EAIInitializeDeParaParams parms)
		{
		}

		public virtual EaiInfoProtheusPar GetInfoProtheus()
		{
			return new EaiInfoProtheusPar { InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>() };
		}

		public virtual EaiSimulationsResult EaiSendSimulation()
		{
			return null;
		}

		public virtual EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result,
			SharingModeEnum sharedModeColigada, SharingModeEnum sharedModeFilial)
		{
			return result;
		}

		protected void NotifyLogInfo(string key, object value)
		{
			Log.Add(key + ": " + value);
		}

		protected void NotifyLogError(Exception ex, string message)
		{
			Log.Add("ERRO: " + message + (ex != null ? " " + ex.Message : ""));
		}
	}

	/// <summary>Base of the triggers: asks the host whether a transaction is enabled, and sends rows through its adapter.</summary>
	public class EAITriggerBase : RMSModule
	{
		protected bool ExistEntityEAI20ToSendActive(string transactionId)
		{
			return EAIHost.IsEnabled(DBS, transactionId);
		}

		protected EnabledModeEnum? GetEnabledModeEntity(string transactionId)
		{
			return EAIHost.GetEnabledMode(DBS, transactionId);
		}

		protected ParamsShareMode GetShareMode(string transactionName, IDbServices dbs)
		{
			return EAIHost.GetShareMode(dbs, transactionName);
		}

		protected List<SendResult> SendMessageDataRowEAI20(DataRow row, DataRowState state, ParamsSimpleSend parms)
		{
			return EAIHost.Send(DBS, EAIHost.DataSetOfRow(row), state, parms);
		}

		protected List<SendResult> SendMessageDataSetEAI20(DataSet dataSet, DataRowState state, ParamsSimpleSend parms)
		{
			return EAIHost.Send(DBS, EAIHost.Readable(dataSet.Copy()), state, parms);
		}

		/// <summary>Throws when a message could not be sent.</summary>
		protected void ValidatedResult(List<SendResult> results)
		{
			string errors = string.Join(Environment.NewLine, results.Where(r => !r.Success).Select(r => r.Message));
			if (errors.Length > 0)
				throw new RMSValidateException(errors);
		}
	}

	/// <summary>The host's module for loading id links sent by another application.</summary>
	public class EAIAdapterMod : RMSModule
	{
		public void SendInternalIdLoad(ParamsInternalIdLoad parms)
		{
			foreach (InternalIdLoadObj obj in parms.LstEAiDePara)
				EAIHost.SaveDePara(DBS, obj.LstEAIMsgDeParaItem);
		}
	}
}
