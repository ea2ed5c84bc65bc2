/*
 * Tells whether a node can be skipped as content. It returns true for null and for img elements
 * whose src contains pcp.gif, and false otherwise.
 */
using System.Xml;
using MireTix.Helper.Xml;

namespace MireTix.Discrete.Siquando.Importer
{
	internal static class SiquandoXmlExtensions
	{
		public static bool IsIgnorableContentNode(this XmlNode node)
		{
			if (node == null)
			{
				return true;
			}

			if (node.IsName("img") && node.GetAttributeValue("src").Contains("pcp.gif"))
			{
				return true;
			}

			return false;
		}
	}
}
