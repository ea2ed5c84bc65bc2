/*
 * Resolves an XPath variable reference by reading a parameter from the custom context's argument
 * list. It is always non-local, non-param and of any type.
 */
using System.Xml.Xsl;
using System.Xml.XPath;

namespace MireTix.Helper.Xslt
{
	public class XPathExtensionVariable : IXsltContextVariable
	{
		private readonly string _prefix;
		private readonly string _varName;

		public XPathExtensionVariable(string prefix, string varName)
		{
			_prefix = prefix;
			_varName = varName;
		}

		#region IXsltContextVariable Members

		public object Evaluate(XsltContext xsltContext)
		{
			// The cast throws for any context other than ImporterCustomXsltContext. The stored
			// prefix is passed as GetParam's namespace argument.
			return ((ImporterCustomXsltContext)xsltContext).ArgList.GetParam(_varName, _prefix);
		}

		public bool IsLocal
		{
			get
			{
				return false;
			}
		}

		public bool IsParam
		{
			get
			{
				return false;
			}
		}

		public XPathResultType VariableType
		{
			get
			{
				return XPathResultType.Any;
			}
		}

		#endregion IXsltContextVariable Members
	}
}
