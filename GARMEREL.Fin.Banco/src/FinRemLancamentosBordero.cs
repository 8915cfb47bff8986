/*
 * Entry of a bordero that keeps a reference to its FinBordero. CodColigada and IdLan pass straight
 * through to the base class.
 */
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Lançamentos do bordero.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinRemLancamentosBordero : FinRemLancamentosRemessa
	{
		/// <summary>
		/// The parameterless form builds an empty FinBordero, so Bordero is not null after default
		/// construction.
		/// </summary>
		public FinRemLancamentosBordero() : this(new FinBordero())
		{
		}

		/// <summary>
		/// Informaçőes do bordero
		/// </summary>
		private FinBordero _bordero = null;

		/// <summary>
		/// Construtor padrăo.
		/// </summary>
		public FinRemLancamentosBordero(FinBordero bordero)
		{
			_bordero = bordero;
		}

		[Column]
		[DataMember]
		public override int CodColigada
		{
			get { return base.CodColigada; }
			set { base.CodColigada = value; }
		}

		[Column]
		[DataMember]
		public override int IdLan
		{
			get { return base.IdLan; }
			set { base.IdLan = value; }
		}

		/// <summary>
		/// Stored on this entry only. Setting it does not change Bordero.IdBordero.
		/// </summary>
		[Column]
		[DataMember]
		public int IdBordero { get; set; }

		/// <summary>
		/// Entidade Bordero relacionado ao lançamento
		/// </summary>
		[DataMember]
		public FinBordero Bordero
		{
			get { return _bordero; }
			set { _bordero = value; }
		}

		/// <summary>
		/// Deserialization skips constructors, so the base state and a fresh FinBordero are rebuilt
		/// here before the members are read.
		/// </summary>
		[OnDeserializing]
		public new void OnDeserializing(StreamingContext context)
		{
			base.OnDeserializing(context);
			_bordero = new FinBordero();
		}
	}
}
