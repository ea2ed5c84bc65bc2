/*
 * Registers Joomla support. A page is claimed when the CMS detector reports Joomla, and the
 * factory methods then supply the Joomla page importer, menu parser and HTML parser. The importer
 * and menu parser receive this instance as their additional-URL provider, and the menu parser also
 * uses it as its follow checker.
 */
using System;
using MireTix.Discrete.General;
using MireTix.Discrete.Joomla;
using MireTix.Discrete.Joomla.HtmlParser;
using MireTix.Discrete.Joomla.Importer;
using MireTix.Discrete.Joomla.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.Joomla
{
	/// <summary>
	/// Discrete parts for Joomla support.
	/// </summary>
	internal sealed class JoomlaDiscrete : GeneralDiscrete
	{
		public JoomlaDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
		{
		}

		/// <inheritdoc />
		public override bool IsSuitableForHtml(string htmlContent)
		{
			return CmsTypeDetector.Detect(htmlContent) == CmsType.Joomla;
		}

		public override CmsType CmsType => CmsType.Joomla;

		/// <inheritdoc />
		public override PageImporterBase CreateImporter(ImportedPage page)
		{
			return new JoomlaPageImporter(() => this, page);
		}

		/// <inheritdoc />
		public override MenuParserBase CreateMenuParser()
		{
			return new JoomlaMenuParser(() => this, ImportConfiguration, this);
		}

		/// <inheritdoc />
		public override HtmlParserBase CreateHtmlParser()
		{
			return new JoomlaHtmlParser();
		}

		/// <inheritdoc />
		public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
		{
			// Every URI is followed, whatever its link type.
			return true;
		}
	}
}
