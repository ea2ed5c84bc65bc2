/*
 * Keeps a two-way map between page IDs and each page's relative output path with forward slashes,
 * so that a URL seen in preview or output can be turned back into a page ID. InitializeAndRefill
 * stores the project and the lower-cased base URLs and starts a fill on the thread pool. Lookups
 * and change notifications first wait up to five seconds on an event that the fill sets when it
 * ends, and GetPageIDForUrl falls back to a synchronous fill if the background one has not
 * completed. Both dictionaries are touched only under _mapLock, and the notify methods patch
 * single entries instead of refilling. Until initialized, every public entry returns at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

// ReSharper disable AccessToModifiedClosure

namespace NorvoFen.Main.Main.PageSection
{
    public sealed class PageUrlLookupController
    {
        private readonly RuntimeBase.ThreadPooling.ThreadPoolManager _tpm;
        /// <summary>
        /// Keys are relative page paths from getPageUrl, compared against normalized URLs;
        /// _reverseMap mirrors this so a page's old key can be found and removed when it moves.
        /// </summary>
        private readonly Dictionary<string, int> _map = new Dictionary<string, int>();
        private readonly object _mapLock = new object();
        private readonly Dictionary<int, string> _reverseMap = new Dictionary<int, string>();

        /// <summary>
        /// Signalled when a background fill ends; Refill swaps in a fresh unsignalled event so
        /// waiters block on the current fill rather than an old one.
        /// </summary>
        private ManualResetEventSlim _mapFillWait = new ManualResetEventSlim(false);
        private bool _hasFilled;
        /// <summary>
        /// Lets Refill skip starting another fill while one is running.
        /// </summary>
        private bool _insideFilling;
        private bool _isInitialized;

        private string _outputBaseUrl;
        private string _previewBaseUrl;
        private WebProject _webProject;

        public PageUrlLookupController(RuntimeBase.ThreadPooling.ThreadPoolManager tpm)
        {
            _tpm = tpm;
        }

        /// <summary>
        /// The base URLs are lower-cased once here because normalize lower-cases incoming URLs
        /// before stripping these prefixes. _isInitialized is set only after Refill, so on the
        /// first call the Clear inside Refill returns without waiting.
        /// </summary>
        public void InitializeAndRefill(WebProject webProject, string previewBaseUrl, string outputBaseUrl)
        {
            _webProject = webProject ?? throw new ArgumentNullException(nameof(webProject));
            _previewBaseUrl = previewBaseUrl?.ToLowerInvariant() ?? throw new ArgumentNullException(nameof(previewBaseUrl));
            _outputBaseUrl = outputBaseUrl?.ToLowerInvariant() ?? throw new ArgumentNullException(nameof(outputBaseUrl));

            Refill();
            _isInitialized = true;
        }

        public void Refill()
        {
            if (_insideFilling)
            {
                // already full (or later: already started to fill)
                return;
            }

            // Clear waits for any pending fill before emptying the maps; then a new event is made
            // and the flags are reset before the work item is queued.
            Clear();

            _mapFillWait = new ManualResetEventSlim(false);
            _hasFilled = false;

            _insideFilling = true;

            _tpm.QueueWorkItem(
                "Refilling page URL lookup.",
                args =>
                {
                    try
                    {
                        // The finally sets the event even if the fill throws, so waiters are
                        // released either way; _hasFilled then stays false and ensureFilled will
                        // retry synchronously.
                        syncFill();
                    }
                    finally
                    {
                        try
                        {
                            _mapFillWait.Set();
                        }
                        catch (ObjectDisposedException)
                        {
                            // also no wait anymore if disposed (then we are shutting down anyway)
                        }
                    }
                });
        }

        private void syncFill()
        {
            _insideFilling = true;
            try
            {
                // Clearing here matters for the synchronous fallback, which reaches this point
                // without Refill having cleared the maps.
                lock (_mapLock)
                {
                    _map.Clear();
                    _reverseMap.Clear();
                }

                var allIDs = _webProject.PageManager.GetAllPageIDsDeep(
                    PageActiveMode.All,
                    PageDirtyMode.Any,
                    StoreInformation.All);

                if (allIDs != null)
                {
                    foreach (int id in allIDs)
                    {
                        string url = getPageUrl(id);

                        lock (_mapLock)
                        {
                            // When two pages yield the same path, the later one overwrites the
                            // earlier in _map, while both keep their own entry in _reverseMap.
                            _map[url] = id;
                            _reverseMap[id] = url;
                        }
                    }
                }

                // Set only when the enumeration completes; an exception skips this and leaves it
                // false.
                _hasFilled = true;
            }
            finally
            {
                _insideFilling = false;
            }
        }

        /// <summary>
        /// Returns 0 when not initialized or when no page matches the normalized URL; the URL is
        /// matched by its normalized form, so query and anchor parts do not affect the result.
        /// </summary>
        public int GetPageIDForUrl(string url)
        {
            if (!_isInitialized)
            {
                return 0;
            }

            // needed so that just after a page structure reload
            // the map is truly in sync for the next request
            ThreadingHelper.SafeWaitOne(_mapFillWait, 5000);

            ensureFilled();

            url = normalize(url);
            lock (_mapLock)
            {
                if (_map.TryGetValue(url, out int ret))
                {
                    return ret;
                }
            }

            // The logged URL is the normalized form, not the one the caller passed.
            LogCentral.Current.LogWarn($"No page found for URL '{url}'.");
            return 0;
        }

        public void NotifyNewPageAdded(int pageID)
        {
            if (!_isInitialized)
            {
                return;
            }

            ThreadingHelper.SafeWaitOne(_mapFillWait, 5000);

            string url = getPageUrl(pageID);
            lock (_mapLock)
            {
                _map[url] = pageID;
                _reverseMap[pageID] = url;
            }
        }

        /// <summary>
        /// Each page's old key is dropped via _reverseMap and its current path inserted, so a page
        /// that was not mapped yet is simply added. Only the IDs passed in are updated, even if
        /// other pages' paths changed with them.
        /// </summary>
        public void NotifyPageMoved(params int[] pageIDs)
        {
            if (!_isInitialized)
            {
                return;
            }

            ThreadingHelper.SafeWaitOne(_mapFillWait, 5000);

            lock (_mapLock)
            {
                foreach (int pageID in pageIDs)
                {
                    if (_reverseMap.TryGetValue(pageID, out string url))
                    {
                        _map.Remove(url);
                        _reverseMap.Remove(pageID);
                    }

                    // and insert the new URL for the page
                    string newURL = getPageUrl(pageID);
                    _map[newURL] = pageID;
                    _reverseMap[pageID] = newURL;
                }
            }
        }

        /// <summary>
        /// Waits for a background fill first; if it has not finished within the timeout or ended
        /// without completing, the maps are filled on the calling thread.
        /// </summary>
        private void ensureFilled()
        {
            ThreadingHelper.SafeWaitOne(_mapFillWait, 5000);

            if (_hasFilled)
            {
                return;
            }

            // fallback: if maps are not yet filled: do it synchronously (same as before)
            // note: the compare to _hasFilled can only happen once when we are sync -- then it is OK not to lock anymore
            // when given TPM is the actually globally used one its max threads are healthy these days (will rarely block)
            syncFill();
        }

        /// <summary>
        /// The path is taken from the page manager using the project layout and the final output
        /// flavor, then backslashes become forward slashes so it compares with URL paths.
        /// </summary>
        private string getPageUrl(WebPage page)
        {
            return ZlpPathHelper.ConvertBackSlashsToForwardSlashs(
                _webProject.PageManager.GetRelativePageOutputFilePath(
                    page, 
                    _webProject.GetLayout(false /* url don't vary */),
                    /* unversioned flavor */ StoreInformation.All.Clone(OutputFlavor.Final)
                ).FullName).ToLowerInvariant();
        }

        /// <summary>
        /// Steps run in this order: lower-case, strip the output base, then the preview base, cut
        /// at the first '?' or '#', trim slashes. For example, with output base "out/",
        /// "OUT/Docs/Intro.html?x=1#top" becomes "docs/intro.html".
        /// </summary>
        private string normalize(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }

            url = url.ToLowerInvariant();

            if (url.StartsWith(_outputBaseUrl))
            {
                url = url.Substring(_outputBaseUrl.Length);
            }

            if (url.StartsWith(_previewBaseUrl))
            {
                url = url.Substring(_previewBaseUrl.Length);
            }

            // cut off any query params/anchor-tags
            int queryParamStart = url.IndexOfAny(new[] { '?', '#' });
            if (queryParamStart >= 0)
            {
                url = url.Substring(0, queryParamStart);
            }

            url = url.Trim('/');

            return url;
        }

        private string getPageUrl(int pageID)
        {
            var webPageByID = _webProject.PageManager.GetPageByID(pageID);
            return getPageUrl(webPageByID);
        }

        /// <summary>
        /// When not initialized, the maps are left untouched and no wait happens.
        /// </summary>
        private void Clear()
        {
            if (!_isInitialized)
            {
                return;
            }

            ThreadingHelper.SafeWaitOne(_mapFillWait, 5000);
            lock (_mapLock)
            {
                _map.Clear();
                _reverseMap.Clear();
                _hasFilled = false;
            }
        }

        /// <summary>
        /// After this, lookups return 0 and notifications are ignored until InitializeAndRefill is
        /// called again.
        /// </summary>
        public void Uninitialize()
        {
            Clear();
            _isInitialized = false;
        }
    }
}
