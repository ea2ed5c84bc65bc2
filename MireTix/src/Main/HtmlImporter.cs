using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Sgml;
using MireTix.Discrete.Base;
using MireTix.Helper;
using MireTix.Importer.Base;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Properties;
using MireTix.Results;
using ZetaLongPaths;

namespace MireTix.Main
{
/// <summary>Handles HTML imports including link rewriting, content cleanup, etc. (Stateless, so thread-safe, if no parallel operations uses the same <see cref="Configuration" /> object)</summary>
public sealed class HtmlImporter
{
	/// <summary>Maximum loop count that should be done in the parser of a single HTML document.</summary>
	public const int MaximumLoopCountPerHtmlDocument = 50000;

	/// <summary>Unhandled and not expected exceptions.</summary>
	public event EventHandler<ImportEventArgs> UnhandledException;

	/// <summary>Fires when a page is parsed with parameters information.</summary>
	public event EventHandler<ImportEventArgs> ParsingPage;

	/// <summary>Fires when a page is done in regard to parsing.</summary>
	public event EventHandler<ImportEventArgs> ImportedPage;

	/// <summary>Fires when a resource was detected.</summary>
	public event EventHandler<ImportEventArgs> ProcessingResource;

	/// <summary>Fires when a download is required because a resource could not be found locally and is needed.</summary>
	public event EventHandler<DownloadEventArgs> Download;

	/// <summary>Caching dictionary for getting page files.</summary>
	private readonly Dictionary<int, UriResourceInformation[]> _cachedChildPageFiles = new Dictionary<int, UriResourceInformation[]>(); // ConcurrentDictionary cannot be used, as in mono the class has no TryRemove() and isen't accurate in other conditions.

	/// <summary>Constructs a new object.</summary>
	public HtmlImporter(HtmlImportConfiguration configuration)
	{
		Configuration = configuration;

		Configuration.NotifyNeedDownload = args =>
		                               {
			                               // ReSharper disable once PossibleNullReferenceException
			                               Download?.Invoke(this, args);
		                               };
	}

	/// <summary>Gets the configuration.</summary>
	public HtmlImportConfiguration Configuration { get; }

	/// <summary>Imports the data using the given configuration.</summary>
	/// <returns>Result of the HTML import process.</returns>
	public HtmlImportResult Import()
	{
		doProcessMenuLocalFiles();

		HtmlImportResult result = doProcessFiles();
		doParsePages(result);

		result.FolderPathToDeleteAtTheEnd = Configuration.FolderPathToDeleteAtTheEnd;

		// Menu was maybe already created, because of a given MenuToUse.
		if (result.Menu == null && Configuration.MenuToUse != null)
		{
			result.Menu = Configuration.MenuToUse;
		}

		return result;
	}

	/// <summary>Processes Menu local files.</summary>
	private void doProcessMenuLocalFiles()
	{
		Menu menu = MenuParserLocalFilesController.ParseMenuLocalFiles(Configuration);
		if (menu != null)
		{
			Configuration.MenuToUse = menu;
		}
	}

	/// <summary>Processes all files of the configuration and fills a result object.</summary>
	/// <returns>Files parsed.</returns>
	private HtmlImportResult doProcessFiles()
	{
		HtmlImportResult result = new HtmlImportResult(Configuration);

		// Find the index page in the root directory, else below it.
		UriResourceInformation contentUri = getEntrySourceFileUri();

		// Menu not from local files?
		if (Configuration.MenuToUse == null)
		{
			processMenu(result, contentUri);
		}

		// Import start page (index.html).
		Queue<ImportedPage> contentUris = new Queue<ImportedPage>();
		contentUris.Enqueue(processFile(result, null, contentUri, UriType.Content));

		while (contentUris.Count > 0)
		{
			ImportedPage page = contentUris.Dequeue();

			// Process page and queue child pages, if existing.
			UriResourceInformation[] childPageFiles = protectedExecute(() => detectChildPageFiles(page), new ImportEventArgs(result, null, page));
			if (childPageFiles != null && childPageFiles.Length > 0)
			{
				foreach (UriResourceInformation childUri in childPageFiles)
				{
					ImportedPage childPage = processFile(result, page, childUri, getUriType(childUri));
					if (childPage != null && !childPage.IsDummy)
					{
						contentUris.Enqueue(childPage);
					}
				}
			}
		}

		return result;
    }

