// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the contracts between host and adapters.
using System;
using System.Collections.Generic;
using GARMEREL.Eai.FenviTix.Lib;

namespace GARMEREL.Eai.FenviTix.IService
{
	/// <summary>Names the transaction and version an adapter serves.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class AdapterAttr : Attribute
	{
		public AdapterAttr(string transaction, string version)
		{
			Transaction = transaction;
			Version = version;
		}

		public AdapterAttr(Type resourceType, string resourceKey, string transaction, string version) : this(transaction, version)
		{
		}

		public string Transaction { get; private set; }

		public string Version { get; private set; }
	}

	/// <summary>Names the transaction and major version whose business content a model class holds.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class MessageContentTypeAttr : Attribute
	{
		public MessageContentTypeAttr(string transaction, int version) : this(transaction, version, MessageTypeEnum.Event)
		{
		}

		public MessageContentTypeAttr(string transaction, int version, MessageTypeEnum type)
		{
			Transaction = transaction;
			Version = version;
			Type = type;
		}

		public string Transaction { get; private set; }

		public int Version { get; private set; }

		public MessageTypeEnum Type { get; private set; }
	}

	/// <summary>One id link (a GEAIDEPARA row): the ERP key values of a record and its external id.</summary>
	public class EAIMsgDeParaItem
	{
		public string TransactionName { get; set; }
		public string TabelaRM { get; set; }
		public string CamposRm { get; set; }
		public string ValorRM { get; set; }
		public string ValorExterno { get; set; }
		public string GlobalId { get; set; }
		public int IdApp { get; set; }
		public bool ForeignKeyDePara { get; set; }

		/// <summary>The value of one ERP key column, cut from ValorRM by the position of the column in CamposRm.</summary>
		public string GetValorRM(string campo)
		{
			return (string)GetValorRM(campo, null);
		}

		public object GetValorRM(string campo, object defaultValue)
		{
			string[] campos = (CamposRm ?? "").Split('|');
			string[] valores = (ValorRM ?? "").Split('|');
			int i = Array.FindIndex(campos, c => c.Trim().Equals(campo, StringComparison.OrdinalIgnoreCase));
			return i >= 0 && i < valores.Length ? valores[i] : defaultValue;
		}
	}

	public class EAIPrepareMessageParam
	{
		public object ObjOriginal { get; set; }
	}

	public class EAIPrepareMessageResult
	{
		public List<EAIMsgDeParaItem> DeParaList { get; set; } = new List<EAIMsgDeParaItem>();
	}

	public class EAITransformMessageParam
	{
		public string XmlOriginal { get; set; }
		public object ObjOriginal { get; set; }
	}

	public class EAITransformMessageResult
	{
		public EAITransformMessageResult(string xmlOriginal, object objOriginal)
		{
			XmlOriginal = xmlOriginal;
			ObjOriginal = objOriginal;
		}

		public string XmlOriginal { get; set; }
		public object ObjOriginal { get; set; }
		public object BusinessContent { get; set; }
	}

	public class EAIInternalIdItem
	{
		public string Name { get; set; }
		public string Origin { get; set; }
		public string Destination { get; set; }
	}

	public class EAICompleteDeParaResponseSendParams
	{
		public List<EAIMsgDeParaItem> DeParaList { get; set; } = new List<EAIMsgDeParaItem>();
		public List<EAIInternalIdItem> InternalIdList { get; set; } = new List<EAIInternalIdItem>();
	}

	public class EAICompleteDeParaResponseSendResult
	{
		public List<EAIMsgDeParaItem> Result { get; set; } = new List<EAIMsgDeParaItem>();
	}

	public class EAIUpdateDBDeParaSendParams
	{
		public List<EAIMsgDeParaItem> DeParas { get; set; } = new List<EAIMsgDeParaItem>();
	}

	public class EAIInitializeDeParaParams
	{
	}

	public class EAIValidatedSharedModeParams
	{
		public EquivalenciaColigadaProtheusEnum RMColigadaNoProtheus { get; set; }
		public SharingModeEnum BranchSharingMode { get; set; }
	}

	public class EAIValidatedSharedModeResult
	{
		public bool Validated { get; set; }
		public string ValidationMessage { get; set; }
	}

	public class EaiInfoAdapterProtheusPar
	{
		public string Alias { get; set; }
		public string Rotina { get; set; }
	}

	public class EaiInfoProtheusPar
	{
		public List<EaiInfoAdapterProtheusPar> InfoAdapterProtheus { get; set; }
	}

	public enum EaiStatusDiagnosticoEnum
	{
		OBJETO_APTO,
		ERRO_CHAMADA
	}

	public class EaiSimulationsResult
	{
		public string TableNameRM { get; set; }
		public string FieldsRM { get; set; }
		public int RowsAffected { get; set; }
		public List<string> ValuesRM { get; set; }
		public EaiStatusDiagnosticoEnum StatusSimulations { get; set; }
	}
}
