/*
 * Imports a folder of local web files into an HtmlImportResult in two passes. The first pass finds
 * the entry index file and parses the menu from it. It then walks linked files breadth-first with
 * a queue: each page is parsed for links, and each link is classified by file extension. Content
 * files become pages, which are queued for their own links, and other existing files become
 * resources of the page that links them. The second pass runs a discrete importer on every
 * collected page, and the events report progress and let a caller retry or skip link detection
 * that throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Sgml;
using MireTix.Discrete.Base;
using MireTix.Helper;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Properties;
using MireTix.Results;

namespace MireTix.Main
{
	public class Htmlmporter
	{
		private readonly HtmlImportConfiguration _configuration;
		public const int MaximumLoopCountPerHtmlDocument = 50000;

		/// <summary>
		/// Links found per page, keyed by the page's hash code; a page the SGML parser rejects is
		/// stored with an empty array.
		/// </summary>
		private readonly Dictionary<Int32, UriResourceInformation[]> _cachedChildPageFiles
			= new Dictionary<Int32, UriResourceInformation[]>();

		/// <summary>
		/// Without a subscriber, an exception from link detection leaves Import; with one, the
		/// handler sets Retry to run the step again or leaves it false to skip that page's links.
		/// </summary>
		public event EventHandler<ImportEventArgs> UnhandledException;
		public event EventHandler<ImportEventArgs> ParsingPage;
		public event EventHandler<ImportEventArgs> ImportedPage;
		public event EventHandler<ImportEventArgs> ProcessingResource;

		public Htmlmporter(HtmlImportConfiguration configuration)
		{
			_configuration = configuration;
		}

		public HtmlImportResult Import()
		{
			// The crawl must finish first so the second pass sees every page in AllPages.
			HtmlImportResult result = doProcessFiles();

			doParsePages(result);

			return result;
		}

		private HtmlImportResult doProcessFiles()
		{
			HtmlImportResult result = new HtmlImportResult(_configuration);

			UriResourceInformation uri = getEntrySourceFileUri();

			processMenu(result, uri);

			Queue<ImportedPage> queue = new Queue<ImportedPage>();
			queue.Enqueue(processFile(result, null, uri, UriType.Content));

			while (queue.Count > 0)
			{
				ImportedPage page = queue.Dequeue();

				// When the handler gives up, protectedExecute returns null and the page adds no
				// children.
				UriResourceInformation[] childPages =
					protectedExecute(() => detectChildPageFiles(page), new ImportEventArgs(result, null, page));

				if (childPages != null && childPages.Length > 0)
				{
					foreach (UriResourceInformation childPage in childPages)
					{
						ImportedPage childEntry = processFile(result, page, childPage, getUriType(childPage));
						// getCreatePage returns null for a missing file or one already in
						// AllPages, so each file is queued and parsed for links at most once.
						if (childEntry != null && !childEntry.IsDummy)
						{
							queue.Enqueue(childEntry);
						}
					}
				}
			}

			return result;
		}

		private static void processMenu(HtmlImportResult result, UriResourceInformation resourceInformation)
		{
			Menu menu = MenuParserController.ParseMenu(result, resourceInformation);

			result.Menu = menu;
		}

		private void doParsePages(HtmlImportResult result)
		{
			foreach (ImportedPage importedPage in result.AllPages)
			{
				if (!importedPage.IsDummy)
				{
					DiscreteBase discrete = DiscreteFactory.CreateDiscrete(_configuration, importedPage.Content);

					// This step isn't wrapped in protectedExecute, so an importer that throws ends
					// Import.
					discrete.CreateImporter(importedPage).Import();

					var handler = ImportedPage;
					if (handler != null)
					{
						handler(this, new ImportEventArgs(result, importedPage.Uri, importedPage));
					}
				}
			}
		}

		private UriResourceInformation getEntrySourceFileUri()
		{
			DirectoryInfo sourceDirectory = new DirectoryInfo(_configuration.SourceFolderPath);
			// Index files are searched in all subfolders. One directly in the source folder wins
			// at once; otherwise the first content-type match in GetFiles order is kept. With
			// sub\index.htm and index.css only, sub\index.htm is chosen.
			FileInfo[] indexFileNames = sourceDirectory.GetFiles("index.*", SearchOption.AllDirectories);

			FileInfo indexFile = null;
			if (indexFileNames != null)
			{
				foreach (FileInfo file in indexFileNames)
				{
					if (!isContentFile(file))
					{
						continue;
					}
					if (isInDirectory(file, sourceDirectory))
					{
						indexFile = file;
						break;
					}
					if (indexFile == null)
					{
						indexFile = file;
					}
				}
			}

			if (indexFile == null)
			{
				throw new Exception(Resources.Htmlmporter_NoIndexHtml);
			}

			DiscreteBase discrete;
			{
				string fileName = indexFile.FullName;
				string page = StringFromFileReader.ReadAllText(fileName);
				// The discrete parsed from the index page's own text becomes the follow checker of
				// the entry URI.
				discrete = DiscreteFactory.CreateDiscrete(_configuration, page);
			}

			return new UriResourceInformation(
				(IParserFollowChecker)discrete,
				indexFile.FullName,
				new Uri(indexFile.FullName),
				new Uri(indexFile.DirectoryName), UriType.Content, null, null);
		}

		private static bool isContentFile(FileInfo file)
		{
			// The extension is lower-cased and stripped of its dot, so "Index.HTML" gives "html"
			// and counts; getUriType repeats the same list.
			return Array.IndexOf(new[] { "asp", "aspx", "htm", "html", "php", "xml", "xhtml" }, file.Extension.ToLowerInvariant().Trim('.')) >= 0;
		}

		private static bool isInDirectory(FileInfo file, DirectoryInfo directory)
		{
			// Trailing separators are trimmed and case is ignored, so "C:\Site\" matches
			// "c:\site"; a file in a subfolder doesn't.
			return string.Equals(
				file.DirectoryName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
				directory.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
				StringComparison.OrdinalIgnoreCase);
		}

		private ImportedPage processFile(HtmlImportResult result, ImportedPage parentPage,
		                                 UriResourceInformation uri, UriType uriType)
		{
			switch (uriType)
			{
				case UriType.Content:
					return processContentFile(result, parentPage, uri);

				case UriType.Resource:
					// processResourceFile needs a parentPage, and it is reached only from the
					// child loop, because the entry page is always processed as Content.
					processResourceFile(result, parentPage, uri);
					return null; // no child-parsing for resource files

				case UriType.Unknown:
					return null;

				default:
					throw new ArgumentOutOfRangeException("uriType");
			}
		}

		private void processResourceFile(HtmlImportResult result,
		                                 ImportedPage parentPage,
		                                 UriResourceInformation uri)
		{
			var handler = ProcessingResource;
			if (handler != null)
			{
				// Raised before the file is checked, so it also fires for links to files that
				// don't exist.
				handler(this, new ImportEventArgs(result, uri, null));
			}

			ImportedResource resource = getCreateResource(result, uri);
			if (resource != null)
			{
				parentPage.Resources.AddDistinct(resource);
				result.AllResources.AddDistinct(resource);
			}
		}

		private ImportedPage processContentFile(HtmlImportResult result,
		                                        ImportedPage parentPage,
		                                        UriResourceInformation uri)
		{
			var handler = ParsingPage;
			if (handler != null)
			{
				handler(this, new ImportEventArgs(result, uri, null));
			}

			ImportedPage page = getCreatePage(result, parentPage, uri);
			if (page != null)
			{
				// A page equal to one of its ancestors is dropped, which stops chains of pages
				// linking back up.
				if (isCycleReference(page))
				{
					return null;
				}

				if (parentPage == null)
				{
					result.RootPages.AddDistinct(page);
					result.AllPages.AddDistinct(page);
				}
				else
				{
					parentPage.ChildPages.AddDistinct(page);
					result.AllPages.AddDistinct(page);
				}
			}
			return page;
		}

		private static ImportedResource getCreateResource(HtmlImportResult result, UriResourceInformation uri)
		{
			if (new FileInfo(uri.AbsoluteUri.LocalPath).Exists)
			{
				ImportedResource existingResource = result.AllResources.GetResourceByUri(uri, true);
				if (existingResource == null)
				{
					return new ImportedResource(result, uri);
				}

				// Unlike getCreatePage, a repeated resource returns the existing object, so every
				// page linking it can list it once.
				existingResource.VirtualUris.Add(uri);
				return existingResource;
			}
			return null;
		}

		private static ImportedPage getCreatePage(HtmlImportResult result,
		                                          ImportedPage parentPage,
		                                          UriResourceInformation uri)
		{
			if (new FileInfo(uri.AbsoluteUri.LocalPath).Exists)
			{
				ImportedPage existingPage = result.AllPages.GetPageByUri(uri, true);
				if (existingPage == null)
				{
					return new ImportedPage(result, uri, parentPage) {IsDummy = false};
				}

				// The repeated URI is recorded on the existing page, and null tells the caller not
				// to queue it again.
				existingPage.VirtualUris.Add(uri);
				return null;
			}
			return null;
		}

		private static UriType getUriType(UriResourceInformation uri)
		{
			// A link whose file doesn't exist locally is Unknown and ignored; an existing file
			// with no extension, such as "LICENSE", is a resource.
			if (File.Exists(uri.AbsoluteUri.LocalPath))
			{
				string fileExtensions = Path.GetExtension(uri.AbsoluteUri.LocalPath);
				if (string.IsNullOrEmpty(fileExtensions))
				{
					return UriType.Resource;
				}

				string fileExtension = fileExtensions.ToLowerInvariant().Trim('.');
				switch (fileExtension)
				{
					case "asp":
					case "aspx":
					case "htm":
					case "html":
					case "php":
					case "xml":
					case "xhtml":
						return UriType.Content;
				}

				// all other files are resources (images, css, js, pdf, doc, exe, etc)!!
				return UriType.Resource;
			}

			return UriType.Unknown;
		}

		private static bool isCycleReference(ImportedPage page)
		{
			if (page != null)
			{
				ImportedPage parentPage = page.ParentPage;
				while (parentPage != null)
				{
					if (page.Equals(parentPage))
					{
						return true;
					}
					parentPage = parentPage.ParentPage;
				}
			}
			return false;
		}

		private UriResourceInformation[] detectChildPageFiles(ImportedPage page)
		{
			UriResourceInformation[] childPages;
			if (_cachedChildPageFiles.TryGetValue(page.GetHashCode(), out childPages))
			{
				return childPages;
			}

			DiscreteBase discrete = DiscreteFactory.CreateDiscrete(_configuration, page.Content);
			try
			{
				ResourceParser parser = new ResourceParser(
					_configuration,
					discrete, page.Uri, page.Content,
					MaximumLoopCountPerHtmlDocument);
				List<UriResourceInformation> links = parser.ExtractLinksFromHtml(false);

				_cachedChildPageFiles[page.GetHashCode()] = links.ToArray();
				return links.ToArray();
			}
			catch (SgmlParseException ex)
			{
				// An unreadable page is logged as a trace warning and treated as having no links.
				Trace.TraceWarning("Ignoring exception during SGML parsing: {0}", ex);
				UriResourceInformation[] uriResourceInformations = new UriResourceInformation[0];
				_cachedChildPageFiles[page.GetHashCode()] = uriResourceInformations;
				return uriResourceInformations;
			}
		}

		private T protectedExecute<T>(Func<T> method, ImportEventArgs eventArgs)
		{
			EventHandler<ImportEventArgs> handler = UnhandledException;
			if (handler == null)
			{
				return method();
			}

			while (true)
			{
				try
				{
					return method();
				}
				catch (Exception ex)
				{
					// The same eventArgs object is used on every attempt, so the loop keeps
					// retrying for as long as the handler leaves Retry set.
					eventArgs.Error = ex;
					handler(this, eventArgs);

					if (!eventArgs.Retry)
					{
						return default(T);
					}
				}
			}
		}
	}
}
