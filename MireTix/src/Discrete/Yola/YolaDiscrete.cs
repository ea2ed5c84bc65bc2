/*
 * Groups this CMS's components. It detects the CMS from raw HTML and creates the page importer,
 * menu parser and HTML parser, passing itself as URL provider through a lambda and to the menu
 * parser as the follow checker.
 */
using System;
using MireTix.Discrete.General;
using MireTix.Discrete.Yola.HtmlParser;
using MireTix.Discrete.Yola.Importer;
using MireTix.Discrete.Yola.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.Yola
{
	internal sealed class YolaDiscrete : GeneralDiscrete
	{
		public YolaDiscrete(HtmlImportConfiguration importConfiguration)
			: base(importConfiguration)
		{
		}

		#region Overrides of GeneralDiscrete

		public override bool IsSuitableForHtml(string htmlContent)
		{
			// Detection runs on the whole HTML at each call. Only the matching type returns true.
			CmsType cmsType = CmsTypeDetector.Detect(htmlContent);
			return cmsType == CmsType.Yola;
		}

		public override CmsType CmsType
		{
			get
			{
				return CmsType.Yola;
			}
		}

		public override PageImporterBase CreateImporter(ImportedPage page)
		{
			return new YolaPageImporter(() => this, page);
		}

		public override MenuParserBase CreateMenuParser()
		{
			return new YolaMenuParser(() => this, ImportConfiguration, this);
		}

		public override HtmlParserBase CreateHtmlParser()
		{
			return new YolaHtmlParser();
		}

		/// <summary>
		/// Both arguments are ignored, so every URI is accepted.
		/// </summary>
		public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
		{
			// Everything is on the same domain...
			return true;
		}

		#endregion Overrides of GeneralDiscrete
	}
}
