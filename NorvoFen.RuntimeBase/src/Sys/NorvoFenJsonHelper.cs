namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Globalization;
	using System.Runtime.Serialization.Json;
	using System.Text;
	using System.Xml;

	public static class NorvoFenJsonHelper
	{
		/// <summary>
		/// The value of a text as it is to stand in JSON: "true"/"false" as a truth value, a
		/// number (invariant culture) as a number, anything else as the text itself.
		/// </summary>
		public static object GetRealTypedForJson(this string text)
		{
			if (text == null)
			{
				return null;
			}
			if (bool.TryParse(text, out var b))
			{
				return b;
			}
			if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var l))
			{
				return l;
			}
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) && !double.IsNaN(d) && !double.IsInfinity(d))
			{
				return d;
			}
			return text;
		}

		/// <summary>
		/// True when the file holds one well-formed JSON value; else <paramref name="error"/> tells why
		/// (a file that cannot be read counts as not valid).
		/// </summary>
		public static bool IsValidJson(ZetaLongPaths.ZlpFileInfo file, out Exception error)
		{
			error = null;
			string text;
			try
			{
				text = file.ReadAllText();
			}
			catch (Exception x) when (x is System.IO.IOException || x is UnauthorizedAccessException)
			{
				error = x;
				return false;
			}

			if (string.IsNullOrWhiteSpace(text))
			{
				error = new FormatException($"The file '{file.FullName}' is empty.");
				return false;
			}

			try
			{
				using (var reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(text), XmlDictionaryReaderQuotas.Max))
				{
					while (reader.Read())
					{
					}
				}
				return true;
			}
			catch (Exception x) when (x is XmlException || x is FormatException)
			{
				error = x;
				return false;
			}
		}

		/// <summary>
		/// True when the text is one well-formed JSON value.
		/// </summary>
		public static bool IsValidJson(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				return false;
			}
			try
			{
				using (var reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(text), XmlDictionaryReaderQuotas.Max))
				{
					while (reader.Read())
					{
					}
				}
				return true;
			}
			catch (Exception x) when (x is XmlException || x is FormatException)
			{
				return false;
			}
		}
	}
}
