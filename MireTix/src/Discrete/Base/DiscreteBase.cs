/*
 * Defines what every site-system handler must supply: a suitability test for raw HTML, its CMS
 * type, and factories for the page importer, both menu parsers and the HTML parser. Each handler
 * also serves as follow checker and additional-URL source for the parsers it creates; the defaults
 * add no URLs and no links.
 */
using System;
using System.Collections.Generic;
using MireTix.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.Base
{
	internal abstract class DiscreteBase : IParserFollowChecker, IAdditionalUrlsProvider
	{
		#region Properties

		/// <summary>
		/// The same configuration object whose InternalStore the factory uses to cache the chosen
		/// handler.
		/// </summary>
		protected HtmlImportConfiguration ImportConfiguration { get; set; }

		#endregion




		protected DiscreteBase(HtmlImportConfiguration importConfiguration)
		{
			ImportConfiguration = importConfiguration;
		}

		public abstract Boolean IsSuitableForHtml(String htmlContent);


		public abstract CmsType CmsType { get; }


		public abstract PageImporterBase CreateImporter(ImportedPage page);


		public abstract MenuParserBase CreateMenuParser();


		public abstract MenuParserLocalFilesBase CreateMenuParserLocalFiles(HtmlImportConfiguration configuration);


		public abstract HtmlParserBase CreateHtmlParser();


		public abstract Boolean WantFollowUri(Uri absoluteUri, UriType linkType);


		public virtual IEnumerable<String> GetAdditionalUrls(UriResourceInformation currentUriInfo)
		{
			return (null);
		}



		public virtual void ExtractAdditionalLinks(HtmlImporter importer, List<UriResourceInformation> linkInfos, ResourceParser parser,
												   ImportedPage importedPage)
		{}
	}
}
