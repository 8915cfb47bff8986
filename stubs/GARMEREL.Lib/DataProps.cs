// Stand-in for the ERP framework's screen metadata (GARMEREL.Lib): DataProps keeps the
// key/value pairs that property classes set on a table or on its columns, in their ExtendedProperties.
using System.Data;

namespace GARMEREL.Lib
{
	/// <summary>Keys of a column's screen metadata; stored as given, never interpreted.</summary>
	public enum ColProps
	{
		Alignment, AllowDBNull, AllowEdit, AllowNull, Audit, AutoUpper, BaseColumnNames, Caption, CaptionDescLook,
		Captions, CheckedValue, CodeItems, CodeList, CodedByUser, ColCaption, ColumnMapped, CombineList, ComboItems,
		CommitUpdate, Connection, Control, ControlFalse, ControlText, ControlTrue, ControlType, DataComboText,
		DataComboValues, DataFormat, DataSet, DataType, DefaultValue, DefaultValueColumnName, Description,
		DisplayLabel, DisplayMember, DisplayWidth, DnDParam, DnDRefrence, Enum, EnumList, EnumValues, Filtrable,
		Filtrator, FkCascade, Header, HelpPriority, Hidden, HighlightColumn, HighlightKeyColumn, Hint, Identity,
		IdentityGenerator, IgnoreCopy, IsColAutomatic, ItemsDescription, ItemsValues, Key, KeyField, ListCodes,
		ListValues, LookupActionName, LookupKeys, LookupResultCols, LookupShowCols, LookupSqlSentence, LookupTable,
		Mandatory, MaxChars, MaxLength, NewRow, NoAdd, NotNull, Order, OriginalColumns, ParentRelations, Precision,
		Property, RTActParmsDet, RTActResultCol, RTActResultDet, RTActResultFld, RTAction, ReadOnly, Readonly,
		ReferenceDescFields, ReferenceFilters, ReferenceKeyFields, ReferenceRefFields, ReferenceRelationName,
		Relations, ReportVisible, Required, Searchable, Short, ShowGrid, ShowInGrid, Size, TagDataSize, Type,
		TypeTime, UncheckedValue, UseInUI, ValueChecked, ValueListAction, ValueListDisplayDataFields,
		ValueListKeyDataFields, ValueListResultCaptions, ValueListResultDataFields, ValueUnchecked, Visible, Width,
		ColFixedWidth, ColFixedHeight, ColDefValue, ColCtrl, ColList, ColListC, ColInitValue, ColAction,
		ColActionParamWHFields, ColActionShowFields, ColActionRetFields, ColActionParamWHQuery, ColReadOnly
	}

	/// <summary>Keys of a table's screen metadata.</summary>
	public enum TabProps
	{
		ActFormAutoGenerate, AddNewChildTitleKeys, AllowAddNew, Caption, DisplayLabel, Hierarchical, IdentityColumn,
		IdentityGroupBy, Key, KeyFields, PKColsNames, PrimaryKey, PrimaryKeyCols, PrimaryKeys, SugestiveColSequence,
		Tab, TabCaption
	}

	/// <summary>Editor kinds a column can be shown with.</summary>
	public enum ControlType
	{
		AutoComplete, CheckBox, Combo, ComboBox, DatasetLookup, DropDown, DropDownList, ListEditor, PesqQuery,
		RTList, RTValue, Text, TrueFalseList, YesNo, YesOrNoCheckBox, lookup,
		Combobox = ComboBox
	}

	public enum TypeTime { Date }

	public class DateDataFormat { }
	public class DateTimeDataFormat { }
	public class Float2DataFormat { }
	public class Float4DataFormat { }

	public static class DataProps
	{
		public const TabProps tpCaption = TabProps.Caption, tpPrimaryKey = TabProps.PrimaryKey;
		public const ColProps cpVisible = ColProps.Visible, cpCaption = ColProps.Caption, cpReadOnly = ColProps.ReadOnly,
			cpDefaultValue = ColProps.DefaultValue, cpAllowNull = ColProps.AllowNull;

		/// <summary>Sets key/value pairs on the table; a later value of a key replaces the earlier one.</summary>
		public static void SetProps(this DataTable table, params object[] pairs)
		{
			Store(table.ExtendedProperties, pairs);
		}

		/// <summary>Sets key/value pairs on a column of the table.</summary>
		public static void SetProps(this DataTable table, string column, params object[] pairs)
		{
			Store(table.Columns[column].ExtendedProperties, pairs);
		}

		private static void Store(PropertyCollection props, object[] pairs)
		{
			for (int i = 0; i < pairs.Length; i += 2)
				props[pairs[i]] = pairs[i + 1];
		}
	}

	/// <summary>Base of the classes that dress a DataSet's tables for screens.</summary>
	public class DataSetProperties
	{
		protected const ColProps ColCaption = ColProps.ColCaption, ColFixedWidth = ColProps.ColFixedWidth,
			ColFixedHeight = ColProps.ColFixedHeight, ColDefValue = ColProps.ColDefValue, ColCtrl = ColProps.ColCtrl,
			ColList = ColProps.ColList, ColListC = ColProps.ColListC, ColInitValue = ColProps.ColInitValue,
			ColAction = ColProps.ColAction, ColActionParamWHFields = ColProps.ColActionParamWHFields,
			ColActionShowFields = ColProps.ColActionShowFields, ColActionRetFields = ColProps.ColActionRetFields,
			ColActionParamWHQuery = ColProps.ColActionParamWHQuery, ColReadOnly = ColProps.ColReadOnly;
	}
}
