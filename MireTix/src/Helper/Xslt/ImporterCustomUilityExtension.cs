/*
 * Supplies the XPath context that makes the importer's extension functions callable from XPath
 * queries. When a query calls a prefixed function, ResolveFunction looks up the prefix's
 * namespace. For the extension namespace it returns an XPathExtensionFunctions object that carries
 * the function name, the allowed argument count and the result type. Variables are not supported:
 * prefixed ones raise an error and unprefixed ones resolve to null. The whitespace and
 * document-order callbacks return fixed values.
 */
namespace MireTix.Helper.Xslt
{
    using System;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;

    /// <summary>
    /// A name and value pair with no behaviour of its own.
    /// </summary>
    public class XltVariablePair
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    internal class ImporterCustomXsltContext : XsltContext
    {
        #region Felder

        /// <summary>
        /// The prefix intended for the extension functions. Resolution checks only the namespace
        /// URI, so any prefix mapped to ExtensionsNamespaceUri works.
        /// </summary>
        internal const string ExtensionsNamespace = "z";

        internal const string ExtensionsNamespaceUri = "http://garvarel";

        private readonly XsltArgumentList _argList;

        #endregion

        #region Konstruktoren und Destruktoren

        /// <summary>
        /// Leaves ArgList null.
        /// </summary>
        public ImporterCustomXsltContext()
        {
        }

        public ImporterCustomXsltContext(NameTable nt, XsltArgumentList args)
            : base(nt)
        {
            _argList = args;
        }

        #endregion

        #region Properties

        public override bool Whitespace
        {
            get
            {
                return true;
            }
        }

        public XsltArgumentList ArgList
        {
            get
            {
                return _argList;
            }
        }

        #endregion
        #region Methoden

        /// <summary>
        /// LookupNamespace finds only prefixes added to this context's namespace scope, so the
        /// prefix must be mapped to ExtensionsNamespaceUri before the query is evaluated.
        /// </summary>
        public override IXsltContextFunction ResolveFunction(
            string prefix, string name, XPathResultType[] argTypes)
        {
            // Handle custom extension functions
            if (LookupNamespace(prefix) == ExtensionsNamespaceUri)
            {
                // Each case fixes the minimum and maximum argument counts and the result type. For
                // example, is-empty takes exactly one argument and equals-ci exactly two. An
                // unknown name falls through to null and stays unresolved.
                switch (name)
                {
                    case "is-empty":
                        return new XPathExtensionFunctions(1, 1, XPathResultType.Boolean, argTypes, name);
                    case "is-non-empty":
                        return new XPathExtensionFunctions(1, 1, XPathResultType.Boolean, argTypes, name);
                    case "equals-ci":
                        return new XPathExtensionFunctions(2, 2, XPathResultType.Boolean, argTypes, name);
                    case "starts-with-ci":
                        return new XPathExtensionFunctions(2, 2, XPathResultType.Boolean, argTypes, name);
                    case "lower-case":
                        return new XPathExtensionFunctions(1, 1, XPathResultType.String, argTypes, name);
                    case "contains-ci":
                        return new XPathExtensionFunctions(2, 2, XPathResultType.Boolean, argTypes, name);
                    case "is-regex-match":
                        return new XPathExtensionFunctions(2, 2, XPathResultType.Boolean, argTypes, name);
                }
            }
            return null;
        }

        public override IXsltContextVariable ResolveVariable(
            string prefix, string name)
        {
            // Any non-empty prefix throws an XPathException that names the variable. Only
            // unprefixed names get past this check, and they resolve to null.
            if (LookupNamespace(prefix) == ExtensionsNamespaceUri || !prefix.Equals(string.Empty))
            {
                throw new XPathException("Variable '" + prefix + ":" + name + "' is not defined.");
            }

            return null;
        }

        public override bool PreserveWhitespace(XPathNavigator node)
        {
            // Whitespace-only text nodes are never preserved when the engine asks.
            return false;
        }

        public override int CompareDocument(string baseUri, string nextbaseUri)
        {
            // Any two documents are reported as equal in document order.
            return 0;
        }

        #endregion
    }
}
