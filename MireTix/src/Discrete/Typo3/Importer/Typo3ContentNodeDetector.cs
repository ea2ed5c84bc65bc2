/*
 * Locates the main content of a page, first by id, then by an HTML5 main element. Whichever is
 * found is stripped of non-content parts; the general detector is used only when neither is
 * present.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xslt;
using MireTix.Results;

namespace MireTix.Discrete.Typo3.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal class Typo3ContentNodeDetector: GeneralContentNodeDetector {
		#region Construction
		public Typo3ContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc) {}
		#endregion

		#region Methods

		#endregion

		public override XmlNode Detect() {
			// The common functions context passed as the second argument is what lets the z: regex
			// function resolve; the regex test and inhalt_container are tried together as one
			// query.
			var content = Doc.SelectSingleNode("//*[z:is-regex-match(@id, 'content[0-9]*\\b') or @id='inhalt_container']", XPathHelper.GetCommonFunctionsContext());

			if (content == null) {
				//HTML5
				content = Doc.SelectSingleNode("//main", XPathHelper.GetCommonFunctionsContext());
			}

			if (content != null) {
				return RemoveNonContentStuff(content);
			}

			return base.Detect();
		}
	}
	#endregion

}
