using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Validador base para os itens do boleto selecionados nas telas de geraçăo de remessa de boletos.
	/// </summary>
	public abstract class FinRemValidaBoletoRemessa<T> : IFinValidacao<T>
	{
		/// <summary>
		/// Must be set before Validar, which reads it.
		/// </summary>
		public T ObjValidacao { get; set; }

		public abstract bool IsValid { get; }

		public abstract string MsgError { get; }

		public abstract bool Validar();
	}
}