	/// <summary>Processes menu (or ignores it).</summary>
	/// <param name="result">Result.</param>
	/// <param name="resourceInformation">Entry file for menu parsing.</param>
	private static void processMenu(HtmlImportResult result, UriResourceInformation resourceInformation)
	{
		Menu menu = MenuParserController.ParseMenu(result, resourceInformation);
		result.Menu = menu;
	}

	/// <summary>Parses all child pages.</summary>
	/// <param name="result">Fills a result object.</param>
	private void doParsePages(HtmlImportResult result)
	{
		foreach (ImportedPage page in result.AllPages)
		{
			// Skip dummy pages.
			if (page.IsDummy)
			{
				continue;
			}

			DiscreteBase discrete = DiscreteFactory.CreateDiscrete(Configuration, page.Content);
			result.SourceCmsType = discrete.CmsType.ToString();
			PageImporterBase pageImporter = discrete.CreateImporter(page);
			pageImporter.Import();

			// Also trigger main page event.
			ImportedPage?.Invoke(this, new ImportEventArgs(result, page.Uri, page));
		}
	}

	/// <summary>Gets entry point source file path.</summary>
	/// <returns>Source file.</returns>
	/// <exception cref="Exception">If index.* file was not found.</exception>
	private UriResourceInformation getEntrySourceFileUri()
	{
		FileInfo[] indexFiles = getIndexPages(SearchOption.TopDirectoryOnly);
		if (indexFiles.Length == 0)
		{
			// A site downloaded from an address in a subfolder has its index page below the folder.
			indexFiles = getIndexPages(SearchOption.AllDirectories);
		}
		if (indexFiles.Length == 0)
		{
			throw new Exception(string.Format(Resources.Htmlmporter_NoIndexHtml, Configuration.SourceFolderPath));
		}

		string htmlContent = StringFromFileReader.ReadAllText(indexFiles[0].FullName);
		DiscreteBase discrete = DiscreteFactory.CreateDiscrete(Configuration, htmlContent);

		return new UriResourceInformation(
		                                  Configuration,
		                                  discrete,
		                                  indexFiles[0].FullName,
		                                  new Uri(indexFiles[0].FullName),
		                                  new Uri(indexFiles[0].DirectoryName),
		                                  UriType.Content,
		                                  null,
		                                  null);
	}

	/// <summary>Gets the index pages of the source folder, leaving out an index stylesheet or script.</summary>
	private FileInfo[] getIndexPages(SearchOption searchOption)
	{
		return Array.FindAll(new DirectoryInfo(Configuration.SourceFolderPath).GetFiles("index.*", searchOption),
		                     f => Array.IndexOf(new[] { ".asp", ".aspx", ".htm", ".html", ".php", ".xhtml" }, f.Extension.ToLowerInvariant()) >= 0);
	}

	/// <summary>Processes a file.</summary>
	/// <param name="result">Parent result.</param>
	/// <param name="parentPage">Owning parent page of current uri. Is null if current page is a root page.</param>
	/// <param name="uri">Uri that points to the page/resource.</param>
	/// <param name="uriType">Type of file.</param>
	/// <returns>The created page or null, if failed or page exists already.</returns>
	private ImportedPage processFile(HtmlImportResult result, ImportedPage parentPage, UriResourceInformation uri, UriType uriType)
	{
		switch (uriType)
		{
			case UriType.Content:
				return processContentFile(result, parentPage, uri);

			case UriType.Resource:
				processResourceFile(result, parentPage, uri);
				return null;

			case UriType.Unknown:
				return null;

			default:
				throw new ArgumentOutOfRangeException(nameof(uriType));
		}
	}

