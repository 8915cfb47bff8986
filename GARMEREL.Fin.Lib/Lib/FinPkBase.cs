using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Lib
{
	/// <summary>Key of a finance record: the company plus a numeric id or a code.</summary>
	public class FinPkBase
	{
		public int Coligada { get; set; }

		public int ID { get; set; }

		public string Codigo { get; set; }
	}

	/// <summary>Wraps a FinPkBase so that two keys with the same values are equal.</summary>
	public class FinPkBaseClassKey
	{
		public FinPkBaseClassKey(FinPkBase classReference)
		{
			ClassReference = classReference;
		}

		public FinPkBase ClassReference { get; private set; }

		public override bool Equals(object obj)
		{
			FinPkBaseClassKey other = obj as FinPkBaseClassKey;
			return other != null && ClassReference.Coligada == other.ClassReference.Coligada
				&& ClassReference.ID == other.ClassReference.ID && ClassReference.Codigo == other.ClassReference.Codigo;
		}

		public override int GetHashCode()
		{
			return (ClassReference.Coligada * 397 ^ ClassReference.ID) * 397 ^ (ClassReference.Codigo ?? string.Empty).GetHashCode();
		}
	}

	/// <summary>Validator protocol: the object is assigned to ObjValidacao, then Validar runs.</summary>
	public interface IFinValidacao<T>
	{
		T ObjValidacao { get; set; }

		bool IsValid { get; }

		string MsgError { get; }

		bool Validar();
	}

	/// <summary>Base of the parameter objects sent to the finance servers.</summary>
	[Serializable]
	[DataContract]
	public class FinBasePar
	{
	}
}
