/*
 * Bundles the components for this CMS. It reports whether a page's HTML comes from this CMS and
 * creates the page importer, menu parser and HTML parser. It passes itself to them as the
 * additional-URL provider through a lambda, and to the menu parser as the follow checker.
 */
using System;
using MireTix.Discrete.General;
using MireTix.Discrete.NorvoFen.HtmlParser;
using MireTix.Discrete.NorvoFen.Importer;
using MireTix.Discrete.NorvoFen.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.NorvoFen
{
	internal sealed class NorvoFenDiscrete : GeneralDiscrete
	{
		public NorvoFenDiscrete(HtmlImportConfiguration importConfiguration)
			: base(importConfiguration)
		{
		}

		#region Overrides of GeneralDiscrete

		public override bool IsSuitableForHtml(string htmlContent)
		{
			// Full CMS detection runs on the raw HTML at each call. Only an exact match with this
			// CMS type returns true.
			CmsType cmsType = CmsTypeDetector.Detect(htmlContent);
			return cmsType == CmsType.NorvoFen;
		}

		public override CmsType CmsType
		{
			get
			{
				return CmsType.NorvoFen;
			}
		}

		public override PageImporterBase CreateImporter(ImportedPage page)
		{
			return new NorvoFenPageImporter(() => this, page);
		}

		public override MenuParserBase CreateMenuParser()
		{
			return new NorvoFenMenuParser(() => this, ImportConfiguration, this);
		}

		public override HtmlParserBase CreateHtmlParser()
		{
			return new NorvoFenHtmlParser();
		}

		/// <summary>
		/// Both arguments are ignored, so no URI or link type is ever rejected here.
		/// </summary>
		public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
		{
			// Everything is on the same domain...
			return true;
		}

		#endregion Overrides of GeneralDiscrete
	}
}