	/// <summary>Processes a resource file.</summary>
	/// <param name="result">Fills a result object.</param>
	/// <param name="parentPage">The parent importPage.</param>
	/// <param name="uri">URI to use.</param>
	private void processResourceFile(HtmlImportResult result, ImportedPage parentPage, UriResourceInformation uri)
	{
		ProcessingResource?.Invoke(this, new ImportEventArgs(result, uri, null));

		ImportedResource resourceInformation = getCreateResource(result, uri);
		if (resourceInformation != null)
		{
			parentPage.Resources.AddDistinct(resourceInformation);
			result.AllResources.AddDistinct(resourceInformation);
		}
	}

	/// <summary>Processes a single file.</summary>
	/// <param name="result">Fills a result object.</param>
	/// <param name="parentPage">Parent page.</param>
	/// <param name="uri">URI to use.</param>
	/// <returns>Imported page on success, else null.</returns>
	private ImportedPage processContentFile(HtmlImportResult result, ImportedPage parentPage, UriResourceInformation uri)
	{
		ParsingPage?.Invoke(this, new ImportEventArgs(result, uri, null));

		ImportedPage page = getCreatePage(result, parentPage, uri);
		if (page != null)
		{
			if (isCycleReference(page))
			{
				// Stop if source uri is cycle-looped, because we already have an entry here.
				return null;
			}

			// First page?
			if (parentPage == null)
			{
				result.RootPages.AddDistinct(page);
				result.AllPages.AddDistinct(page);
			}
			else
			{
				// Add child page to parent.
				parentPage.ChildPages.AddDistinct(page);

				// Add page to overall page cache.
				result.AllPages.AddDistinct(page);
			}
		}

		return page;
	}

	/// <summary>Gets an existing resource information or creates a new one.</summary>
	/// <param name="result">Fills a result object.</param>
	/// <param name="uri">Uri to use for searching.</param>
	/// <returns>An existing object or a new one, if not existing.</returns>
	private static ImportedResource getCreateResource(HtmlImportResult result, UriResourceInformation uri)
	{
		if (new FileInfo(uri.AbsoluteUri.LocalPath).Exists)
		{
			ImportedResource resource = result.AllResources.GetResourceByUri(uri, true); // e.g.: http://www.example.com/index.html#ID3567_63
			if (resource == null)
			{
				return new ImportedResource(result, uri);
			}

			// URL already exists, add additional virtual URL.
			resource.VirtualUris.Add(uri);
			return resource;
		}

		return null;
	}

	/// <summary>Get a page from cache or create a new page information object.</summary>
	/// <param name="result">Fills a result object.</param>
	/// <param name="parentPage">The Parent importPage.</param>
	/// <param name="uri">URI to use for searching.</param>
	/// <returns>A cached object or a new one, if not in cache.</returns>
	private static ImportedPage getCreatePage(HtmlImportResult result, ImportedPage parentPage, UriResourceInformation uri)
	{
		if (new FileInfo(uri.AbsoluteUri.LocalPath).Exists)
		{
			ImportedPage page = result.AllPages.GetPageByUri(uri, true); // e.g.: http://www.example.com/index.html#ID3567_63
			if (page == null)
			{
				return new ImportedPage(result, uri, parentPage)
				       {
					       // busy to avoid parsing of linked page(s) in busy page.
					       IsDummy = false
				       };
			}

			// URL already exists, add additional virtual URL.
			page.VirtualUris.Add(uri);
			return null;
		}

		return null;
	}

