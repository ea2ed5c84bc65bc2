/*
 * Finds the main content element of a parsed page. It looks for an element whose id is content or
 * contentmax and strips non-content parts from it; if neither id exists, it uses whatever the base
 * detector finds.
 */
using System.Xml;
using JetBrains.Annotations;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Siquando.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class SiquandoContentNodeDetector: ContentNodeDetectorBase {
		#region Construction
		public SiquandoContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc) {}
		#endregion

		#region Input Handling
		#endregion

		#region Output Handling
		[CanBeNull]
		public override XmlNode Detect() {
			// The XPath union is taken in document order, so if both ids exist, the element that
			// appears earlier on the page wins.
			XmlNode content = Doc.SelectSingleNode("//*[@id='content'] | //*[@id='contentmax']");
			if (content != null) {
				return RemoveNonContentStuff(content);
			}
			return base.Detect();
		}
		#endregion
	}
	#endregion

	#region Helper
	#endregion
}
