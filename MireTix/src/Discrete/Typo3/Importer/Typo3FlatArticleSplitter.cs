/*
 * Flat article splitter for this CMS type; Split forwards to GeneralFlatArticleSplitter unchanged,
 * so the page importer can return it as a distinct type with identical behaviour.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Typo3.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal class Typo3FlatArticleSplitter: GeneralFlatArticleSplitter {
		#region Construction
		public Typo3FlatArticleSplitter(ImportedPage page, System.Xml.XmlDocument doc) : base(page, doc) { }
		#endregion

		#region Input Handling

		#endregion

		public override XmlArticleCollection Split(XmlNode contentNode) {
			return base.Split(contentNode);
		}
	}
	#endregion

	#region Helper
	#endregion
}