	/// <summary>Gets the type of URI.</summary>
	/// <param name="uri">Uri to analyze.</param>
	/// <returns>Type of URI.</returns>
	private static UriType getUriType(UriResourceInformation uri)
	{
		if (ZlpSafeFileOperations.SafeFileExists(uri.AbsoluteUri.LocalPath))
		{
			// check extension, content-type is not known if local.
			string extension = Path.GetExtension(uri.AbsoluteUri.LocalPath);

			if (string.IsNullOrEmpty(extension))
			{
				return UriType.Resource;
			}

			string extensionNoDot = extension.ToLowerInvariant().Trim('.');
			switch (extensionNoDot)
			{
				case "asp":
				case "aspx":
				case "htm":
				case "html":
				case "php":
				case "xml":
				case "xhtml":
					return UriType.Content;
				default:
					return UriType.Resource;
			}
		}

		return UriType.Unknown;
	}

	/// <summary>Returns true, if a detected cycle-reference is present.</summary>
	/// <param name="page">Page object to check for cycle references.</param>
	/// <returns>True if a cycle reference was detected.</returns>
	private static bool isCycleReference(ImportedPage page)
	{
		if (page != null)
		{
			for (ImportedPage current = page.ParentPage; current != null; current = current.ParentPage)
			{
				if (page.Equals(current))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>Detects child pages within nodes of descendant elements.</summary>
	/// <param name="page">Result importPage, current parent importPage.</param>
	/// <returns>An array of locally existing URLs or an empty array or null.</returns>
	private UriResourceInformation[] detectChildPageFiles(ImportedPage page)
	{
		// Page already processed, return cached result for improving speed.
		UriResourceInformation[] cachedResult;
		if (_cachedChildPageFiles.TryGetValue(page.GetHashCode(), out cachedResult))
		{
			return cachedResult;
		}

		// ReSharper disable PossibleNullReferenceException
		// ReSharper disable AssignNullToNotNullAttribute
		DiscreteBase discrete = DiscreteFactory.CreateDiscrete(Configuration, page.Content);
		try
		{
			ResourceParser resourceParser = new ResourceParser(AdditionalUriProvider, Configuration, discrete, page.Uri, page.Content, MaximumLoopCountPerHtmlDocument);
			List<UriResourceInformation> foundLinks = resourceParser.ExtractLinksFromHtml(false);
			discrete.ExtractAdditionalLinks(this, foundLinks, resourceParser, page);

			_cachedChildPageFiles[page.GetHashCode()] = foundLinks.ToArray();
			return foundLinks.ToArray();
		}
		catch (SgmlParseException exception)
		{
			Trace.TraceWarning("Ignoring exception during SGML parsing: {0}", exception);

			UriResourceInformation[] result = new UriResourceInformation[0];
			_cachedChildPageFiles[page.GetHashCode()] = result;
			return result;
		}
		// ReSharper restore AssignNullToNotNullAttribute
		// ReSharper restore PossibleNullReferenceException
	}

	/// <summary>Executes method in an save environment if unhandled exception event handler is set.</summary>
	/// <typeparam name="T">Return type of the method to execute.</typeparam>
	/// <param name="method">Code to execute.</param>
	/// <param name="eventArgs">Event arguments to use in case of an error.</param>
	/// <returns>Result of the method execution.</returns>
	private T protectedExecute<T>(Func<T> method, ImportEventArgs eventArgs)
	{
		EventHandler<ImportEventArgs> handler = UnhandledException;
		if (handler == null)
		{
			return method();
		}

		do
		{
			try
			{
				return method();
			}
			catch (Exception exception)
			{
				eventArgs.Error = exception;
				handler(this, eventArgs);

				if (eventArgs.Retry)
				{
					continue;
				}
			}
		} while (eventArgs.Retry);

		return default(T);
	}

	/// <summary>Gets a new delegate to create an additional URL provider on the fly.</summary>
	public Func<IAdditionalUrlsProvider> AdditionalUriProvider => () => DiscreteFactory.CreateDiscrete(Configuration, null);
}
}
