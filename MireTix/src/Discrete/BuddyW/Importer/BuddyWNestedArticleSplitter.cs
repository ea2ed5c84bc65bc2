/*
 * Supplies the nested article splitter for BuddyW pages, inheriting all behaviour from the general
 * nested splitter.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.BuddyW.Importer
{
	internal sealed class BuddyWNestedArticleSplitter : GeneralNestedArticleSplitter
	{
		public BuddyWNestedArticleSplitter(ImportedPage page, XmlDocument doc)
	: base(page, doc)
		{}
	}
}
