// Stand-in for the ERP framework's process parameters and service plumbing (GARMEREL.Lib).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARMEREL.Lib
{
	/// <summary>Parameters of a server process, with the keys of the records it works on.</summary>
	[Serializable]
	[DataContract]
	public class RMSParamsProc
	{
		public virtual string CodUsuario { get; set; }

		[DataMember]
		public List<object[]> PrimaryKeyList { get; set; }

		[DataMember]
		public bool SaveLogInDatabase { get; set; }

		[DataMember]
		public bool SaveParamsExecution { get; set; }
	}

	/// <summary>Caption of a process parameter, given as text or as a key of a resource class.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ParamsProcAttribute : Attribute
	{
		public ParamsProcAttribute(string caption)
		{
		}

		public ParamsProcAttribute(Type resourceType, string resourceKey)
		{
		}
	}

	public static class Contract
	{
		public const string Namespace = "http://www.valrelin.com.br/GARMEREL/";
	}

	public interface IRMSServer : IDisposable
	{
	}

	/// <summary>A data server: the DataSet of its record, read by key and saved back.</summary>
	public interface IRMSDataServer : IRMSServer
	{
		void GetDataSet(out System.Data.DataSet dataSet);

		System.Data.DataSet ReadRecord(RMSContext context, object[] primaryKey, object ownerData = null);

		int SaveRecord(RMSContext context, ref System.Data.DataSet dataSet, object ownerData = null);
	}

	public interface IRMSProcess : IRMSServer
	{
	}

	public class RMSException : Exception
	{
		public RMSException(string message) : base(message)
		{
		}

		public static void Throw(string message)
		{
			throw new RMSException(message);
		}
	}

	/// <summary>A validation failure, with the messages of every rule that failed.</summary>
	public class RMSValidateException : RMSException
	{
		public RMSValidateException(string message) : base(message)
		{
		}
	}

	public class RMSApplicationException : RMSException
	{
		public RMSApplicationException(string message) : base(message)
		{
		}
	}
}
