// Stand-in for the ERP framework's mapped row objects (GARMEREL.Lib).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARMEREL.Lib
{
	/// <summary>Base of the objects whose [Column] members stand for table columns.</summary>
	[Serializable]
	[DataContract]
	public class ObjectItem
	{
	}

	/// <summary>Marks a member bound to the table column of its name, or of Name; BoolValues gives "true;false" codes.</summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class ColumnAttribute : Attribute
	{
		public string Name { get; set; }

		public string BoolValues { get; set; }
	}

	[Serializable]
	[CollectionDataContract]
	public class ObjectList<T> : List<T> where T : ObjectItem
	{
	}
}
