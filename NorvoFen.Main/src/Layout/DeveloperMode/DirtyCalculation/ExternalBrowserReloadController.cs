/*
 * Tracks, for each polling browser, whether it should reload the preview. Entries are keyed by a
 * browser identifier, created on the first poll or clear, and removed ten minutes after their
 * LastAccess time. Setting and clearing flags are queued on the thread pool, while GetNeedReload
 * reads under the same lock on the caller's thread, so a queued change is seen only after its work
 * item has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using NorvoFen.RuntimeBase.ThreadPooling;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation
{
    internal class ExternalBrowserReloadController
    {
        /// <summary>
        /// Every method locks this list; entries are looked up by BrowserUnique, and the first
        /// match is used.
        /// </summary>
        private readonly List<NeedReloadInfo> _needReload = new List<NeedReloadInfo>();

        /// <summary>
        /// A urlHash of 0 marks every browser. Any other value marks only entries whose Urls list
        /// holds that hash, and leaves the per-URL NeedReload flags as they are.
        /// </summary>
        public void SetNeedReload(int urlHash = 0)
        {
            ThreadPoolManager.Instance.QueueWorkItem("Setting external web browser to need to reload.", _ =>
            {
                lock (_needReload)
                {
                    _needReload
                        .Where(n => urlHash == 0 || n.Urls.Any(u => u.UrlHash == urlHash))
                        .ForEach(n => n.NeedReload = true);
                }
            });
        }

        public void MarkNeedReloadAsFalse()
        {
            ThreadPoolManager.Instance.QueueWorkItem("Unsetting external web browser to need to reload.", _ =>
            {
                lock (_needReload)
                {
                    _needReload.ForEach(n =>
                    {
                        n.NeedReload = false;
                        n.Urls.ForEach(m => m.NeedReload = false);
                    });
                }
            });
        }

        /// <summary>
        /// An unknown browser is added with the flag off and LastAccess set to now, so a later
        /// SetNeedReload can reach it.
        /// </summary>
        public void MarkNeedReloadAsFalse(string browserUnique, int urlHash = 0)
        {
            ThreadPoolManager.Instance.QueueWorkItem("Unsetting (2) external web browser to need to reload.", _ =>
            {
                lock (_needReload)
                {
                    var browser = _needReload.FirstOrDefault(n => n.BrowserUnique == browserUnique);
                    if (browser != null)
                    {
                        browser.NeedReload = false;
                    }
                    else
                    {
                        _needReload.Add(new NeedReloadInfo
                        {
                            BrowserUnique = browserUnique,
                            LastAccess = DateTime.Now,
                            NeedReload = false,
                        });
                    }
                }
            });
        }

        public bool GetNeedReload(string browserUnique, int urlHash = 0)
        {
            lock (_needReload)
            {
                // Old entries are dropped before the lookup, so a browser whose entry expired is
                // registered again and reads false.
                cleanupOldEntries();
                var browser = _needReload.FirstOrDefault(n => n.BrowserUnique == browserUnique);
                if (browser != null)
                {
                    return browser.NeedReload;
                }
                // A first poll registers the browser and never asks it to reload.
                _needReload.Add(new NeedReloadInfo
                {
                    BrowserUnique = browserUnique,
                    LastAccess = DateTime.Now,
                    NeedReload = false,
                });
                return false;
            }
        }

        private void cleanupOldEntries()
        {
            // Example: an entry with LastAccess at time T is removed by the first call at or after
            // T plus 10 minutes.
            var olderThan = new TimeSpan(0, 0, 10, 0);
            _needReload.RemoveAll(n => n.LastAccess.Add(olderThan) <= DateTime.Now);
        }

		private sealed class UrlInfo
		{
			public int UrlHash { get; set; }

			public bool NeedReload { get; set; }
		}

        private sealed class NeedReloadInfo
        {
            public NeedReloadInfo()
            {
                Urls = new List<UrlInfo>();
            }

			public string BrowserUnique { get; set; }

            public bool NeedReload { get; set; }

			public DateTime LastAccess { get; set; }

			public List<UrlInfo> Urls { get; }
        }
    }
}
