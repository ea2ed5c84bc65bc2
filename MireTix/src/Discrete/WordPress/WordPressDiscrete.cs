/*
 * Groups this CMS's components. It detects the CMS from raw HTML, reports its type, and creates
 * the page importer, menu parser and HTML parser, giving them itself as URL provider (through a
 * lambda) and as follow checker.
 */
using System;
using MireTix.Discrete.General;
using MireTix.Discrete.WordPress.HtmlParser;
using MireTix.Discrete.WordPress.Importer;
using MireTix.Discrete.WordPress.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.WordPress
{
	internal sealed class WordPressDiscrete : GeneralDiscrete
	{
		public WordPressDiscrete(HtmlImportConfiguration importConfiguration)
			: base(importConfiguration)
		{
		}

		#region Overrides of GeneralDiscrete

		public override bool IsSuitableForHtml(string htmlContent)
		{
			// Detection runs on the full HTML each time it is called. Any other detected type
			// returns false.
			CmsType cmsType = CmsTypeDetector.Detect(htmlContent);
			return cmsType == CmsType.WordPress;
		}

		public override CmsType CmsType
		{
			get
			{
				return CmsType.WordPress;
			}
		}

		public override PageImporterBase CreateImporter(ImportedPage page)
		{
			return new WordPressPageImporter(() => this, page);
		}

		public override MenuParserBase CreateMenuParser()
		{
			return new WordPressMenuParser(() => this, ImportConfiguration, this);
		}

		public override HtmlParserBase CreateHtmlParser()
		{
			return new WordPressHtmlParser();
		}

		/// <summary>
		/// Both arguments are ignored, and every URI is accepted.
		/// </summary>
		public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
		{
			// Everything is on the same domain...
			return true;
		}

		#endregion Overrides of GeneralDiscrete
	}
}
