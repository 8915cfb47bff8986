// Stand-in for the ERP framework's enum helpers and conversions (GARMEREL.Lib).
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace GARMEREL.Lib
{
	/// <summary>
	/// Codes and display texts of an enum: the code is the member's number, the text its
	/// [Description] or its name; the lists join them with ';' in the same order.
	/// </summary>
	public static class RMSEnum<T>
	{
		private static T[] Values
		{
			get { return System.Enum.GetValues(typeof(T)).Cast<T>().Distinct().ToArray(); }
		}

		public static string CodeList
		{
			get { return string.Join(";", Values.Select(Code)); }
		}

		public static string DescriptionList
		{
			get { return string.Join(";", Values.Select(Description)); }
		}

		public static string Code(T value)
		{
			return Convert.ToInt64(value).ToString();
		}

		public static string Description(T value)
		{
			FieldInfo field = typeof(T).GetField(value.ToString());
			DescriptionAttribute attr = field == null ? null : field.GetCustomAttribute<DescriptionAttribute>();
			return attr != null ? attr.Description : value.ToString();
		}

		public static T Enum(string code)
		{
			return (T)System.Enum.ToObject(typeof(T), Convert.ToInt64(code));
		}
	}

	public static class RMSConvert
	{
		public static short ToInt16(object value)
		{
			return value == null || value == DBNull.Value ? (short)0 : Convert.ToInt16(value);
		}
	}
}
