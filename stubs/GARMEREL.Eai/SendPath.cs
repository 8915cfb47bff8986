// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the send path, from the rows a trigger
// hands over to the message put in the outbox (GEAIMENSAGEM) and the id links it leaves.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.Xsl;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;

namespace GARMEREL.Eai.FenviTix.Adapter
{
	public static partial class EAIHost
	{
		/// <summary>The application at the other end, as it names itself in the receipts.</summary>
		public const string OtherApplication = "DESTINO";

		/// <summary>
		/// Sends a DataSet through the adapter of the transaction's configured version. The receipt holds, for
		/// each id the message carries, the id that the other application keeps for it: the ERP key's parts
		/// in reverse order, for example "1|C00001" → "C00001|1".
		/// </summary>
		public static List<SendResult> Send(IDbServices dbs, DataSet dataSet, DataRowState state, ParamsSimpleSend parms)
		{
			var result = new SendResult();
			AdapterWebServiceBase adapter = null;
			try
			{
				DataRow config = ActiveTransaction(dbs, parms.Transaction);
				if (config == null)
					throw new EAIRejectException("A transação " + parms.Transaction + " não está habilitada.");
				string version = RMSConvert.ToString(config["VERSAO"]);
				adapter = SendAdapter(parms.Transaction, version);
				result.Data = adapter.Run(dbs, dataSet, state, parms, config, version);
				result.Success = true;
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				result.Message = inner.Message;
			}
			if (adapter != null)
				result.Log = adapter.Log;
			return new List<SendResult> { result };
		}

		/// <summary>Runs the diagnostic of the transaction's send adapter: it writes a test record and gives its keys.</summary>
		public static EaiSimulationsResult Simulate(IDbServices dbs, string transaction, string codUsuario)
		{
			DataRow config = Transaction(dbs, transaction);
			if (config == null)
				throw new EAIRejectException("A transação " + transaction + " não está configurada.");
			string version = RMSConvert.ToString(config["VERSAO"]);
			AdapterWebServiceBase adapter = SendAdapter(transaction, version);
			adapter.Prepare(dbs, DataRowState.Added, new ParamsSimpleSend { Transaction = transaction, CodUsuario = codUsuario, CodSistema = "F" }, config, version);
			return adapter.EaiSendSimulation();
		}

		/// <summary>The send adapter of a transaction's version.</summary>
		private static AdapterWebServiceBase SendAdapter(string transaction, string version)
		{
			Type type = FindAdapter(transaction, version, typeof(AdapterWebServiceBase));
			if (type == null)
				throw new EAIRejectException("Nenhum adaptador de envio para " + transaction + " " + version + ".");
			return (AdapterWebServiceBase)Activator.CreateInstance(type, true);
		}

		/// <summary>The company and branch of the message: the external id linked to them, or their numbers.</summary>
		internal static string[] CompanyOf(IDbServices dbs, int codColigada, int codFilial)
		{
			EAIMsgDeParaItem link = FindDePara(dbs, "GFILIAL", "VALORRM", codColigada + "|" + codFilial).FirstOrDefault()
				?? FindDePara(dbs, "GFILIAL", "VALORRM", codColigada.ToString()).FirstOrDefault();
			return link != null ? link.ValorExterno.Split('|') : new[] { codColigada.ToString(), codFilial.ToString() };
		}

		/// <summary>The id the other application keeps for a record: the ERP key's parts in reverse order.</summary>
		internal static string OtherId(string valorRm)
		{
			return string.Join("|", valorRm.Split('|').Reverse());
		}

		/// <summary>The sent messages, newest first.</summary>
		public static List<string> Outbox(IDbServices dbs, int count)
		{
			using (DataTable t = dbs.QuerySelect("GEAIMENSAGEM", "SELECT MENSAGEM FROM GEAIMENSAGEM ORDER BY IDMENSAGEM DESC LIMIT :COUNT", count))
				return t.Rows.Cast<DataRow>().Select(r => RMSConvert.ToString(r["MENSAGEM"])).ToList();
		}
	}

	public partial class AdapterWebServiceBase
	{
		internal ListInfoTableDePara DeParaTables;
		internal string Transaction;

