// Stand-in for the ERP framework's enum helpers and conversions (GARMEREL.Lib).
using System;
using System.ComponentModel;
using System.Globalization;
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

	/// <summary>Tolerant conversions: null, DBNull and empty text give the default.</summary>
	public static class RMSConvert
	{
		static bool IsEmpty(object value)
		{
			return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0);
		}

		public static short ToInt16(object value)
		{
			return IsEmpty(value) ? (short)0 : Convert.ToInt16(value, CultureInfo.InvariantCulture);
		}

		public static int ToInt32(object value)
		{
			return ToInt32(value, 0);
		}

		public static int ToInt32(object value, int defaultValue)
		{
			return IsEmpty(value) ? defaultValue : Convert.ToInt32(value is bool ? value : Convert.ToDecimal(value, CultureInfo.InvariantCulture));
		}

		public static string ToString(object value)
		{
			return ToString(value, string.Empty);
		}

		public static string ToString(object value, string defaultValue)
		{
			return value == null || value == DBNull.Value ? defaultValue : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		public static decimal ToDecimal(object value)
		{
			return ToDecimal(value, 0m);
		}

		public static decimal ToDecimal(object value, decimal defaultValue)
		{
			return IsEmpty(value) ? defaultValue : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
		}

		public static DateTime ToDateTime(object value)
		{
			return IsEmpty(value) ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
		}

		public static bool ToBoolean(object value)
		{
			return ToBoolean(value, false);
		}

		public static bool ToBoolean(object value, bool defaultValue)
		{
			if (IsEmpty(value))
				return defaultValue;
			string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
			bool result;
			if (bool.TryParse(text, out result))
				return result;
			return text == "1" || text.Equals("S", StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>Conversions written as calls on the value.</summary>
	public static class RMSObjectExtensions
	{
		public static string ToRMSString(this object value)
		{
			return RMSConvert.ToString(value);
		}

		public static int ToRMSInt32(this object value)
		{
			return RMSConvert.ToInt32(value);
		}

		public static int ToInt32(this object value, int defaultValue = 0)
		{
			return RMSConvert.ToInt32(value, defaultValue);
		}

		public static string ToString(this object value, string defaultValue)
		{
			return RMSConvert.ToString(value, defaultValue);
		}

		/// <summary>Substring that accepts null and text shorter than asked for.</summary>
		public static string SafeSubstring(this string value, int start, int length)
		{
			if (value == null || start >= value.Length)
				return string.Empty;
			return value.Substring(start, Math.Min(length, value.Length - start));
		}
	}
}
