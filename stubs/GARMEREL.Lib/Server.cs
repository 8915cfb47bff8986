// Stand-in for the ERP framework's servers, modules, processes and broker (GARMEREL.Lib, GARMEREL.Lib.Server).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARMEREL.Lib.Data;

namespace GARMEREL.Lib
{
	/// <summary>Who is working and on which system, passed to the data servers.</summary>
	public class RMSContext
	{
		public string CodUsuario { get; set; }

		public string CodSistema { get; set; }

		public DateTime DataSistema { get; set; }
	}

	/// <summary>A server object that works on the database through DBS.</summary>
	public class RMSServer : IRMSServer
	{
		public IDbServices DBS { get; set; }

		public virtual void Dispose()
		{
		}
	}

	/// <summary>Base of the data servers: reads a record or a view into a DataSet and saves it back.</summary>
	public abstract class RMSDataServer : RMSServer, IRMSDataServer
	{
		protected abstract void DoGetDataSet(out DataSet dataSet);

		protected virtual void DoReadView(DataSet dataSet, object[] filter, object ownerData)
		{
		}

		protected abstract void DoReadRecord(DataSet dataSet, object[] primaryKey, object ownerData);

		protected abstract void DoSaveRecord(DataSet dataSet, out int rowsAffected, object ownerData);

		public void GetDataSet(out DataSet dataSet)
		{
			DoGetDataSet(out dataSet);
		}

		public DataSet ReadRecord(RMSContext context, object[] primaryKey, object ownerData = null)
		{
			DataSet dataSet;
			DoGetDataSet(out dataSet);
			DoReadRecord(dataSet, primaryKey, ownerData);
			return dataSet;
		}

		public int SaveRecord(RMSContext context, ref DataSet dataSet, object ownerData = null)
		{
			int rowsAffected;
			DoSaveRecord(dataSet, out rowsAffected, ownerData);
			return rowsAffected;
		}
	}

	public enum RMSProcessStatus
	{
		Ok,
		Error
	}

	/// <summary>Base of the server processes: parameters are read, filled and executed.</summary>
	public abstract class RMSProcess : RMSServer
	{
		public RMSProcessStatus Status { get; protected set; }

		public string StatusMessage { get; protected set; }

		public abstract RMSParamsProc ReadParams();

		public abstract void Execute(ref RMSParamsProc parameters);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RMSServerInfoAttribute : Attribute
	{
		public RMSServerInfoAttribute(Type resourceType, string captionResourceKey, string codSistema)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RMSServerSecurityInfoAttribute : Attribute
	{
		public RMSServerSecurityInfoAttribute(Type resourceType, string captionResourceKey, string codSistema)
		{
		}
	}

	/// <summary>Finds a server by its class name among the program's assemblies and creates it.</summary>
	public static class RMSBroker
	{
		/// <summary>The database that the servers it creates work on, when the caller sets none.</summary>
		public static Func<IDbServices> DefaultDbServices { get; set; } = () => DbServices.Default;

		/// <summary>The types of the program's assemblies: those loaded and those deployed beside it.</summary>
		public static IEnumerable<Type> Types()
		{
			foreach (string file in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "GARMEREL.*.dll"))
				if (!AppDomain.CurrentDomain.GetAssemblies().Any(a => !a.IsDynamic && string.Equals(a.Location, file, StringComparison.OrdinalIgnoreCase)))
					try { System.Reflection.Assembly.LoadFrom(file); } catch (Exception) { }
			return AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } });
		}

		public static T CreateServer<T>(string serverName)
		{
			Type type = Types().FirstOrDefault(t => t.Name == serverName && !t.IsAbstract && typeof(T).IsAssignableFrom(t));
			if (type == null)
				throw new RMSException("Server not found: " + serverName);
			object server = Activator.CreateInstance(type);
			RMSServer rmsServer = server as RMSServer;
			if (rmsServer != null && rmsServer.DBS == null && DefaultDbServices != null)
				rmsServer.DBS = DefaultDbServices();
			return (T)server;
		}
	}
}

namespace GARMEREL.Lib.Data
{
	/// <summary>Runs the framework's portable SQL on the database.</summary>
	public interface IDbServices
	{
		void QueryFill(DataSet dataSet, string tableName, string sql, params object[] parms);

		void QueryFillUnSec(DataSet dataSet, string tableName, string sql, params object[] parms);

		DataTable QuerySelect(string tableName, string sql, params object[] parms);

		object QueryValue(object defaultValue, string sql, params object[] parms);

		bool QueryFind(string sql, params object[] parms);

		int QueryExec(string sql, params object[] parms);
	}
}

namespace GARMEREL.Lib.Server
{
	/// <summary>Base of the server-side helpers: they share the caller's database.</summary>
	public class RMSObject : IDisposable
	{
		public IDbServices DBS { get; set; }

		/// <summary>Creates a facade that works on the same database.</summary>
		protected T CreateFacade<T>() where T : new()
		{
			T facade = new T();
			RMSObject obj = facade as RMSObject;
			if (obj != null)
				obj.DBS = DBS;
			return facade;
		}

		public virtual void Dispose()
		{
		}
	}

	/// <summary>A module of the ERP; it creates the modules it works with on its own database.</summary>
	public class RMSModule : RMSObject
	{
		public static T CreateModule<T>(IDbServices dbs) where T : RMSModule, new()
		{
			return new T { DBS = dbs };
		}

		protected T CreateModule<T>() where T : RMSModule, new()
		{
			return CreateModule<T>(DBS);
		}
	}

	/// <summary>Hands out the next value of a key, per system and company.</summary>
	public interface IRMSAutoInc : IDisposable
	{
		int GetNewValue(string codSistema, int codColigada, string autoIncName, object tableName, object columnName);
	}
}

namespace GARMEREL.Lib.Server
{
	/// <summary>Keeps the last value of each key per system and company in the table GAUTOINC.</summary>
	public class RMSAutoInc : IRMSAutoInc
	{
		private readonly IDbServices _dbs;

		public RMSAutoInc(IDbServices dbs)
		{
			_dbs = dbs;
		}

		public static IRMSAutoInc CreateRMSAutoInc(IDbServices dbs)
		{
			return new RMSAutoInc(dbs);
		}

		public int GetNewValue(string codSistema, int codColigada, string autoIncName, object tableName, object columnName)
		{
			const string where = " WHERE CODSISTEMA = :CODSISTEMA AND CODCOLIGADA = :CODCOLIGADA AND CODAUTOINC = :CODAUTOINC";
			object last = _dbs.QueryValue(null, "SELECT VALAUTOINC FROM GAUTOINC" + where, codSistema, codColigada, autoIncName);
			int value = RMSConvert.ToInt32(last) + 1;
			if (last == null)
				_dbs.QueryExec("INSERT INTO GAUTOINC (CODSISTEMA, CODCOLIGADA, CODAUTOINC, VALAUTOINC) VALUES (:CODSISTEMA, :CODCOLIGADA, :CODAUTOINC, :VALAUTOINC)",
					codSistema, codColigada, autoIncName, value);
			else
				_dbs.QueryExec("UPDATE GAUTOINC SET VALAUTOINC = :VALAUTOINC" + where, value, codSistema, codColigada, autoIncName);
			return value;
		}

		public void Dispose()
		{
		}
	}

	/// <summary>Entry point of the framework's services.</summary>
	public class RMSFluentFactory
	{
		public static RMSFluentFactory Current { get; } = new RMSFluentFactory();

		public IRMSAutoInc RMSAutoInc(IDbServices dbs)
		{
			return new GARMEREL.Lib.Server.RMSAutoInc(dbs);
		}
	}
}
