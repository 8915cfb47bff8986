/*
 * Data record that ties an entry to SGI values. It is serialized and mapped to columns through
 * public fields.
 */
using GARMEREL.Lib;
using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Lançamento da Sessão SGI 
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinRemLanSGICxt : ObjectItem
	{

		[Column]
		[DataMember]
		public int CodColigada;

		[Column]
		[DataMember]
		public int IdLan;

		[Column(Name = "COD_COMPN")]
		[DataMember]
		public int CodCompn;

		/// <summary>
		/// Maps to COD_VALOROP and is nullable, so a row may carry no value.
		/// </summary>
		[Column(Name = "COD_VALOROP")]
		[DataMember]
		public Nullable<int> CodValorOP;

	}
}
