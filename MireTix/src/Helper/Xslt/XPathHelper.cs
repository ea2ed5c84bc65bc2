/*
 * Builds an XSLT context for XPath queries. It stores each given variable as a parameter with an
 * empty namespace and binds prefix z to the namespace the custom function queries use.
 */
using System.Xml.Xsl;
using System.Xml;

namespace MireTix.Helper.Xslt
{
	internal static class XPathHelper
	{
		public static ImporterCustomXsltContext GetCommonFunctionsContext(params XltVariablePair[] variables)
		{
			XsltArgumentList argument = new XsltArgumentList();

			foreach (XltVariablePair var in variables)
			{
				argument.AddParam(var.Name, string.Empty, var.Value);
			}

			ImporterCustomXsltContext result = new ImporterCustomXsltContext(new NameTable(), argument);
			result.AddNamespace("z", "http://garvarel");
			return result;
		}
	}
}
