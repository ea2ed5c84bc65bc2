/*
 * Imports a folder of static HTML into a page tree, then converts and imports each page. It finds
 * the source folder's index.html (else a subfolder's) and scans pages breadth-first from it, following
 * the links each page contains. Linked files are sorted by extension into pages and resources. A
 * file met again becomes a dummy entry that records the extra URI on the first copy, so it is
 * never scanned twice. Only after the whole tree is built are pages transformed and imported.
 * ImportAsync runs the same work on a BackgroundWorker and reports the end through
 * ProcessCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using MireTix.Parser;
using MireTix.Properties;
using MireTix.Results;

namespace MireTix.Importer
{
    public class Htmlmporter
    {
        private readonly HtmlImportConfiguration _configuration;

        public Htmlmporter(HtmlImportConfiguration configuration)
        {
            _configuration = configuration;
        }

        public event OnUnhandledException UnhandledException;
        public event OnProcessingProcessingPage ProcessingPage;
        public event OnProcessingResource ProcessingResource;
        public event ProcessCompletedEventHandler ProcessCompleted;
        /// <summary>
        /// Created anew on each ImportAsync call, so CancelImportAsync always targets the most
        /// recently started run.
        /// </summary>
        private BackgroundWorker _processAsyncBackgroundWorker;

        private void processAsyncBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            e.Result = doImport(worker);
            // doImport gives null only when it stopped on a cancel.
            e.Cancel = e.Result == null;
        }

        /// <summary>
        /// Runs after Import returns, throws or stops on CancelImportAsync; any exception from the
        /// run is carried in e.Error, a cancelled run sets e.Cancelled.
        /// </summary>
        private void processAsyncBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ProcessCompleted != null)
            {
                ProcessCompleted(this, e);
            }
        }

        public void ImportAsync()
        {
            _processAsyncBackgroundWorker = new BackgroundWorker
                                                {
                                                    WorkerSupportsCancellation = true
                                                };
            _processAsyncBackgroundWorker.DoWork += processAsyncBackgroundWorkerDoWork;
            _processAsyncBackgroundWorker.RunWorkerCompleted += processAsyncBackgroundWorkerRunWorkerCompleted;
            _processAsyncBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Does nothing if ImportAsync has never been called.
        /// </summary>
        public void CancelImportAsync()
        {
            if (_processAsyncBackgroundWorker != null)
            {
                _processAsyncBackgroundWorker.CancelAsync();
            }
        }

        public HtmlImportResult Import()
        {
            return doImport(null);
        }

        /// <summary>
        /// Breadth-first scan: each dequeued page is parsed for links, and each link becomes a
        /// page, a resource or nothing. Only new, non-dummy pages are queued, so every file is
        /// parsed at most once. A cancel of the asynchronous run stops it before the next page and
        /// gives null.
        /// </summary>
        private HtmlImportResult doImport(BackgroundWorker worker)
        {
            var result = new HtmlImportResult(_configuration);
            var entryUri = getEntrySourceFileUri();

            var pagesToScanQueue = new Queue<ImportedPage>();

            //start import
            var ip = processFile(result, null, entryUri, UriType.Content);

            //add to queue
            pagesToScanQueue.Enqueue(ip);

            while (pagesToScanQueue.Count > 0)
            {
                if (worker != null && worker.CancellationPending)
                {
                    return null;
                }
                var importedPage = pagesToScanQueue.Dequeue();

                // A page whose links cannot be read is skipped, because protectedExecute then
                // returns null, unless the error handler asks for a retry.
                var uris = protectedExecute<UriResourceInformation[]>(() => detectChildPageFiles(importedPage), new ImportArgs(result, null, importedPage));
                if (uris != null && uris.Length > 0)
                {
                    foreach (var uri in uris)
                    {
                        var newIp = processFile(result, importedPage, uri, getUriType(uri));
                        if (newIp != null && !newIp.IsDummy)
                        {
                            pagesToScanQueue.Enqueue(newIp);
                        }
                    }
                }
            }

            // Conversion waits until discovery ends, so every page's virtual URIs and resources
            // are known before any page is transformed.
            foreach (var page in result.AllPages)
            {
                if (worker != null && worker.CancellationPending)
                {
                    return null;
                }
                page.Transform();
                page.Import();
            }

            return result;
        }

        /// <summary>
        /// Takes the source folder's index.html, else the first one found in a subfolder. The
        /// match's folder becomes the base URI for resolving relative links.
        /// </summary>
        private UriResourceInformation getEntrySourceFileUri()
        {
            var info = new DirectoryInfo(_configuration.SourceFolderPath);
            var files = info.GetFiles("index.html", SearchOption.TopDirectoryOnly);
            if (files.Length == 0)
            {
                files = info.GetFiles("index.html", SearchOption.AllDirectories);
            }
            if (files == null || files.Length == 0)
            {
                throw new Exception(Resources.Htmlmporter_NoIndexHtml);
            }
            var entryFile = files[0];
            var entryUri = new UriResourceInformation(entryFile.FullName, new Uri(entryFile.FullName), new Uri(entryFile.DirectoryName), UriType.Content);
            return entryUri;
        }

        /// <summary>
        /// Returns a page only for Content; resources and unknown files give null, so the caller
        /// never queues them. The Resource branch relies on parentPage being non-null, which holds
        /// because only the entry URI is processed without a parent and it is always Content.
        /// </summary>
        private ImportedPage processFile(HtmlImportResult result, ImportedPage parentPage, UriResourceInformation uri, UriType uriType)
        {
            switch (uriType)
            {
                case UriType.Content:
                    if (ProcessingPage != null)
                    {
                        ProcessingPage(new ImportArgs(result, uri, null));
                    }
                    var importedPage = getCreatePage(result, parentPage, uri);
                    if (importedPage != null)
                    {
                        // A page equal to one of its ancestors is dropped and not attached, so a
                        // loop in the links cannot grow the tree without end.
                        if (isCycleReference(importedPage))
                        {
                            return null;
                        }

                        if (parentPage == null)
                        {
                            result.RootPages.Add(importedPage);
                        }
                        else
                        {
                            // AddDistinct keeps a page linked twice from the same parent from
                            // being listed twice.
                            parentPage.ChildPages.AddDistinct(importedPage);
                        }
                    }
                    return importedPage;
                case UriType.Resource:
                    if (ProcessingResource != null)
                    {
                        ProcessingResource(new ImportArgs(result, uri, null));
                    }
                    var importedResource = getCreateResource(result, uri);
                    if (importedResource != null)
                    {
                        parentPage.Resources.AddDistinct(importedResource);
                    }
                    return null;
                case UriType.Unknown:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException("uriType");
            }
        }

        /// <summary>
        /// Duplicate detection searches all resources under the first root page. A repeat adds its
        /// URI to the existing resource's virtual URIs and returns a dummy that is still listed on
        /// the new parent.
        /// </summary>
        private ImportedResource getCreateResource(HtmlImportResult result, UriResourceInformation uri)
        {
            var info = new FileInfo(uri.AbsoluteUri.LocalPath);
            if (!info.Exists)
            {
                return null;
            }

            //resources always belong to the root page
            var rootPage = result.RootPages.FirstOrDefault();

            if (rootPage != null)
            {
                var existingResource = rootPage.AllResourcesDeep.GetResourceByUri(uri, true);
                if (existingResource != null)
                {
                    existingResource.VirtualUris.AddDistinct(uri);
                    return new ImportedResource(result, uri)
                    {
                        IsDummy = true
                    };
                }
            }

            return new ImportedResource(result, uri);
        }

        /// <summary>
        /// Returns null when the file does not exist. Otherwise a page already in the tree under
        /// the first root gains this URI as a virtual URI, and the new entry is marked as a dummy
        /// so it is attached but never scanned.
        /// </summary>
        private ImportedPage getCreatePage(HtmlImportResult result, ImportedPage parentPage, UriResourceInformation uri)
        {
            var info = new FileInfo(uri.AbsoluteUri.LocalPath);
            if (!info.Exists)
            {
                return null;
            }

            //search if the file is already included within the set of result.AllPaths
            bool isDummy;
            var rootPage = result.RootPages.FirstOrDefault();

            if (rootPage != null)
            {
                var existingPage = rootPage.ChildPagesDeep.GetPageByUri(uri, true);
                if (existingPage != null)
                {
                    existingPage.VirtualUris.AddDistinct(uri);

                    isDummy = true;
                    var createdPage = new ImportedPage(result, uri, parentPage)
                    {
                        IsDummy = isDummy
                    };
                    return createdPage;
                }
            }
            isDummy = false;
            var importedPage = new ImportedPage(result, uri, parentPage)
            {
                IsDummy = isDummy
            };
            return importedPage;
        }

        /// <summary>
        /// Example: "About.HTM" that exists gives "htm", so Content; "logo.png" or a file with no
        /// extension gives Resource. A link to a file that does not exist gives Unknown, and
        /// processFile ignores it.
        /// </summary>
        private static UriType getUriType(UriResourceInformation uri)
        {
            if (File.Exists(uri.AbsoluteUri.LocalPath))
            {
                var extension = Path.GetExtension(uri.AbsoluteUri.LocalPath);
                if (string.IsNullOrEmpty(extension))
                {
                    return UriType.Resource;
                }

                var ext = extension.ToLowerInvariant().Trim('.');

                switch (ext)
                {
                    case "php":
                    case "html":
                    case "htm":
                    case "aspx":
                    case "asp":
                        return UriType.Content;
                    default:
                        return UriType.Resource;
                }
            }
            return UriType.Unknown;
        }

        /// <summary>
        /// Walks up the ParentPage chain and compares each ancestor with ImportedPage's own Equals.
        /// The walk ends at a root, whose ParentPage is null.
        /// </summary>
        private static bool isCycleReference(ImportedPage page)
        {
            if (page != null)
            {
                var parent = page.ParentPage;
                while (parent != null)
                {
                    if (page.Equals(parent))
                    {
                        return true;
                    }
                    parent = parent.ParentPage;
                }
            }
            return false;
        }

        private static UriResourceInformation[] detectChildPageFiles(ImportedPage page)
        {
            //read page
            var resourceParser = new ResourceParser(page.Uri, page.Content, 1000);
            List<UriResourceInformation> child = resourceParser.ExtractLinksFromHtml();

            return child.ToArray();
        }

        /// <summary>
        /// Runs the method again for as long as the UnhandledException handler sets args.Retry
        /// after seeing the error in args.Error. When it gives up, the default of T is returned, so
        /// reference results come back null.
        /// </summary>
        private T protectedExecute<T>(Method method, ImportArgs args)
        {
            while (true)
            {
                try
                {
                    return (T)method();
                }
                catch (Exception e)
                {
                    args.Error = e;

                    if (UnhandledException != null)
                    {
                        UnhandledException(args);
                    }

                    if (!args.Retry)
                    {
                        break;
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Returns object so protectedExecute can wrap any call and cast the result to the type it
        /// expects.
        /// </summary>
        private delegate object Method();

        public delegate void OnUnhandledException(ImportArgs args);

        public delegate void OnProcessingProcessingPage(ImportArgs args);

        public delegate void OnProcessingResource(ImportArgs args);

        public delegate void ProcessCompletedEventHandler(object sender, RunWorkerCompletedEventArgs e);
    }
}
