using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Sgml;
using ZetaHtmlCleanup;

namespace MireTix.Helper
{
	public sealed class HtmlCleanupController
	{
		private static XHtmlCleaner _tidy;

		public string CheckMakeXHtmlConform(string inputHtml)
		{
			if (string.IsNullOrEmpty(inputHtml))
			{
				return inputHtml;
			}

			// must convert first with SgmlReader because the cleaner may crash with some HTML
			SgmlReader sgmlReader = new SgmlReader();
			sgmlReader.DocType = "HTML";
			sgmlReader.Dtd = SgmlHtmlDtd.Html;
			using (sgmlReader)
			{
				using (StringReader reader = new StringReader(removeScripts(inputHtml)))
				{
					using(StringWriter converted = new StringWriter())
					{
						using (StringWriter errorWriter = new StringWriter())
						{
							using (XmlTextWriter xmlWriter = new XmlTextWriter(converted))
							{
								sgmlReader.InputStream = reader;
								sgmlReader.ErrorLog = errorWriter;

								// we are parsing with SgmlReader while jumping to end of file
								sgmlReader.Read();
								while (!sgmlReader.EOF)
								{
									xmlWriter.WriteNode(sgmlReader, true);
								}
								xmlWriter.Flush();
								xmlWriter.Close();

								string errors = errorWriter.ToString();
								if (!string.IsNullOrEmpty(errors))
								{
									Trace.TraceWarning("Errors while converting HTML to XHTML: {0}", errors);
								}

								// clean, valid html should remain intact
								return doCleanUp(converted.ToString());
							}
						}
					}
				}
			}
		}

		private static string removeScripts(string html)
		{
			return Regex.Replace(html, @"<script.*?>.*?</script>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
		}

		private static string doCleanUp(string html)
		{
			// The cleaner rewrites the generator meta tag, so the original generator tag is restored afterwards.
			if (_tidy == null)
			{
				_tidy = new XHtmlCleaner();
			}
			string oldGeneratorTags = HtmlMetaGeneratorTools.GetGeneratorTag(html);
			string newHtml = _tidy.MakeXHtmlConform(true, html);
			string newGeneratorTags = HtmlMetaGeneratorTools.GetGeneratorTag(newHtml);
			if (!string.IsNullOrEmpty(oldGeneratorTags) && !string.IsNullOrEmpty(newGeneratorTags))
			{
				newHtml = newHtml.Replace(newGeneratorTags, oldGeneratorTags);
			}

			// we don't need the namespace info: remove it!
			newHtml = Regex.Replace(newHtml, @"xmlns\s*=\s*[""'][^""']+[""']", string.Empty, RegexOptions.IgnoreCase);
			return newHtml;
		}
	}
}
