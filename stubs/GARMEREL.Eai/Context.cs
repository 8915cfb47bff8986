// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the context a message runs in, and the id-link declarations.
using System.Collections.Generic;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;

namespace GARMEREL.Eai.FenviTix.Adapter
{
	public class EAIMessage
	{
		public EventTypeEnum EventType { get; set; }
	}

	public class EAITransactionDef
	{
		public string TransactionName { get; set; }
	}

	public class EAIApp
	{
		public int ID { get; set; }
		public EquivalenciaColigadaProtheusEnum RMColigadaNoProtheus { get; set; }
	}

	public class EAITransactionApp
	{
		public EAITransactionDef Transaction { get; set; } = new EAITransactionDef();
		public EAIApp App { get; set; } = new EAIApp();
	}

	/// <summary>The route a message takes: the application at the other end and the transaction version.</summary>
	public class EAIRoute
	{
		public int IdApp { get; set; }
		public string Version { get; set; }
		public EAITransactionApp TransactionApp { get; set; } = new EAITransactionApp();
	}

	/// <summary>The header of a message.</summary>
	public class EAIMessageInformation
	{
		public string CompanyId { get; set; }
		public string BranchId { get; set; }
		public string InternalId { get; set; }
		public bool IsAllExclusive { get; set; }
		public bool IsSharedColigada { get; set; }
		public bool IsSharedFilial { get; set; }
		public bool ReplicateToCompanyGroup { get; set; }
		public string BranchSharingMode { get; set; }
		public string BusinessUnitySharingMode { get; set; }
		public string CompanySharingMode { get; set; }
	}

	public class IdentificationItem
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}

	public class EAIBusinessEvent
	{
		public string Entity { get; set; }
		public List<IdentificationItem> Identifications { get; set; } = new List<IdentificationItem>();
	}

	public class EAIBusinessMessage
	{
		public EAIBusinessEvent BusinessEvent { get; set; } = new EAIBusinessEvent();
	}

	public class EAIFenviTixItem
	{
		public EAIMessageInformation MessageInformation { get; set; } = new EAIMessageInformation();
		public EAIBusinessMessage BusinessMessage { get; set; } = new EAIBusinessMessage();
	}

	public class EAIContextItem
	{
		public EAIMessage Message { get; set; } = new EAIMessage();
		public RMSContext RMContext { get; set; } = new RMSContext();
		public EAIRoute CurrentRoute { get; set; } = new EAIRoute();
		public EAIFenviTixItem FenviTixItem { get; set; } = new EAIFenviTixItem();
	}

	/// <summary>What an adapter sees of the host while it handles one message.</summary>
	public class EAIAdapterContext
	{
		public IDbServices DBS { get; set; }
		public EAIContextItem ContextItem { get; set; } = new EAIContextItem();
	}

	/// <summary>Declares that a message column carries the external id of an ERP record.</summary>
	public class InfoColumnDePara
	{
		public InfoColumnDePara(string tagName, string camposRm, string tabelaRm)
		{
			TagName = tagName;
			CamposRm = camposRm;
			TabelaRm = tabelaRm;
		}

		public string TagName { get; set; }
		public string CamposRm { get; set; }
		public string TabelaRm { get; set; }
		public bool ForeignKeyDePara { get; set; }
		public string FieldsForeignKey { get; set; }
		public string ColumnCaptionCode { get; set; }
		public string ColumnCaption { get; set; }
		public bool InternalIdForeignKeyObrigatorio { get; set; }
		public string DefaultValuesInternalid { get; set; }
		public bool ConsistirForeignKeyDePara { get; set; }
	}

	public class ListInfoColumnDePara : List<InfoColumnDePara>
	{
	}

	/// <summary>The id-link columns of one table of the message.</summary>
	public class InfoTableDePara
	{
		public InfoTableDePara(string tableName, string transactionName)
		{
			TableName = tableName;
			TransactionName = transactionName;
		}

		public string TableName { get; set; }
		public string TransactionName { get; set; }
		public string DescriptionName { get; set; }
		public ListInfoColumnDePara ColumnsName { get; set; } = new ListInfoColumnDePara();
	}

	public class ListInfoTableDePara : List<InfoTableDePara>
	{
	}
}
