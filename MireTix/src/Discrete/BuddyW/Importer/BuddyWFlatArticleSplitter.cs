/*
 * Splits a BuddyW content node into flat articles; Split only forwards to the general splitter, so
 * its results are identical.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.BuddyW.Importer
{
	internal sealed class BuddyWFlatArticleSplitter : GeneralFlatArticleSplitter
	{
		public BuddyWFlatArticleSplitter(ImportedPage page, XmlDocument doc)
	: base(page, doc)
		{}



		public override XmlArticleCollection Split(XmlNode contentNode)
		{
			return (base.Split(contentNode));
		}
	}
}
