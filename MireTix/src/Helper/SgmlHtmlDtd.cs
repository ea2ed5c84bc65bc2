using System.IO;
using System.Xml;
using Sgml;

namespace MireTix.Helper
{
	/// <summary>
	/// The HTML DTD that SgmlReader ships. The served package (1.8.11) embeds it as "Html.dtd" but looks
	/// for "SgmlReaderDll.Html.dtd", so DocType = "HTML" alone reads without it (no empty elements, no
	/// implied end tags); the readers are given it directly.
	/// </summary>
	internal static class SgmlHtmlDtd
	{
		public static readonly SgmlDtd Html = load();

		private static SgmlDtd load()
		{
			using (var reader = new StreamReader(typeof(SgmlReader).Assembly.GetManifestResourceStream("Html.dtd")))
			{
				return SgmlDtd.Parse(null, "HTML", reader, null, null, new NameTable());
			}
		}
	}
}
