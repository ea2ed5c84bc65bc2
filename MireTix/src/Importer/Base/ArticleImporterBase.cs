using System;
using System.Xml;
using MireTix.Discrete.Base;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

// ReSharper disable ConvertPropertyToExpressionBody -- Easier debugging.

namespace MireTix.Importer.Base
{
/// <summary>Base for article import.</summary>
internal abstract class ArticleImporterBase
{
	private readonly Func<IAdditionalUrlsProvider> _additionalUrlsProvider;

	/// <summary>Gets the parent importPage in static manner.</summary>
	public ImportedPage Page { get; }

	/// <summary>Constructs a new object.</summary>
	protected ArticleImporterBase(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
	{
		_additionalUrlsProvider = additionalUrlsProvider;
		Page = page;
	}

	/// <summary>Imports the data to the parent importPage.</summary>
	/// <param name="articles">Articles to import.</param>
	/// <remarks>By default this works for blog entries.</remarks>
	public virtual void Import(XmlArticleCollection articles)
	{
		foreach (XmlArticle article in articles)
		{
			// Setup.
			ImportedArticle articleItem = new ImportedArticle(Page.ImportResult);

			// Import logic.
			ParseTitle(articleItem, article);
			ParseContent(articleItem, article);
			ParseResources(articleItem, articleItem.HtmlContent);

			// Add to object.
			Page.Articles.Add(articleItem);
			Page.ImportResult.AllArticles.Add(articleItem);
		}
	}

	/// <summary>Parses the main title and fills the article item.</summary>
	/// <param name="article">Article to fill.</param>
	/// <param name="xmlArticle">Contains source data.</param>
	protected virtual void ParseTitle(ImportedArticle article, XmlArticle xmlArticle)
	{
		string headlineAsString = xmlArticle.GetHeadline();
		article.Heading = headlineAsString;
	}

	/// <summary>Parses the main content and fills the article item.</summary>
	/// <param name="article">Article to fill.</param>
	/// <param name="xmlArticle">Contains source data.</param>
	protected virtual void ParseContent(ImportedArticle article, XmlArticle xmlArticle)
	{
		PageImporterBase contentHelper = DiscreteFactory.CreateDiscrete(Page.ImportResult.ImportConfiguration, Page.Content).CreateImporter(null);
		XmlNode articleXmlNode = xmlArticle.GetAsOneExcludingHeadline();
		contentHelper.CleanHtml(articleXmlNode);
		article.HtmlContent = articleXmlNode.SafeGetInnerXml();
	}

	/// <summary>Parses the resources.</summary>
	/// <param name="article">Article to fill.</param>
	/// <param name="htmlContent">HTML content to process for link parsing.</param>
	protected virtual void ParseResources(ImportedArticle article, string htmlContent)
	{
		DiscreteBase discrete = DiscreteFactory.CreateDiscrete(Page.ImportResult.ImportConfiguration, Page.Content);
		ResourceParser resourceParser = new ResourceParser(_additionalUrlsProvider, Page.ImportResult.ImportConfiguration, discrete, Page.Uri, htmlContent, HtmlImporter.MaximumLoopCountPerHtmlDocument);
		var links = resourceParser.ExtractLinksFromHtml(false);
		if (links != null && links.Count > 0)
		{
			foreach (UriResourceInformation uriInformation in links)
			{
				if (uriInformation.IsResourceUri)
				{
					ImportedResource resource = Page.ImportResult.AllResources.GetResourceByUri(uriInformation, true);
					if (resource != null)
					{
						// Get files to delete when start is selected.
						article.LinkedResources.Add(resource); // <== article!
					}
				}

				ImportedPage linkedPageFile = Page.ImportResult.AllPages.GetPageByUri(uriInformation, false);
				if (linkedPageFile != null)
				{
					article.LinkedPages.Add(linkedPageFile);
				}

				ImportedResource other = Page.ImportResult.AllResources.GetResourceByUri(uriInformation, true);
				if (other != null)
				{
					article.LinkedOthers.Add(other);
				}
			}
		}
	}
}
}
