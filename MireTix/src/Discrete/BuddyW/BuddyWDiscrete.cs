/*
 * Plugs the BuddyW site builder into the import pipeline: it accepts a page only when the shared
 * detector reports BuddyW, and creates the BuddyW importer, menu parser and HTML parser, each
 * wired back to this instance.
 */
using System;
using MireTix.Discrete.General;
using MireTix.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.BuddyW
{
	internal sealed class BuddyWDiscrete : GeneralDiscrete
	{
		public BuddyWDiscrete(HtmlImportConfiguration importConfiguration)
			: base(importConfiguration)
		{
		}



		public override Boolean IsSuitableForHtml(String htmlContent)
		{
			// The detector probes other systems first, so a page that also matches an earlier
			// probe is not accepted here.
			return (CmsTypeDetector.Detect(htmlContent) == CmsType.BuddyW);
		}


		public override CmsType CmsType
		{
			get { return CmsType.BuddyW; }
		}



		public override PageImporterBase CreateImporter(ImportedPage page)
		{
			return new Importer.BuddyWPageImporter(() => this, page);
		}

		public override MenuParserBase CreateMenuParser()
		{
			return new MenuParser.BuddyWMenuParser(() => this, this.ImportConfiguration, this);
		}

		public override HtmlParserBase CreateHtmlParser()
		{
			return new HtmlParser.BuddyWHtmlParser();
		}

		public override Boolean WantFollowUri(Uri absoluteUri, UriType linkType)
		{
			// Every link is followed, whatever its type.
			return (true);
		}
	}
}
