/*
 * Transform ignores its input and returns a new, empty XmlDocument, and the constructor stores
 * nothing.
 */
using System.Xml;

namespace MireTix.Templates
{
    public class Template
    {
        public Template(string xslTemplate)
        {
        }

        public XmlDocument Transform(string html)
        {
            return new XmlDocument();
        }
    }
}
