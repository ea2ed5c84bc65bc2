/*
 * Keeps the single developer-mode controller, which starts and stops a
 * DeveloperModeFileChangeWatcher for the current project and passes the watcher's changes to a
 * FileChangeNotificationHandler. It also answers the preview web server's
 * "/developer-mode/need-refresh" polls from that handler's ExternalBrowserReloadController.
 * Turning on always turns off first, dropping the previous watcher and URL handler before new ones
 * are set up. Most switches run as thread-pool work items; Shutdown and ReBindIfRunning can also
 * run on the caller's thread.
 */
using System;
using MoreLinq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Layout.DeveloperMode.External;
using EltaTor.Common;

namespace NorvoFen.Main.Layout.DeveloperMode
{
    internal class DeveloperModeMainManager:IPreviewWebServerUrlHandler
    {
        private DeveloperModeFileChangeWatcher _changeWatcher;

        private readonly FileChangeNotificationHandler _notificationHandler = new FileChangeNotificationHandler();

        private DeveloperModeMainManager(){
        }

        public bool PauseAllWatchers{ get; set; }

        /// <summary>
        /// The Lazy builds the instance on first access; the constructor is private, so this is the
        /// only instance.
        /// </summary>
        public static DeveloperModeMainManager Instance => PrivateInstance.Value;

        private static readonly Lazy<DeveloperModeMainManager> PrivateInstance = new Lazy<DeveloperModeMainManager>(() => new DeveloperModeMainManager());

        public void TriggerExternalBrowsersToReload(){
            // SetNeedReload called without a urlHash marks every known browser.
            if (!PauseAllWatchers && DeveloperModeSwitchController.IsDeveloperModeActive)
                _notificationHandler?.ExternalBrowserReloadController.SetNeedReload();
        }

        /// <summary>
        /// The result is the decision, not the outcome: true means turn-on was queued and false
        /// means turn-off was queued, and either runs later on a pool thread. Paused watchers count
        /// as off, even while the mode setting is active.
        /// </summary>
        public bool IntelligentActivateAppropriateMode(bool isExplicitely)
        {
            if (!PauseAllWatchers && DeveloperModeSwitchController.IsDeveloperModeActive)
            {
                ThreadPoolManager.Instance.QueueWorkItem("Turning developer mode on.", _ =>
                {
                    turnOnDeveloperMode(isExplicitely);
                });
                return true;
            }
            else
            {
                ThreadPoolManager.Instance.QueueWorkItem("Turning developer mode off.", _ =>
                {
                    turnOffDeveloperMode(isExplicitely, null);
                });
                return false;
            }
        }

        public void Shutdown(bool synchronous = false, WebProject webProject = null)
        {
            // In synchronous mode the turn-off is finished before this method returns; otherwise
            // it is only queued.
            if (synchronous)
            {
                turnOffDeveloperMode(false, webProject);
            }
            else
            {
                ThreadPoolManager.Instance.QueueWorkItem("Turning developer mode off during shutdown.", _ =>
                {
                    turnOffDeveloperMode(false, webProject);
                });
            }
        }

        /// <summary>
        /// Restarts the watcher on MainHost's current project. Unlike
        /// IntelligentActivateAppropriateMode, it does not check PauseAllWatchers.
        /// </summary>
        public void ReBindIfRunning(bool synchronous = false)
        {
            if (DeveloperModeSwitchController.IsDeveloperModeActive)
            {
                if (synchronous)
                {
                    turnOffDeveloperMode(false, null);
                    turnOnDeveloperMode(false);
                }
                else
                {
                    ThreadPoolManager.Instance.QueueWorkItem("Rebinding developer mode.", _ =>
                    {
                        turnOffDeveloperMode(false, null);
                        turnOnDeveloperMode(false);
                    });
                }
            }
        }

        private void turnOnDeveloperMode(bool isExplicitely)
        {
            // Turning off first disposes an earlier watcher and removes the URL handler, so a
            // repeated turn-on removes the handler before adding it again.
            turnOffDeveloperMode(isExplicitely, null);
            // The watcher reads its ignore list in its constructor, so a new one picks up the
            // project's current attribute value.
            _changeWatcher = new DeveloperModeFileChangeWatcher(this, MainHost.Instance.Project);
            _changeWatcher.Start();
            MainHost.Instance.PreviewWebServer.AddUrlHandler(this);
        }

        private void turnOffDeveloperMode(bool isExplicitely, WebProject webProject = null)
        {
            if (_changeWatcher != null)
            {
                _changeWatcher.Shutdown();
                _changeWatcher = null;
            }
            // This runs even when no watcher existed, so the handler is removed in every case.
            MainHost.Instance.PreviewWebServer.RemoveUrlHandler(this);
        }

        /// <summary>
        /// Called from the watcher's event handlers on FileSystemWatcher event threads, with the
        /// project that is current at that moment.
        /// </summary>
        internal void NotifyChanged(FileChangedNotifyInfo info)
        {
            _notificationHandler.NotifyChanged(info, MainHost.Instance.Project);
        }

		bool IPreviewWebServerUrlHandler.CheckWantProcess(string urlAbsolute, HttpServer.IHttpRequest request, HttpServer.IHttpResponse response)
        {
        	// Example: "/developer-mode/need-refresh/abc/42" yields browser "abc" and hash 42. The
        	// reply is the flag as read now, and clearing it is queued afterwards, so a set flag
        	// is cleared after it has been reported.
        	if (urlAbsolute.StartsWith("/developer-mode/need-refresh")) {
				var browserUnique = extractBrowserUnique(urlAbsolute, "/developer-mode/need-refresh");
                var urlHash = extractUrlHash(urlAbsolute, "/developer-mode/need-refresh");
				PreviewWebServer.SendText(response, _notificationHandler.ExternalBrowserReloadController.GetNeedReload(browserUnique) ? "true" : "false", "text/plain");
				_notificationHandler.ExternalBrowserReloadController.MarkNeedReloadAsFalse(browserUnique, urlHash);
				return true;
        	} else {
				return false;
			}
		}

		private static string extractBrowserUnique(string urlAbsolute, string prefix) {
			// Trimming slashes at both ends lets a trailing slash pass. With nothing after the
			// prefix, Split returns one empty string and the result is empty.
			var rest = urlAbsolute.Substring(prefix.Length).Trim(new [] { '/' });
			var parts = rest.Split(new [] { '/' });
			return (parts.Length > 0) ? parts[0] : string.Empty;
		}

        private static int extractUrlHash(string urlAbsolute, string prefix)
        {
            var rest = urlAbsolute.Substring(prefix.Length).Trim(new[] { '/' });
            var parts = rest.Split(new[] { '/' });
            // Only the second segment is read; any later segments are ignored.
            return ConvertHelper.ToInt32((parts.Length > 1) ? parts[1] : string.Empty);
        }
    }
}
