// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the receive path, from a message
// file to the rows the adapter saves and the id links it leaves.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
	/// <summary>What the host did with a received message.</summary>
	public class ReceiveResult
	{
		public string Transaction { get; set; }
		public string Version { get; set; }
		public string Adapter { get; set; }
		public bool Success { get; set; }
		public string Error { get; set; }
		public Dictionary<string, int> SavedRows { get; } = new Dictionary<string, int>();
		public List<EAIMsgDeParaItem> LinksWritten { get; } = new List<EAIMsgDeParaItem>();
		public List<EAIMsgDeParaItem> LinksRemoved { get; } = new List<EAIMsgDeParaItem>();
		public List<string> Log { get; } = new List<string>();
	}

	/// <summary>A message refused by the host or its adapter.</summary>
	public class EAIRejectException : Exception
	{
		public EAIRejectException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The envelope of a message: MessageInformation (transaction, version, company, branch, internal id,
	/// sharing modes, user), BusinessMessage/BusinessEvent (entity, event, identification keys) and
	/// BusinessMessage/BusinessContent.
	/// </summary>
	public class EAIEnvelope
	{
		public XDocument Document { get; private set; }
		public string Transaction { get; private set; }
		public string Version { get; private set; }
		public string UserId { get; private set; }
		public EventTypeEnum Event { get; private set; }
		public EAIFenviTixItem Item { get; private set; }
		public XElement BusinessContent { get; private set; }

		public static EAIEnvelope Parse(string xml)
		{
			XDocument doc = XDocument.Parse(xml);
			XElement info = doc.Root.Element("MessageInformation") ?? new XElement("MessageInformation");
			XElement evt = doc.Root.Element("BusinessMessage")?.Element("BusinessEvent") ?? new XElement("BusinessEvent");
			Func<XElement, string, string> text = (e, name) => (string)e.Element(name) ?? "";
			var item = new EAIFenviTixItem();
			EAIMessageInformation mi = item.MessageInformation;
			mi.CompanyId = text(info, "CompanyId");
			mi.BranchId = text(info, "BranchId");
			mi.InternalId = text(info, "InternalId");
			mi.CompanySharingMode = text(info, "CompanySharingMode");
			mi.BranchSharingMode = text(info, "BranchSharingMode");
			mi.BusinessUnitySharingMode = text(info, "BusinessUnitySharingMode");
			mi.IsSharedColigada = mi.CompanySharingMode == "C";
			mi.IsSharedFilial = mi.BranchSharingMode == "C";
			mi.IsAllExclusive = !mi.IsSharedColigada && !mi.IsSharedFilial && mi.BusinessUnitySharingMode != "C";
			mi.ReplicateToCompanyGroup = text(info, "ReplicateToCompanyGroup") == "1";
			item.BusinessMessage.BusinessEvent.Entity = text(evt, "Entity");
			foreach (XElement key in evt.Element("Identification")?.Elements("key") ?? Enumerable.Empty<XElement>())
				item.BusinessMessage.BusinessEvent.Identifications.Add(new IdentificationItem { Name = (string)key.Attribute("name"), Value = key.Value });
			return new EAIEnvelope
			{
				Document = doc,
				Transaction = text(info, "Transaction").ToUpperInvariant(),
				Version = text(info, "Version"),
				UserId = text(info, "UserId"),
				Event = text(evt, "Event").Equals("delete", StringComparison.OrdinalIgnoreCase) ? EventTypeEnum.Delete : EventTypeEnum.upsert,
				Item = item,
				BusinessContent = doc.Root.Element("BusinessMessage")?.Elements().FirstOrDefault(e => e.Name.LocalName == "BusinessContent")
			};
		}
	}

	public static partial class EAIHost
	{
		/// <summary>The class whose [AdapterAttr] names the transaction and version, among the program's assemblies.</summary>
		public static Type FindAdapter(string transaction, string version, Type baseType)
		{
			return RMSBroker.Types()
				.FirstOrDefault(t => !t.IsAbstract && baseType.IsAssignableFrom(t) && t.GetCustomAttributes<AdapterAttr>(false)
					.Any(a => a.Transaction.Equals(transaction, StringComparison.OrdinalIgnoreCase) && a.Version == version));
		}

		/// <summary>The XSLT embedded in an assembly under a name, or under a name that ends with it.</summary>
		internal static XslCompiledTransform LoadXslt(Assembly assembly, string name)
		{
			string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n == name || n.EndsWith("." + name));
			if (resource == null)
				throw new EAIRejectException("XSLT não encontrado: " + name);
			var xslt = new XslCompiledTransform();
			using (Stream stream = assembly.GetManifestResourceStream(resource))
			using (XmlReader reader = XmlReader.Create(stream))
				xslt.Load(reader);
			return xslt;
		}

		internal static SharingModeEnum ShareModeOf(object config, SharingModeEnum defaultMode)
		{
			SharingModeEnum? mode = ShareMode(config);
			return mode ?? defaultMode;
		}

		/// <summary>Hands a message to the adapter of its transaction and version, and reports what was saved.</summary>
		public static ReceiveResult Receive(IDbServices dbs, string messageXml)
		{
			var result = new ReceiveResult();
			EAIAdapterReceiveBase adapter = null;
			try
			{
				EAIEnvelope envelope = EAIEnvelope.Parse(messageXml);
				result.Transaction = envelope.Transaction;
				result.Version = envelope.Version;
				DataRow config = ActiveTransaction(dbs, envelope.Transaction);
				if (config == null)
					throw new EAIRejectException("A transação " + envelope.Transaction + " não está habilitada.");
				Type type = FindAdapter(envelope.Transaction, envelope.Version, typeof(EAIAdapterReceiveBase));
				if (type == null)
					throw new EAIRejectException("Nenhum adaptador de recebimento para " + envelope.Transaction + " " + envelope.Version + ".");
				result.Adapter = type.FullName;
				adapter = (EAIAdapterReceiveBase)Activator.CreateInstance(type, true);
				dbs.QueryExec("BEGIN");
				try
				{
					adapter.Run(dbs, envelope, config, result);
					dbs.QueryExec("COMMIT");
				}
				catch
				{
					dbs.QueryExec("ROLLBACK");
					result.SavedRows.Clear();
					result.LinksWritten.Clear();
					result.LinksRemoved.Clear();
					throw;
				}
				result.Success = true;
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				result.Error = inner.Message;
			}
			if (adapter != null)
				result.Log.AddRange(adapter.Log);
			return result;
		}

		/// <summary>Converts a message value to the type of a data-server column: empty text is null for other types.</summary>
		public static object ToColumn(object value, Type type)
		{
			if (value == null || value == DBNull.Value)
				return DBNull.Value;
			if (type.IsInstanceOfType(value))
				return value;
			string text = value as string;
			if (text != null && type != typeof(string) && text.Trim().Length == 0)
				return DBNull.Value;
			if (type == typeof(bool))
				return RMSConvert.ToBoolean(value);
			if (type == typeof(DateTime))
				return text != null ? DateTime.Parse(text, CultureInfo.InvariantCulture) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}

	public abstract partial class EAIAdapterReceiveBase
	{
		internal IRMSDataServer DataServer;
		internal ListInfoTableDePara DeParaTables;
		internal ReceiveResult Result;
		private readonly HashSet<string> _links = new HashSet<string>();
		private readonly HashSet<string> _saved = new HashSet<string>();

		/// <summary>The steps of the receive path, in the host's order.</summary>
		internal void Run(IDbServices dbs, EAIEnvelope envelope, DataRow config, ReceiveResult result)
		{
			Result = result;
			var context = new EAIContextItem { FenviTixItem = envelope.Item };
			context.Message.EventType = envelope.Event;
			context.CurrentRoute.Version = envelope.Version;
			context.CurrentRoute.IdApp = RMSConvert.ToInt32(config["IDAPP"], 1);
			context.CurrentRoute.TransactionApp.App.ID = context.CurrentRoute.IdApp;
			context.CurrentRoute.TransactionApp.Transaction.TransactionName = envelope.Transaction;
			context.CurrentRoute.TransactionApp.App.RMColigadaNoProtheus = RMSConvert.ToString(config["COLIGADANOPROTHEUS"]).Equals("EXCLUSIVA", StringComparison.OrdinalIgnoreCase)
				? EquivalenciaColigadaProtheusEnum.Exclusiva : EquivalenciaColigadaProtheusEnum.Compartilhada;
			context.RMContext.CodUsuario = envelope.UserId.Length > 0 ? envelope.UserId : "mestre";
			context.RMContext.CodSistema = "F";
			context.RMContext.DataSistema = DateTime.Today;
			AdapterContext = new EAIAdapterContext { DBS = dbs, ContextItem = context };
			APIDataServer = new EAIAPIAdapterBase(new EAIAPIContext(dbs));
			APIDeParaReceive = new EAIDeParaReceiveApi(dbs);
			ApiReplicate = new EAIReplicateApi(dbs);
			CompartilhamentoColigada = EAIHost.ShareModeOf(config["COMPARTCOLIGADA"], SharingModeEnum.Shared);
			CompartilhamentoFilial = EAIHost.ShareModeOf(config["COMPARTFILIAL"], SharingModeEnum.Shared);

			DoInitializeDataServer();
			GetInfoProtheus();
			var validation = ValidateLevelCompanyBranch(
				new EAIValidatedSharedModeParams
				{
					RMColigadaNoProtheus = context.CurrentRoute.TransactionApp.App.RMColigadaNoProtheus,
					BranchSharingMode = envelope.Item.MessageInformation.IsSharedFilial ? SharingModeEnum.Shared : SharingModeEnum.Exclusive
				},
				new EAIValidatedSharedModeResult { Validated = true }, CompartilhamentoColigada, CompartilhamentoFilial);
			if (!validation.Validated)
				throw new EAIRejectException(validation.ValidationMessage);
			if (!string.IsNullOrEmpty(validation.ValidationMessage))
				Log.Add("AVISO: " + validation.ValidationMessage);
			DeParaTables = DoGetInfoTableDePara();

			DataServer = RMSBroker.CreateServer<IRMSDataServer>(DataserverName);
			((RMSServer)DataServer).DBS = dbs;
			DataSet schema;
			DataServer.GetDataSet(out schema);
			DsSchemaDataServer = schema;

			DataSet message = PrepareMessage(envelope);
			DoReplicate(new EAIReplicateDataServerParms { DataSet = message });
			EAIExecDataServerResult exec = DoExecute(new EAIExecDataServerParams { DataSet = message });
			DoUpdateDBDePara(new EIAUpdateDataServerDeParaParms { DeParas = exec.DeParas });
		}

		/// <summary>The message DataSet, prepared by the family's steps.</summary>
		internal abstract DataSet PrepareMessage(EAIEnvelope envelope);

		/// <summary>Resolves the external ids of the declared columns to ERP keys through the id links.</summary>
		internal void ResolveDePara(DataSet dataSet)
		{
			int idApp = AdapterContext.ContextItem.CurrentRoute.IdApp;
			foreach (InfoTableDePara info in DeParaTables.Where(t => dataSet.Tables.Contains(t.TableName)))
			{
				DataTable table = dataSet.Tables[info.TableName];
				foreach (InfoColumnDePara column in info.ColumnsName.Where(c => table.Columns.Contains(c.TagName)))
				{
					bool foreignKey = column.ForeignKeyDePara || column.FieldsForeignKey != null;
					string[] targets = (foreignKey ? column.FieldsForeignKey : column.CamposRm)?.Split('|');
					if (targets == null)
						continue;
					foreach (DataRow row in table.Rows)
					{
						if (row.RowState == DataRowState.Deleted)
							continue;
						string external = RMSConvert.ToString(row[column.TagName]).Trim();
						EAIMsgDeParaItem link = external.Length == 0 ? null
							: EAIHost.FindDePara(AdapterContext.DBS, column.TabelaRm, "VALOREXTERNO", external).FirstOrDefault(d => d.IdApp == idApp);
						if (link == null)
						{
							if (column.InternalIdForeignKeyObrigatorio && external.Length > 0)
								throw new EAIRejectException(string.Format("{0} ({1}): o InternalId '{2}' não tem de/para com {3}.",
									column.ColumnCaption, column.ColumnCaptionCode, external, column.TabelaRm));
							continue;
						}
						string[] values = link.ValorRM.Split('|');
						for (int i = 0; i < targets.Length && i < values.Length; i++)
						{
							if (!table.Columns.Contains(targets[i]))
								table.Columns.Add(targets[i]);
							row[targets[i]] = EAIHost.ToColumn(values[i], table.Columns[targets[i]].DataType);
						}
					}
				}
			}
		}

		/// <summary>The key values of a message row, by the data server's key of the table.</summary>
		private static object[] KeyOf(DataRow row, DataColumn[] key)
		{
			return key.Select(c => row.Table.Columns.Contains(c.ColumnName) ? EAIHost.ToColumn(row[c.ColumnName], c.DataType) : DBNull.Value).ToArray();
		}

		/// <summary>
		/// Copies the message rows of one record into the data server's DataSet by column name, keyed by its tables' keys:
		/// of the main table only the record's own row, of the other tables every row.
		/// </summary>
		private Dictionary<DataRow, DataRow> CopyMessage(DataSet message, DataSet dataServer, bool delete, DataRow record)
		{
			var copied = new Dictionary<DataRow, DataRow>();
			foreach (DataTable source in message.Tables)
			{
				DataTable target = dataServer.Tables[source.TableName];
				if (target == null)
					continue;
				foreach (DataRow row in source.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
				{
					if (source == record.Table && row != record)
						continue;
					object[] key = KeyOf(row, target.PrimaryKey);
					if (key.Any(k => k == DBNull.Value))
						continue;
					DataRow existing = target.PrimaryKey.Length > 0 ? target.Rows.Find(key) : null;
					if (delete)
					{
						if (existing != null)
							existing.Delete();
						continue;
					}
					DataRow dest = existing ?? target.NewRow();
					foreach (DataColumn col in source.Columns)
					{
						DataColumn to = target.Columns[col.ColumnName];
						if (to == null || to.ReadOnly || Equals(to.ExtendedProperties[ColProps.ColumnMapped], false))
							continue;
						object value = EAIHost.ToColumn(row[col], to.DataType);
						if (!Equals(dest[to], value))
							dest[to] = value;
					}
					if (existing == null)
						target.Rows.Add(dest);
					copied[row] = dest;
				}
			}
			return copied;
		}

		/// <summary>For each key of the main table: read or start the record, copy, save or delete, and link the saved rows.</summary>
		protected internal virtual EAIExecDataServerResult DoExecute(EAIExecDataServerParams parms)
		{
			var result = new EAIExecDataServerResult();
			bool delete = AdapterContext.ContextItem.Message.EventType == EventTypeEnum.Delete;
			DataTable main = parms.DataSet.Tables[TableName];
			DataTable schema = DsSchemaDataServer.Tables[TableName] ?? DataServer.ReadRecord(AdapterContext.ContextItem.RMContext, new object[0]).Tables[TableName];
			DataColumn[] key = schema.PrimaryKey;
			foreach (DataRow row in main.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList())
			{
				object[] pk = KeyOf(row, key);
				DataSet ds = DataServer.ReadRecord(AdapterContext.ContextItem.RMContext, pk);
				if (!ds.Tables.Contains(TableName))
					DataServer.GetDataSet(out ds);
				ds = DoBeforeCopyDsMessageToDsDataServer(ds);
				Dictionary<DataRow, DataRow> copied = CopyMessage(parms.DataSet, ds, delete, row);
				ds = DoAfterCopyDsMessageToDsDataServer(ds, pk);
				var changes = ds.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Unchanged)
					.Select(r => t.TableName + "|" + string.Join("|", t.PrimaryKey.Select(c => r[c, r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current]))))
					.ToList();
				if (DataServer.SaveRecord(AdapterContext.ContextItem.RMContext, ref ds) > 0)
					foreach (string change in changes.Where(_saved.Add))
					{
						string table = change.Substring(0, change.IndexOf('|'));
						Result.SavedRows[table] = (Result.SavedRows.ContainsKey(table) ? Result.SavedRows[table] : 0) + 1;
					}
				foreach (var pair in copied.Where(p => p.Value.RowState != DataRowState.Detached))
					foreach (DataColumn col in pair.Value.Table.PrimaryKey)
						if (pair.Key.Table.Columns.Contains(col.ColumnName))
							pair.Key[col.ColumnName] = pair.Value[col];
				if (!delete)
					DoAfterUpsert(ds);
			}
			AddOwnLinks(parms.DataSet, result);
			return result;
		}

		/// <summary>The links of the records' own external ids: ValorRM is the record's key columns joined with '|'.</summary>
		private void AddOwnLinks(DataSet message, EAIExecDataServerResult result)
		{
			foreach (InfoTableDePara info in DeParaTables.Where(t => message.Tables.Contains(t.TableName)))
			{
				DataTable table = message.Tables[info.TableName];
				foreach (InfoColumnDePara column in info.ColumnsName.Where(c => !c.ForeignKeyDePara && c.FieldsForeignKey == null && c.CamposRm != null && table.Columns.Contains(c.TagName)))
					foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
					{
						string external = RMSConvert.ToString(row[column.TagName]).Trim();
						string[] campos = column.CamposRm.Split('|');
						if (external.Length == 0 || !campos.All(table.Columns.Contains))
							continue;
						var link = new EAIMsgDeParaItem
						{
							TabelaRM = column.TabelaRm, CamposRm = column.CamposRm, ValorExterno = external,
							ValorRM = string.Join("|", campos.Select(c => RMSConvert.ToString(row[c]).Trim())),
							TransactionName = string.IsNullOrEmpty(info.TransactionName) ? AdapterName : info.TransactionName,
							IdApp = AdapterContext.ContextItem.CurrentRoute.IdApp
						};
						if (_links.Add(link.TabelaRM + "/" + link.ValorExterno))
							result.DeParas.Add(link);
					}
			}
		}

		/// <summary>Writes the links on upsert and removes them on delete.</summary>
		protected internal virtual void DoUpdateDBDePara(EIAUpdateDataServerDeParaParms parms)
		{
			bool delete = AdapterContext.ContextItem.Message.EventType == EventTypeEnum.Delete;
			APIDeParaReceive.UpdateDBDePara(parms.DeParas, AdapterContext.ContextItem.CurrentRoute.IdApp, AdapterContext.ContextItem.Message.EventType,
				AdapterContext.ContextItem.RMContext.CodUsuario);
			(delete ? Result.LinksRemoved : Result.LinksWritten).AddRange(parms.DeParas);
		}

		/// <summary>Copies the rows to the other companies that share them, where the ERP keeps the register per company (COMPARTCOLIGADA Exclusive).</summary>
		protected internal virtual void DoReplicate(EAIReplicateDataServerParms parms)
		{
			if (CompartilhamentoColigada != SharingModeEnum.Exclusive)
				return;
			EAIMessageInformation info = AdapterContext.ContextItem.FenviTixItem.MessageInformation;
			ApiReplicate.ReplicateRegisters(parms.DataSet, new ReplicateParms
			{
				IsAllExclusive = info.IsAllExclusive, IsSharedColigada = info.IsSharedColigada, IsSharedFilial = info.IsSharedFilial,
				ReplicateToCompanyGroup = info.ReplicateToCompanyGroup, BranchSharingMode = info.BranchSharingMode,
				BusinessUnitySharingMode = info.BusinessUnitySharingMode, CompanyId = info.CompanyId, CompanySharingMode = info.CompanySharingMode,
				AppId = AdapterContext.ContextItem.CurrentRoute.IdApp
			});
		}
	}

	public abstract partial class EAIAdapterDataServerBase
	{
		/// <summary>The XSLT named by GetXsltFileName, embedded in GetAssembly(), over the whole message.</summary>
		internal DataSet Transform(EAIEnvelope envelope)
		{
			XslCompiledTransform xslt = EAIHost.LoadXslt(GetAssembly(), GetXsltFileName());
			var output = new StringWriter();
			using (XmlReader input = envelope.Document.CreateReader())
			using (XmlWriter writer = XmlWriter.Create(output, xslt.OutputSettings))
				xslt.Transform(input, writer);
			var dataSet = new DataSet();
			using (var reader = new StringReader(output.ToString()))
				dataSet.ReadXml(reader, XmlReadMode.InferSchema);
			return dataSet;
		}

		internal override DataSet PrepareMessage(EAIEnvelope envelope)
		{
			var parms = new EAIPrepareDataServerResult { DataSet = Transform(envelope) };
			DoBeginPrepareDataset(ref parms);
			ResolveDePara(parms.DataSet);
			DoPrepareDataset(ref parms);
			return parms.DataSet;
		}
	}
}

