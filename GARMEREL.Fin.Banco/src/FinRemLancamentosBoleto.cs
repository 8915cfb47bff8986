using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Lançamentos do boleto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinRemLancamentosBoleto : FinRemLancamentosRemessa
	{
		/// <summary>
		/// A parameterless constructor gives every entry its own empty slip, so the delegating
		/// properties never see null.
		/// </summary>
		public FinRemLancamentosBoleto() : this(new FinBoleto())
		{ }

		/// <summary>
		/// Informações do boleto
		/// </summary>
		private FinBoleto _boleto = null;

		/// <summary>
		/// Lista de valores de SGI das operaçőes financeiras do lançamento
		/// </summary>
		public System.Collections.Generic.List<FinRemLanSGICxt> ListaLanValorOpSGI = new System.Collections.Generic.List<FinRemLanSGICxt>();

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public FinRemLancamentosBoleto(FinBoleto boleto)
		{
			// IdBoleto and the CodColigada setter dereference this field, so null here fails on
			// first use.
			_boleto = boleto; // N pode ser null!
		}

		[Column]
		[DataMember]
		public override int CodColigada
		{
			get { return base.CodColigada;}
			// The coligada is also copied onto the slip so both keys stay in step.
			set { base.CodColigada = value; _boleto.CodColigada = value; }
		}

		[Column]
		[DataMember]
		public override int IdLan
		{
			get { return base.IdLan; }
			set { base.IdLan = value; }
		}

		[Column]
		[DataMember]
		public int IdBoleto
		{
			// Reads and writes go to the slip itself; entries that share one slip share its
			// IdBoleto.
			get { return _boleto.IdBoleto; }
			set { _boleto.IdBoleto = value; }
		}

		/// <summary>
		/// Entidade boleto relacionada ao lançamento
		/// </summary>
		[DataMember]
		public FinBoleto Boleto
		{
			get { return _boleto; }
			// Setting null here makes IdBoleto and CodColigada throw afterwards.
			set { _boleto = value; }
		}

		[Column]
		[DataMember]
		public string CodAplicacao { get; set; }

		[Column]
		[DataMember]
		public decimal ValorOriginal { get; set; }

		/// <summary>
		/// DataContract deserialization skips constructors, so the slip is created here before
		/// members that write through it.
		/// </summary>
		[OnDeserializing]
		public new void OnDeserializing(StreamingContext context)
		{
			base.OnDeserializing(context);
			_boleto = new FinBoleto();
		}

	}
}
