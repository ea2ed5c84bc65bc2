/*
 * Turns HTML text into a cleaned XmlDocument for subclasses to refine. ParseInput strips xmlns
 * attributes from raw text. CreateDocument rejects empty or PDF-like content, loads the rest
 * through SgmlReader with lowercase names and preserved whitespace, and then runs the private
 * cleanup pass. That pass calls the abstract DoCleanup hook before its final removal of empty
 * nodes. Parse failures of the three caught kinds give an empty document instead of an exception.
 */
using Sgml;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using MireTix.Helper;
using MireTix.Helper.Xml;
using XmlHelper = MireTix.Helper.Xml.XmlHelper;
using MireTix.Helper.Xslt;

namespace MireTix.Parser.Html
{
    /// <summary>
    /// Base class for HTML parsers.
    /// Use this as a basis for your own parser classes.
    /// </summary>
    internal abstract class HtmlParserBase
    {
        /// <summary>
        /// Does cleanup processing after SGML reader has been loaded,
        /// but XML document hasn't been cleaned yet.
        /// </summary>
        /// <param name="xml">XML to cleanup.</param>
        protected abstract void DoCleanup(XmlDocument xml);

        /// <summary>
        /// Static ParseInput just cleans up the XML-incompatible XMLNS namespaces
        /// </summary>
        /// <param name="input">HTML input</param>
        /// <returns>Cleaned version of the HTML input</returns>
        internal static string ParseInput(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            // The match is lazy and ends at the next quote of either kind, so <html xmlns="x"
            // lang="en"> becomes <html  lang="en">. Prefixed forms such as xmlns:foo are not
            // matched by this pattern.
            input = Regex.Replace(input, @"xmlns\s*=\s*[""'].*?[""']", string.Empty, RegexOptions.IgnoreCase);
            return input;
        }

        /// <summary>
        /// This is a basic implementation how to create a XmlDocument from a HTML string.
        /// Is not perfect, but usually works good enough.
        /// </summary>
        /// <param name="content">The content as string.</param>
        /// <returns>A cleaned version of the HTML as XmlDocument.</returns>
        internal XmlDocument CreateDocument(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                // Empty input, binary input and the caught parse errors all give a new empty
                // document, so callers must handle a document without a root element.
                return new XmlDocument();
            }

            if (isBinary(content))
            {
                // Only the first 50 characters are logged, so large binary content does not flood
                // the trace.
                Trace.TraceWarning("Content '{0}...', is binary, ignoring.", content.Length > 50 ? content.Substring(0, 50) : content);
                return new XmlDocument();
            }

            // Only ArgumentException, SgmlParseException and InvalidOperationException are caught;
            // any other exception reaches the caller.
            try
            {
                // Lowercase case folding lets the later name-based removals such as script and
                // style match regardless of how the source wrote them. A null XmlResolver keeps
                // the document from fetching external resources while loading.
                using (var txtReader = new StringReader(content))
                {
                    // Create Sgml-Reader
                    using (var reader = new SgmlReader
                    {
                        DocType = "HTML",
                        Dtd = SgmlHtmlDtd.Html,
                        CaseFolding = CaseFolding.ToLower,
                        WhitespaceHandling = WhitespaceHandling.All,
                        InputStream = txtReader
                    })
                    {
                        // XML doc
                        var xml = new XmlDocument
                        {
                            PreserveWhitespace = true,
                            XmlResolver = null
                        };

                        // load...
                        xml.Load(reader);

                        // cleanup..
                        return cleanup(xml);
                    }
                }
            }
            catch (ArgumentException ex)
            {
                Trace.TraceWarning("Ignoring exception during SGML parsing: {0}", ex);
                return new XmlDocument();
            }
            catch (SgmlParseException ex)
            {
                Trace.TraceWarning("Ignoring exception during SGML parsing: {0}", ex);
                return new XmlDocument();
            }
            catch (InvalidOperationException ex)
            {
                Trace.TraceWarning("Ignoring exception during SGML parsing: {0}", ex);
                return new XmlDocument();
            }
        }

        /// <summary>
        /// Determines if the content is binary. This case can happen if
        /// a link to binary data is present in an anchor link and we are trying to open it.
        /// Example: http://www.gutenberg.org/files/1400/1400.txt
        /// </summary>
        /// <param name="content">Content</param>
        /// <returns>Binary</returns>
        private static bool isBinary(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return false;
            }

            // Only the first 30 characters are inspected, so a marker later in the text is not
            // detected.
            if (content.Length > 30)
            {
                content = content.Substring(0, 30);
            }

            // For example, text starting with "%PDF-" counts as binary. Any other binary format is
            // not recognised here and goes on to the SGML parser.
            if (content.Contains("%PDF"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cleans up the given XmlDocument
        /// </summary>
        /// <param name="xml">XML</param>
        /// <returns>Cleaned up XML</returns>
        private XmlDocument cleanup(XmlDocument xml)
        {
            // remove comments
            XmlHelper.RemoveAll(xml.SelectNodes("//comment()"));

            // remove Whitespace and CDATA
            XmlHelper.RemoveAll(XmlHelper.GetNodesOfType(xml, XmlNodeType.Whitespace, XmlNodeType.CDATA));

            // remove all Java-Script-Tags.
            XmlHelper.RemoveNodesOfName(xml, "script");

            // remove all style properties
            XmlHelper.RemoveNodesOfName(xml, "style");

            // remove all forms
            XmlHelper.RemoveNodesOfName(xml, "form");

            // remove all "on...=" event handlers
            XmlHelper.RemoveAll(xml.SelectNodes("//*/@*[z:starts-with-ci(name(), 'on')]", XPathHelper.GetCommonFunctionsContext()));

            // remove links with javascript:
            XmlHelper.RemoveAll(xml.SelectNodes("//a[z:starts-with-ci(@href, 'javascript:')]", XPathHelper.GetCommonFunctionsContext()));

            // do cleanup
            DoCleanup(xml);

            // remove all empty element nodes
            XmlHelper.RemoveAll(xml.SelectNodes("*[not(*) and not(text()[normalize-space()])]"));

            // The document is edited in place and returned. Comments, whitespace and CDATA,
            // script, style and form elements, on-prefixed attributes and javascript: anchors are
            // all removed before DoCleanup runs, so overrides never see them.
            return xml;
        }
    }
}