namespace GARMEREL.Eai.FenviTix.Adapter
{
	public abstract partial class EAIAdapterDataServerObjBase<T>
	{
		/// <summary>
		/// The BusinessContent read into T; the record of the key that the adapter gives read from the
		/// data server, or a new one, with the content's InternalId and CompanyInternalId.
		/// </summary>
		internal override DataSet PrepareMessage(EAIEnvelope envelope)
		{
			if (envelope.BusinessContent == null)
				throw new EAIRejectException("A mensagem não tem BusinessContent.");
			XmlRootAttribute root = typeof(T).GetCustomAttribute<XmlRootAttribute>() ?? new XmlRootAttribute();
			var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute("BusinessContent") { Namespace = root.Namespace });
			XElement content = new XElement(envelope.BusinessContent);
			if (!string.IsNullOrEmpty(root.Namespace))
				foreach (XElement e in content.DescendantsAndSelf().Where(e => e.Name.Namespace == XNamespace.None))
					e.Name = XNamespace.Get(root.Namespace) + e.Name.LocalName;
			using (XmlReader reader = content.CreateReader())
				BusinessContent = (T)serializer.Deserialize(reader);

			string internalId = RMSConvert.ToString(typeof(T).GetProperty("InternalId")?.GetValue(BusinessContent));
			string companyInternalId = RMSConvert.ToString(typeof(T).GetProperty("CompanyInternalId")?.GetValue(BusinessContent));
			// a delete finds its record through the link of its InternalId; an upsert gets its key from the adapter
			var keys = new EAIPrimaryKeysDataServerResult();
			EAIMsgDeParaItem link = envelope.Event != EventTypeEnum.Delete || internalId.Length == 0 ? null
				: APIDeParaReceive.GetDeParaByInternalId(TableName, internalId, AdapterContext.ContextItem.CurrentRoute.IdApp).FirstOrDefault();
			keys.ListPrimaryKeys.Add(new PkItem { InternalId = internalId, PrimaryKeyRM = link == null ? null : link.ValorRM.Split('|') });
			DoGetPrimaryKeysByBusinessContent(ref keys);

