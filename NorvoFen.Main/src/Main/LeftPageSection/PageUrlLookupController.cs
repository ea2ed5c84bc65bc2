/*
 * Keeps a lookup from relative page paths to page IDs, and a reverse map from each page ID to one
 * of its paths, which NotifyPageMoved uses to remove old entries. InitializeAndRefill stores the
 * project and the lowercased base URLs, then queues a fill of both maps on the thread pool.
 * Readers first wait on _mapFillWait with a timeout of 5000. GetPageIDForUrl then fills the maps
 * synchronously if no fill has completed. NotifyNewPageAdded and NotifyPageMoved update entries in
 * place instead of refilling everything. Both maps are changed only under _mapLock, and
 * Uninitialize clears them so that every later lookup returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.LeftPageSection
{
    /// <summary>
    /// Maps page URLs to their page IDs. When a new page is added, only its URLs are inserted
    /// instead of refilling the whole mapping.
    /// </summary>
    public sealed class PageUrlLookupController
    {
        private readonly ThreadPoolManager _tpm;
        /// <summary>
        /// Keys are relative output paths with forward slashes, as built by getPageUrls, and values
        /// are page IDs. One page can own two keys: its baked build path and its preview path.
        /// </summary>
        private readonly Dictionary<string, int> _map = new Dictionary<string, int> (StringComparer.OrdinalIgnoreCase);

        private readonly object _mapLock = new object ();
        /// <summary>
        /// Holds a single path per page. When a page's two paths differ, the preview path is
        /// written second and is the one kept.
        /// </summary>
        private readonly Dictionary<int, string> _reverseMap = new Dictionary<int, string> ();

        /// <summary>
        /// _hasFilled marks that a fill has completed. _insideFilling keeps Refill from queueing a
        /// second fill while one is queued or running.
        /// </summary>
        private bool _hasFilled;
        private bool _insideFilling;
        private bool _isInitialized;
        private string _outputBaseUrl;
        private string _previewBaseUrl;
        private WebProject _webProject;
        /// <summary>
        /// Replaced by a new, unsignaled event on every Refill. The queued work sets it when the
        /// fill ends, whether the fill succeeded or threw, and that releases any waiting readers.
        /// </summary>
        private ManualResetEventSlim _mapFillWait = new ManualResetEventSlim (false);

        public PageUrlLookupController (ThreadPoolManager tpm)
        {
            _tpm = tpm;
        }

        /// <summary>
        /// All three arguments are required. The base URLs are lowercased once here so that
        /// normalize can compare them as prefixes of lowercased input. _isInitialized is set only
        /// after the first fill is queued, so the Clear inside that first Refill skips its wait.
        /// </summary>
        public void InitializeAndRefill (
            WebProject webProject,
            string previewBaseUrl,
            string outputBaseUrl)
        {
            _webProject = webProject ?? throw new ArgumentNullException (nameof (webProject));
            _previewBaseUrl = previewBaseUrl?.ToLowerInvariant () ??
                              throw new ArgumentNullException (nameof (previewBaseUrl));
            _outputBaseUrl = outputBaseUrl?.ToLowerInvariant () ??
                             throw new ArgumentNullException (nameof (outputBaseUrl));
            Refill ();
            _isInitialized = true;
        }

        public void Refill()
        {
            // A call made while a fill is queued or running is ignored. The fill already in
            // progress is left to rebuild the maps from the project state it reads.
            if (!_insideFilling)
            {
                Clear ();

                // The event is replaced before the work is queued, so from here on readers block
                // on the new event until this fill finishes.
                _mapFillWait = new ManualResetEventSlim (false);
                _hasFilled   = false;
                _insideFilling = true;
                _tpm.QueueWorkItem ("Refilling page URL lookup.", @__ =>
                {
                    try
                    {
                        syncFill ();
                    }
                    finally
                    {
                        try
                        {
                            _mapFillWait.Set ();
                        }
                        catch (ObjectDisposedException)
                        {
                            //ignore
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Rebuilds both maps from every page in the project, whatever its active, dirty or store
        /// state. The lock is taken per page rather than around the whole loop, so other threads
        /// can get the lock in between pages. The method sets _insideFilling itself because
        /// ensureFilled calls it directly, not through Refill.
        /// </summary>
        private void syncFill()
        {
            _insideFilling = true;

            try
            {
                lock(_mapLock)
                {
                    _map.Clear();
                    _reverseMap.Clear();
                }

                IntCollection pageIDs = _webProject.PageManager.GetAllPageIDsDeep (
                    PageActiveMode.All,
                    PageDirtyMode.All,
                    StoreInformation.All);
                if (pageIDs != null)
                {
                    foreach (int pageID in pageIDs)
                    {
                        var urls = getPageUrls (pageID);
                        lock(_mapLock)
                        {
                            foreach (var url in urls)
                            {
                                // Later writes overwrite earlier ones, so if two pages yield the
                                // same path, the page visited last owns it.
                                _map[url] = pageID;
                                _reverseMap[pageID] = url;
                            }
                        }
                    }
                }

                // Reached only when the loop completes. If an exception occurs, _hasFilled stays
                // false and the next ensureFilled fills again.
                _hasFilled = true;
            }
            finally
            {
                _insideFilling = false;
            }
        }

        /// <summary>
        /// Returns 0 before initialization or for an unknown URL; an unknown URL also logs a
        /// warning. Example: "/Sub/Page.html?x=1", with no base prefix, is lowercased, loses
        /// "?x=1", is trimmed to "sub/page.html" and is then looked up.
        /// </summary>
        public int GetPageIDForUrl(string url)
        {
            if (_isInitialized)
            {
                // Waits for a pending background fill. If no fill has completed afterwards,
                // ensureFilled fills the maps synchronously on the calling thread.
                ThreadingHelper.SafeWaitOne (_mapFillWait, 5000);
                ensureFilled ();

                url = normalize (url);

                lock(_mapLock)
                {
                    if (_map.TryGetValue (url, out var id))
                    {
                        return id;
                    }

                    LogCentral.Current.Warn ("No page found for URL „" + url + "“.");
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Used if a new page was added for which it is not necessary to refill the whole mapping
        /// </summary>
        /// <param name="pageID"></param>
        public void NotifyNewPageAdded (int pageID)
        {
            // Waits for a pending fill, then adds the page's paths without removing any existing
            // entries for that page.
            if (_isInitialized)
            {
                ThreadingHelper.SafeWaitOne (_mapFillWait, 5000);

                var urls = getPageUrls (pageID);
                lock(_mapLock)
                {
                    foreach (var url in urls)
                    {
                        _map[url] = pageID;
                        _reverseMap[pageID] = url;
                    }
                }
            }
        }

        public void NotifyPageMoved(params int[] pageIDs)
        {
            // For each page recorded in _reverseMap, removes every path that maps to it and then
            // inserts the current paths. Only the IDs passed in are updated. Unlike in syncFill,
            // getPageUrls runs inside the lock here.
            if (_isInitialized)
            {
                ThreadingHelper.SafeWaitOne (_mapFillWait, 5000);


                lock(_mapLock)
                {
                    foreach (var pageID in pageIDs)
                    {
                        if( _reverseMap.TryGetValue(pageID, out var oldUrl))
                        {
                            foreach (var key in _map.Where (p => p.Value == pageID).Select (p => p.Key).ToList ())
                                _map.Remove(key);
                            _reverseMap.Remove(pageID);
                        }
                        var urls = getPageUrls (pageID);
                        foreach (var url in urls)
                        {
                            _map[url] = pageID;
                            _reverseMap[pageID] = url;
                        }
                    }
                }
            }
        }

        private void ensureFilled()
        {
            ThreadingHelper.SafeWaitOne (_mapFillWait, 5000);

            if (!_hasFilled)
            {
                syncFill ();
            }
        }

        /// <summary>
        /// Returns the page's relative output path for the baked build flavor and for the preview
        /// flavor, with backslashes turned into forward slashes. Duplicates are removed, so a page
        /// whose two paths are equal adds a single key. Both paths use the same layout and store
        /// information.
        /// </summary>
        private IEnumerable<string> getPageUrls(WebPage page)
        {
            return new[]
            {
                ZlpPathHelper.ConvertBackSlashsToForwardSlashs (
                    _webProject.PageManager.GetRelativePageOutputFilePath (
                            page,
                            _webProject.GetLayout (false),
                            StoreInformation.All.CloneAsOutputFlavor (OutputFlavor.BuildBaked))
                        .FullName),
                ZlpPathHelper.ConvertBackSlashsToForwardSlashs (
                    _webProject.PageManager.GetRelativePageOutputFilePath (
                            page,
                            _webProject.GetLayout (false),
                            StoreInformation.All.CloneAsOutputFlavor (OutputFlavor.Preview))
                        .FullName)
            }.Distinct ();
        }

        /// <summary>
        /// Lowercases the URL, strips the output base and then the preview base if either is a
        /// prefix, drops everything from the first '?' on, and trims slashes at both ends. Null or
        /// empty input yields the empty string.
        /// </summary>
        private string normalize (string url)
        {
            if (string.IsNullOrEmpty (url))
            {
                return string.Empty;
            }

            url = url.ToLowerInvariant ();
            if (url.StartsWith (_outputBaseUrl))
                url = url.Substring (_outputBaseUrl.Length);
            if (url.StartsWith (_previewBaseUrl))
                url = url.Substring (_previewBaseUrl.Length);
            int paramsStartIndex = url.IndexOf ('?');
            if (paramsStartIndex >= 0)
                url = url.Substring (0, paramsStartIndex);
            url = url.Trim ('/');
            return url;
        }

        /// <summary>
        /// The page returned by GetPageByID is passed straight to the WebPage overload.
        /// </summary>
        private IEnumerable<string> getPageUrls(int pageID)
        {
            return getPageUrls (_webProject.PageManager.GetPageByID (pageID));
        }

        private void Clear()
        {
            // Does nothing before initialization. Otherwise it waits for a pending fill, then
            // empties both maps and resets _hasFilled under the lock.
            if (_isInitialized)
            {
                ThreadingHelper.SafeWaitOne (_mapFillWait, 5000);

                lock(_mapLock)
                {
                    _map.Clear();
                    _reverseMap.Clear();
                    _hasFilled = false;
                }
            }
        }

        public void Uninitialize()
        {
            // Clear runs while _isInitialized is still true, because Clear does nothing once it is
            // false.
            Clear ();
            _isInitialized = false;
        }
    }
}
