/*
 * Flat article splitter for this CMS, inheriting all splitting from the general splitter.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Results;

namespace MireTix.Discrete.Yola.Importer
{
	internal sealed class YolaFlatArticleSplitter : GeneralFlatArticleSplitter
	{
		public YolaFlatArticleSplitter(ImportedPage page, XmlDocument doc)
			: base(page, doc)
		{
		}
	}
}
