using System.Xml;
using MireTix.Helper.Xml;

namespace MireTix.Discrete.WebToDate.Importer
{
    internal static class WebToDateXmlExtensions
    {
        /// <summary>
        /// Determines whether [is ignorable content node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns><c>true</c> if [is ignorable content node] [the specified node]; otherwise, <c>false</c>.</returns>
        public static bool IsIgnorableContentNode(this XmlNode node)
        {
            if (node == null) return true;
            if (node.IsName("img"))
            {
                string src = node.GetAttributeValue("src");
                if (src.Contains("pcp.gif")) return true;
            }
            return false;
        }
    }
}
