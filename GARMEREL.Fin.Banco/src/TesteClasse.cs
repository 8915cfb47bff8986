/*
 * Exposes the Remetidos flag of an internally held FinRemessaCobrancaParamsProc as a serialized,
 * column-mapped property.
 */
using GARMEREL.Lib;
using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	[Serializable]
	[DataContract(Namespace = "http://www.valrelin.com.br/GARMEREL/")]
	public class TesteClasse : ObjectItem
	{
		private FinRemessaCobrancaParamsProc _OpcoesTela = new FinRemessaCobrancaParamsProc();

		[Column]
		[DataMember]
		public bool Remetidos
		{
			// Reads and writes go straight through to that object.
			get { return _OpcoesTela.Remetidos; }
			set { _OpcoesTela.Remetidos = value; }
		}
	}
}
