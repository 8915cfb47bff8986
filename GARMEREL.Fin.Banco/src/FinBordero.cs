using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Informaçőes do bordero
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class FinBordero : ObjectItem
	{
		/// <summary>
		/// The key object backs CodColigada and IdBordero, so Equals and GetHashCode follow those
		/// two values.
		/// </summary>
		private FinPkBaseClassKey _pk = new FinPkBaseClassKey(new FinPkBase());

		[Column]
		[DataMember]
		public int CodColigada
		{
			get { return _pk.ClassReference.Coligada; }
			set { _pk.ClassReference.Coligada = value; }
		}

		[Column]
		[DataMember]
		public int IdBordero
		{
			get { return _pk.ClassReference.ID; }
			set { _pk.ClassReference.ID = value; }
		}

		/// <summary>
		/// Conta associada ao bordero
		/// </summary>
		private FinRemCxa _contaCaixa = new FinRemCxa();

		/// <summary>
		/// Coligada do caixa
		/// </summary>
		[Column]
		[DataMember]
		public int CodcolCxa 
		{
			get { return _contaCaixa.CodColigada; }
			set { _contaCaixa.CodColigada = value; }
		}

		/// <summary>
		/// Código do caixa
		/// </summary>
		[Column]
		[DataMember]
		public string CodCxa 
		{
			get { return _contaCaixa.CodCxa; }
			set { _contaCaixa.CodCxa = value; }
		}

		/// <summary>
		/// Descriçăo do Bordero
		/// </summary>
		[Column]
		[DataMember]
		public string Descricao { get; set; }

		/// <summary>
		/// Código da filial
		/// </summary>
		[Column]
		[DataMember]
		public int CodFilial { get; set; }

		/// <summary>
		/// Código do usuario que criou o bordero
		/// </summary>
		[Column]
		[DataMember]
		public string CodUsuario { get; set; }

		/// <summary>
		/// Data de emissăo do bordero
		/// </summary>
		[Column]
		[DataMember]
		public DateTime Data { get; set; }

		/// <summary>
		/// Data de validade no bordero
		/// </summary>
		[Column]
		[DataMember]
		public DateTime Validade { get; set; }

		/// <summary>
		/// Código do usuario que autorizou o bordero
		/// </summary>
		[Column]
		[DataMember]
		public string CodUsuarioAutz { get; set; }

		/// <summary>
		/// Status do bordero
		/// </summary>
		[Column]
		[DataMember]
		public FinStatusRemessaBorderoEnum StatusRemessa { get; set; }

		/// <summary>
		/// Informaçőes da conta do bordero
		/// </summary>
		[DataMember]
		public FinRemCxa ContaCaixa
		{
			get { return _contaCaixa; }
			// Replacing the account changes what CodcolCxa and CodCxa return; assigning null makes
			// them throw.
			set { _contaCaixa = value; }
		}

		/// <summary>
		/// Informaçőes do Convenio do bordero
		/// </summary>
		[DataMember]
		public FinConvenioBase Convenio { get; set; }

		/// <summary>
		/// Listas de Lancamentos que pertencem ao bordero
		/// </summary>
		public List<FinRemLancamentosBordero> ListaLancamentos { get; set; }

		/// <summary>
		/// Busca por Borderos na lista
		/// </summary>
		/// <param name="codColigada">Código da coligada</param>
		/// <param name="idBordero">Código do bordero</param>
		/// <returns>Predicate</returns>
		public static Predicate<FinBordero> Find(int codColigada, int idBordero)
		{
			return delegate(FinBordero bordero)
			{
				return (bordero.CodColigada == codColigada && bordero.IdBordero == idBordero);
			};
		}

		#region Members From Object

		/// <summary>
		/// Delegates to the key object, so equality is decided there against the other borderô's key.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is FinBordero other && _pk.Equals(other._pk);
		}

		public override int GetHashCode()
		{
			return _pk.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("Coligada: {0} | IdBorderô: {1} ",CodColigada,IdBordero);
		} 
		#endregion

		/// <summary>
		/// Constructors do not run during DataContract deserialization, so both delegates are
		/// rebuilt before members are set.
		/// </summary>
		[OnDeserializing]
		public new void OnDeserializing(StreamingContext context)
		{
			this._pk = new FinPkBaseClassKey(new FinPkBase());
			this._contaCaixa = new FinRemCxa();
		}
	}
}
