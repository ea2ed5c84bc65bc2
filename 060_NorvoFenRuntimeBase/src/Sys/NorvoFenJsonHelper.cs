namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Runtime.Serialization.Json;
	using System.Text;
	using System.Xml;

	public static class NorvoFenJsonHelper
	{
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
