/*
 * Registers Jimdo support. A page is claimed when the CMS detector reports Jimdo, and the factory
 * methods then supply the Jimdo page importer, menu parser and HTML parser. The importer and menu
 * parser get this instance as their additional-URL provider, and the menu parser also uses it as
 * its follow checker.
 */
using System;
using MireTix.Discrete.General;
using MireTix.Discrete.Jimdo.HtmlParser;
using MireTix.Discrete.Jimdo.Importer;
using MireTix.Discrete.Jimdo.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.Jimdo
{
	/// <summary>
	/// This class allows acces to some methods that are only used in Jimdo sites.
	/// </summary>
	internal sealed class JimdoDiscrete : GeneralDiscrete
	{
		public JimdoDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
		{
		}

		/// <inheritdoc />
		public override bool IsSuitableForHtml(string htmlContent)
		{
			return CmsTypeDetector.Detect(htmlContent) == CmsType.Jimdo;
		}

		public override CmsType CmsType => CmsType.Jimdo;

		/// <inheritdoc />
		public override PageImporterBase CreateImporter(ImportedPage page)
		{
			return new JimdoPageImporter(() => this, page);
		}

		/// <inheritdoc />
		public override MenuParserBase CreateMenuParser()
		{
			return new JimdoMenuParser(() => this, ImportConfiguration, this);
		}

		/// <inheritdoc />
		public override HtmlParserBase CreateHtmlParser()
		{
			return new JimdoHtmlParser();
		}

		/// <inheritdoc />
		public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
		{
			// Every URI is followed, whatever its link type.
			return true;
		}
	}
}