		/// <summary>The steps of the send path, in the host's order; returns the receipt.</summary>
		internal string Run(IDbServices dbs, DataSet dataSet, DataRowState state, ParamsSimpleSend parms, DataRow config, string version)
		{
			EAIContextItem context = Prepare(dbs, state, parms, config, version);
			DeParaTables = DoGetInfoTableDePara();
			EAIPrepareMessageResult prepared = DoPrepareMessage(new EAIPrepareMessageParam { ObjOriginal = dataSet });
			DoInitializeDBDePara(new EAIInitializeDeParaParams());
			EAITransformMessageResult transformed;
			try
			{
				transformed = DoTransformMessage(new EAITransformMessageParam { XmlOriginal = dataSet.GetXml(), ObjOriginal = dataSet });
			}
			catch
			{
				DoDeleteInitializedDBDePara(new EAIInitializeDeParaParams());
				throw;
			}

			string[] company = EAIHost.CompanyOf(dbs, parms.CodColigada, parms.CodFilial);
			XElement content = transformed.BusinessContent != null ? Serialize(transformed.BusinessContent) : XElement.Parse(transformed.XmlOriginal);
			var message = new XElement("FenviTixMessage",
				new XElement("MessageInformation",
					new XElement("Transaction", Transaction), new XElement("Version", version),
					new XElement("CompanyId", company[0]), new XElement("BranchId", company.Length > 1 ? company[1] : ""),
					new XElement("UserId", parms.CodUsuario), new XElement("Group", parms.Group), new XElement("GroupName", parms.GroupName)),
				new XElement("BusinessMessage",
					new XElement("BusinessEvent", new XElement("Entity", Transaction),
						new XElement("Event", context.Message.EventType == EventTypeEnum.Delete ? "delete" : "upsert")),
					content));
			string text = message.ToString();
			dbs.QueryExec("INSERT INTO GEAIMENSAGEM (TRANSACAO, VERSAO, EVENTO, DATA, MENSAGEM, LOG) VALUES (:TRANSACAO, :VERSAO, :EVENTO, $DATE, :MENSAGEM, :LOG)",
				Transaction, version, context.Message.EventType.ToString(), text, string.Join(Environment.NewLine, Log));

			var ids = prepared.DeParaList.Select(d => new EAIInternalIdItem
			{
				Name = d.TransactionName + "InternalId", Origin = d.ValorRM,
				Destination = Transaction + "|" + EAIHost.OtherApplication + "|" + (string.IsNullOrEmpty(d.ValorExterno) ? EAIHost.OtherId(d.ValorRM) : d.ValorExterno)
			}).ToList();
			var receipt = new XElement("ResponseMessage", new XElement("ReceivedMessage", new XElement("Transaction", Transaction), new XElement("Status", "ok")),
				new XElement("ListOfInternalId", ids.Select(i => new XElement("InternalId", new XElement("Name", i.Name), new XElement("Origin", i.Origin), new XElement("Destination", i.Destination)))));
			EAICompleteDeParaResponseSendResult completed = DoCompleteDeParaResponse(new EAICompleteDeParaResponseSendParams { DeParaList = prepared.DeParaList, InternalIdList = ids });
			DoUpdateDBDePara(new EAIUpdateDBDeParaSendParams { DeParas = completed.Result ?? prepared.DeParaList });
			return receipt.ToString();
		}

		/// <summary>The context of the message and the adapter's own settings.</summary>
		internal EAIContextItem Prepare(IDbServices dbs, DataRowState state, ParamsSimpleSend parms, DataRow config, string version)
		{
			Transaction = parms.Transaction.ToUpperInvariant();
			var context = new EAIContextItem();
			context.Message.EventType = state == DataRowState.Deleted ? EventTypeEnum.Delete : EventTypeEnum.upsert;
			context.RMContext.CodUsuario = parms.CodUsuario;
			context.RMContext.CodSistema = parms.CodSistema;
			context.RMContext.DataSistema = DateTime.Today;
			context.CurrentRoute.Version = version;
			context.CurrentRoute.IdApp = RMSConvert.ToInt32(config["IDAPP"], 1);
			context.CurrentRoute.TransactionApp.App.ID = context.CurrentRoute.IdApp;
			context.CurrentRoute.TransactionApp.Transaction.TransactionName = Transaction;
			AdapterContext = new EAIAdapterContext { DBS = dbs, ContextItem = context };
			APIWebServices = new EAIAPIAdapterBase(new EAIAPIContext(dbs));
			DoInitializeAdapter();
			if (string.IsNullOrEmpty(AdapterName))
				AdapterName = Transaction;
			return context;
		}

		/// <summary>The model as its BusinessContent element.</summary>
		private static XElement Serialize(object model)
		{
			XmlRootAttribute root = model.GetType().GetCustomAttribute<XmlRootAttribute>() ?? new XmlRootAttribute();
			var serializer = new XmlSerializer(model.GetType(), new XmlRootAttribute("BusinessContent") { Namespace = root.Namespace });
			var doc = new XDocument();
			using (XmlWriter writer = doc.CreateWriter())
				serializer.Serialize(writer, model, new XmlSerializerNamespaces(new[] { new XmlQualifiedName("", root.Namespace ?? "") }));
			return doc.Root;
		}

