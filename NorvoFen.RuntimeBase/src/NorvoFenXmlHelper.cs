namespace NorvoFen.RuntimeBase
{
	using System.Xml.Linq;

	public static class NorvoFenXmlHelper
	{
		/// <summary>
		/// The XML text indented, one element per line (e.g. before writing a configuration file).
		/// </summary>
		public static string PrettyPrintXml(string xml)
		{
			var document = XDocument.Parse(xml);
			var text = document.ToString(SaveOptions.None);
			return document.Declaration == null ? text : document.Declaration + "\r\n" + text;
		}
	}
}