			DataSet dataSet = null;
			foreach (PkItem pk in keys.ListPrimaryKeys)
			{
				DataSet ds = null;
				if (pk.PrimaryKeyRM != null)
				{
					DataColumn[] key = DsSchemaDataServer.Tables[TableName].PrimaryKey;
					ds = DataServer.ReadRecord(AdapterContext.ContextItem.RMContext,
						pk.PrimaryKeyRM.Select((v, i) => i < key.Length ? EAIHost.ToColumn(v, key[i].DataType) : v).ToArray());
				}
				if (ds == null || ds.Tables[TableName].Rows.Count == 0)
				{
					// a new record, in the company of the message, whose key the adapter fills
					DataServer.GetDataSet(out ds);
					DataTable table = ds.Tables[TableName];
					DataColumn[] key = table.PrimaryKey;
					table.PrimaryKey = new DataColumn[0];
					foreach (DataColumn col in table.Columns)
						col.AllowDBNull = true;
					DataRow row = table.NewRow();
					for (int i = 0; pk.PrimaryKeyRM != null && i < key.Length && i < pk.PrimaryKeyRM.Length; i++)
						row[key[i]] = EAIHost.ToColumn(pk.PrimaryKeyRM[i], key[i].DataType);
					EAIMessageInformation info = AdapterContext.ContextItem.FenviTixItem.MessageInformation;
					EAIMsgDeParaItem company = EAIHost.FindDePara(AdapterContext.DBS, "GFILIAL", "VALOREXTERNO", info.CompanyId + "|" + info.BranchId).FirstOrDefault();
					if (company != null && table.Columns.Contains("CODCOLIGADA") && row.IsNull("CODCOLIGADA"))
						row["CODCOLIGADA"] = EAIHost.ToColumn(company.GetValorRM("CODCOLIGADA"), table.Columns["CODCOLIGADA"].DataType);
					table.Rows.Add(row);
				}
				if (dataSet == null)
					dataSet = ds;
				else
					dataSet.Merge(ds);
			}
			// the message's rows are new data, as the rows of a transformed message are
			dataSet.EnforceConstraints = false;
			foreach (DataTable table in dataSet.Tables)
				foreach (DataRow row in table.Rows)
					if (row.RowState == DataRowState.Unchanged)
						row.SetAdded();
			DataTable main = dataSet.Tables[TableName];
			foreach (string column in new[] { "INTERNALID", "COMPANYINTERNALID" })
				if (!main.Columns.Contains(column))
					main.Columns.Add(column);
			foreach (DataRow row in main.Rows)
			{
				row["INTERNALID"] = internalId;
				row["COMPANYINTERNALID"] = companyInternalId;
			}

			var parms = new EAIPrepareDataServerObjResult { DataSet = dataSet };
			DoBeginPrepareDataset(ref parms);
			ResolveDePara(parms.DataSet);
			DoPrepareDataset(ref parms);
			return parms.DataSet;
		}
	}
}
