namespace NorvoFen.Data
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Reads the fields of a data row (where a missing value is null or DBNull) into plain values,
	/// and turns plain values into field values.
	/// </summary>
	public static class DBHelper
	{
		public static bool IsNull(object field)
		{
			return field == null || field is DBNull;
		}

		/// <summary>The field as text; an empty string for a missing value.</summary>
		public static string ReadFieldString(object field)
		{
			return IsNull(field) ? string.Empty : Convert.ToString(field, CultureInfo.InvariantCulture);
		}

		/// <summary>The field as a number; 0 for a missing or empty value.</summary>
		public static int ReadFieldInteger(object field)
		{
			if (IsNull(field))
			{
				return 0;
			}

			if (field is string s)
			{
				return string.IsNullOrWhiteSpace(s) ? 0 : int.Parse(s.Trim(), CultureInfo.InvariantCulture);
			}

			return Convert.ToInt32(field, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The field as a flag; false for a missing value. Numbers (as the database keeps flags) are
		/// true when not 0; text is "true"/"false" or a number.
		/// </summary>
		public static bool ReadFieldBoolean(object field)
		{
			if (IsNull(field))
			{
				return false;
			}

			if (field is bool b)
			{
				return b;
			}

			if (field is string s)
			{
				s = s.Trim();
				if (s.Length == 0)
				{
					return false;
				}

				return bool.TryParse(s, out var parsed)
					? parsed
					: long.Parse(s, CultureInfo.InvariantCulture) != 0;
			}

			return Convert.ToInt64(field, CultureInfo.InvariantCulture) != 0;
		}

		public static void ReadField(out string value, object field)
		{
			value = ReadFieldString(field);
		}

		public static void ReadField(out int value, object field)
		{
			value = ReadFieldInteger(field);
		}

		public static void ReadField(out bool value, object field)
		{
			value = ReadFieldBoolean(field);
		}

		/// <summary>The value as a field value: DBNull for null.</summary>
		public static object WriteField(object value)
		{
			return value ?? DBNull.Value;
		}
	}
}
