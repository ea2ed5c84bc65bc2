/*
 * HTML parser for this CMS type built on GeneralHtmlParser; its cleanup override calls the base
 * cleanup and adds nothing of its own.
 */
using System.Xml;
using JetBrains.Annotations;
using MireTix.Discrete.General.HtmlParser;
using MireTix.Helper.Xml;

namespace MireTix.Discrete.Webnode.HtmlParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class WebnodeHtmlParser: GeneralHtmlParser {
		#region Methods

		#endregion

		#region Output Handling
		protected override void DoCleanup(XmlDocument xml) {
			base.DoCleanup(xml);
		}

		#endregion
	}
	#endregion

	#region Helper
	#endregion
}
