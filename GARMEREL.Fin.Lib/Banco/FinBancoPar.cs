using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
	/// <summary>One "nosso número" to generate.</summary>
	[Serializable]
	[DataContract]
	public class FinBancoNossoNumeroPar
	{
	}

	/// <summary>One bar code to generate.</summary>
	[Serializable]
	[DataContract]
	public class FinBancoCodBarrasPar
	{
	}
}
