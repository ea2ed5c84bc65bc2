// Stand-in for ZetaHtmlCleanup: XHtmlCleaner turns HTML into well-formed XHTML (lower-case names,
// closed elements, quoted attributes) by reading it with SgmlReader and writing it as XML.
using System.IO;
using System.Xml;
using Sgml;

namespace ZetaHtmlCleanup
{
    public class XHtmlCleaner
    {
        private const string XhtmlNamespace = "http://www.w3.org/1999/xhtml";

        /// <summary>
        /// Returns the HTML as XHTML; with <paramref name="addXhtmlNamespace"/> the html root element
        /// gets the XHTML namespace.
        /// </summary>
        public string MakeXHtmlConform(bool addXhtmlNamespace, string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }

            using (var reader = new SgmlReader())
            using (var converted = new StringWriter())
            {
                reader.DocType = "HTML";
                reader.CaseFolding = CaseFolding.ToLower;
                reader.WhitespaceHandling = WhitespaceHandling.All;
                reader.InputStream = new StringReader(html);

                using (var writer = new XmlTextWriter(converted))
                {
                    reader.Read();
                    while (!reader.EOF)
                    {
                        writer.WriteNode(reader, true);
                    }
                }

                var doc = new XmlDocument { XmlResolver = null, PreserveWhitespace = true };
                doc.LoadXml(converted.ToString());

                var root = doc.DocumentElement;
                if (addXhtmlNamespace && root != null && root.Name == "html")
                {
                    root.SetAttribute("xmlns", XhtmlNamespace);
                }

                return root?.OuterXml ?? string.Empty;
            }
        }
    }
}
