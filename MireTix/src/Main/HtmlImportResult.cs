using System.Collections.Generic;
using MireTix.Results;

// ReSharper disable ConvertPropertyToExpressionBody -- Easier debugging.

namespace MireTix.Main
{
/// <summary>Result of whole import.</summary>
public class HtmlImportResult
{
	/// <summary>Constructs a new object.</summary>
	/// <param name="importConfiguration">Import configuration.</param>
	public HtmlImportResult(HtmlImportConfiguration importConfiguration)
	{
		ImportConfiguration = importConfiguration;

		PageTitles = new List<string>();

		RootPages = new ImportedPageCollection(this);
		AllResources = new ImportedResourceCollection(this);
		AllPages = new ImportedPageCollection(this);
		AllArticles = new ImportedArticleCollection(this);
	}

	/// <summary>Files that are on the entry level and from which all others are started to be converted.</summary>
	public ImportedPageCollection RootPages { get; private set;}

	/// <summary>All referenced and visited pages.</summary>
	public ImportedPageCollection AllPages { get; private set;}

	/// <summary>All referenced resources.</summary>
	public ImportedResourceCollection AllResources { get; private set;}

	/// <summary>Convenience method for accessing all articles aka blog entries.</summary>
	public ImportedArticleCollection AllArticles { get; private set;}

	/// <summary>Configuration of this import.</summary>
	public HtmlImportConfiguration ImportConfiguration { get; private set;}

	/// <summary>Gets a list of all page titles. (Only for first content page.)</summary>
	public List<string> PageTitles { get;  private set;}

    /// <summary>
    /// Gets the menu.
    /// </summary>
    public Menu Menu { get; internal set; }

	/// <summary>Gets the path to the folder if requested.</summary>
	public string FolderPathToDeleteAtTheEnd  { get; internal set;}

	/// <summary>Gets the source CMS type.</summary>
	public string SourceCmsType { get; internal set; }
}
}
