/*
 * Reads the description, keywords and generator meta tags from an HTML page loaded as XML into a
 * PageMetaInfos object. Each XPath query takes the first meta tag with that exact name that also
 * has a content attribute. A null document or a missing tag leaves that property null.
 */
using System.Xml;
using MireTix.Helper.Xml;

namespace MireTix.Importer.Helper
{
internal static class PageMetaInfoParser
{
	public static PageMetaInfos Parse(XmlDocument document)
	{
		PageMetaInfos metaInfos = new PageMetaInfos();

		if (document != null)
		{
			XmlNode descriptionNode = document.SelectSingleNode("//meta[@name='description' and @content]");
			if (descriptionNode != null && descriptionNode.Attributes != null)
			{
				string description = descriptionNode.Attributes["content"].Value;
				// Descriptions longer than 255 characters are cut. For example, a 300-character
				// value keeps its first 255 characters.
				metaInfos.Description = description.Length > 255 ? description.Substring(0, 255) : description;
			}

			XmlNode keywordsNode = document.SelectSingleNode("//meta[@name='keywords' and @content]");
			if (keywordsNode != null && keywordsNode.Attributes != null)
			{
				metaInfos.Keywords = keywordsNode.Attributes["content"].Value;
			}

			XmlNode generatorNode = document.SelectSingleNode("//meta[@name='generator' and @content]");
			if (generatorNode != null && generatorNode.Attributes != null)
			{
				metaInfos.Generator = generatorNode.Attributes["content"].Value;
			}
		}

		return metaInfos;
	}
}

internal sealed class PageMetaInfos
{
	public string Description { get; set;}
	public string Keywords { get; set; }
	public string Generator { get; set; }
}
}