		/// <summary>
		/// Adds to each declared table a column TAG holding the external id: the ERP's own id (its key
		/// values joined with '|') for the record's own ids, the linked external id for the others.
		/// </summary>
		protected internal virtual EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
		{
			var result = new EAIPrepareMessageResult();
			var dataSet = (DataSet)parms.ObjOriginal;
			int idApp = AdapterContext.ContextItem.CurrentRoute.IdApp;
			var seen = new HashSet<string>();
			foreach (InfoTableDePara info in DeParaTables.Where(t => dataSet.Tables.Contains(t.TableName)))
			{
				DataTable table = dataSet.Tables[info.TableName];
				foreach (InfoColumnDePara column in info.ColumnsName)
				{
					bool foreignKey = column.ForeignKeyDePara || column.FieldsForeignKey != null;
					string[] fields = (foreignKey ? column.FieldsForeignKey : column.CamposRm)?.Split('|');
					if (fields == null || !fields.Any(table.Columns.Contains))
						continue;
					string[] defaults = (column.DefaultValuesInternalid ?? "").Split('|');
					string tag = column.TagName.ToUpperInvariant();
					if (!table.Columns.Contains(tag))
						table.Columns.Add(tag, typeof(string));
					foreach (DataRow row in table.Rows)
					{
						DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
						int d = 0;
						string valorRm = string.Join("|", fields.Select(f => table.Columns.Contains(f) ? RMSConvert.ToString(row[f, version]).Trim() : d < defaults.Length ? defaults[d++] : ""));
						EAIMsgDeParaItem link = EAIHost.FindDePara(AdapterContext.DBS, column.TabelaRm, "VALORRM", valorRm).FirstOrDefault(l => l.IdApp == idApp);
						string value;
						if (foreignKey)
						{
							if (link == null && column.InternalIdForeignKeyObrigatorio)
								throw new EAIRejectException(string.Format("{0} ({1}): o registro '{2}' de {3} não tem de/para.", column.ColumnCaption, column.ColumnCaptionCode, valorRm, column.TabelaRm));
							value = link == null ? "" : link.ValorExterno;
						}
						else
						{
							value = valorRm;
							if (seen.Add(column.TabelaRm + "/" + valorRm))
								result.DeParaList.Add(new EAIMsgDeParaItem
								{
									TabelaRM = column.TabelaRm, CamposRm = column.CamposRm, ValorRM = valorRm, ValorExterno = link == null ? "" : link.ValorExterno,
									GlobalId = link == null ? null : link.GlobalId, IdApp = idApp,
									TransactionName = string.IsNullOrEmpty(info.TransactionName) ? Transaction : info.TransactionName
								});
						}
						if (row.RowState == DataRowState.Deleted)
							continue;
						bool readOnly = table.Columns[tag].ReadOnly;
						table.Columns[tag].ReadOnly = false;
						row[tag] = value;
						table.Columns[tag].ReadOnly = readOnly;
					}
				}
			}
			return result;
		}

		/// <summary>The XSLT of DoGetXsltParms over the DataSet's XML gives the BusinessContent.</summary>
		protected internal virtual EAITransformMessageResult DoTransformMessage(EAITransformMessageParam parms)
		{
			XsltParms xsltParms = DoGetXsltParms();
			if (xsltParms == null)
				throw new EAIRejectException("O adaptador " + GetType().Name + " não tem XSLT nem modelo para a mensagem.");
			XslCompiledTransform xslt = EAIHost.LoadXslt(xsltParms.Assembly, xsltParms.ResourceName);
			var output = new StringWriter();
			using (XmlReader input = XmlReader.Create(new StringReader(parms.XmlOriginal)))
			using (XmlWriter writer = XmlWriter.Create(output, new XmlWriterSettings { OmitXmlDeclaration = true }))
				xslt.Transform(input, writer);
			return new EAITransformMessageResult(output.ToString(), parms.ObjOriginal);
		}

		/// <summary>The links of the record's own ids take the id the other application answered with, named by their transaction.</summary>
		protected internal virtual EAICompleteDeParaResponseSendResult DoCompleteDeParaResponse(EAICompleteDeParaResponseSendParams parms)
		{
			foreach (EAIMsgDeParaItem item in parms.DeParaList.Where(d => string.IsNullOrEmpty(d.ValorExterno)))
			{
				EAIInternalIdItem id = parms.InternalIdList.FirstOrDefault(i => i.Origin == item.ValorRM && i.Name == item.TransactionName + "InternalId");
				if (id != null)
					item.ValorExterno = string.Join("|", id.Destination.Split('|').Skip(2));
			}
			return new EAICompleteDeParaResponseSendResult { Result = parms.DeParaList };
		}

		/// <summary>Writes the links on upsert and removes them on delete.</summary>
		protected internal virtual void DoUpdateDBDePara(EAIUpdateDBDeParaSendParams parms)
		{
			List<EAIMsgDeParaItem> links = parms.DeParas.Where(d => !string.IsNullOrEmpty(d.ValorExterno)).ToList();
			if (AdapterContext.ContextItem.Message.EventType == EventTypeEnum.Delete)
				links.ForEach(l => EAIHost.RemoveDePara(AdapterContext.DBS, l));
			else
				EAIHost.SaveDePara(AdapterContext.DBS, links);
			Links.AddRange(links);
		}

		/// <summary>The links written or removed by the message being sent.</summary>
		public List<EAIMsgDeParaItem> Links { get; } = new List<EAIMsgDeParaItem>();
	}
}
