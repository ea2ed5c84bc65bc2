/*
 * Runs periodic background link checks over all monitored project folders and raises one desktop
 * notification per project with broken links. The UI idle loop calls CheckStartScanning
 * repeatedly. It first fires a one-time asynchronous request for the poll interval, then starts a
 * thread-pool scan only once the interval is known and has elapsed since the last scan ended. The
 * flags and timestamp are shared between caller and scan thread, the interval is guarded by
 * PollIntervalLock, and results are posted back to the UI thread.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JetBrains.Annotations;
using EltaTor.Logging;

using ZetaLongPaths;

using NorvoFen.TaskBarBuddy.App;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.DesktopNotifications;
using NorvoFen.TaskBarBuddy.WebAccess;

using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeTaskBarBuddy;
using EltaTor.Common;
using EltaTor.Common.IO;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;

namespace NorvoFen.TaskBarBuddy.HyperLinkChecking
{
    public static class TbbHyperLinkCheckingManager
    {
        #region static attributes & construction

        /// <summary>
        /// Set when a scan is queued and cleared in the scan's finally block, so calls during a
        /// scan return at once.
        /// </summary>
        private static bool _started;
        /// <summary>
        /// Folded into the scan's Cancelable; reset to false at the start and end of each scan.
        /// </summary>
        private static bool _wantStop;
        /// <summary>
        /// Starts at type load, so the first scan also waits a full interval; e.g. loaded at 10:00
        /// with 900 seconds, nothing runs before 10:15.
        /// </summary>
        private static DateTime _lastScanFinished = System.DateTime.Now;
        /// <summary>
        /// Null until the server answer or the fallback arrives; while null no scan starts.
        /// </summary>
        private static int? _pollIntervalSeconds;
        private static readonly object PollIntervalLock = new object();
        /// <summary>
        /// Keeps the server from being asked again while the first request is still pending.
        /// </summary>
        private static bool _pollIntervalRequested;

        /// <summary>
        /// 15 × 60 = 900 seconds, used when the server gives no usable value or the request fails.
        /// </summary>
        private const int DefaultLinkCheckIntervalSeconds =  (15 * 60);

        #endregion static attributes & construction

        #region public methods

        public static void CheckStartScanning()
        {
            if (_started)
            {
                return;
            }

            if (TaskBarBuddyHost.Current.IsExiting)
            {
                return;
            }

            checkGetPollIntervalFromServer();

            int? pollIntervalSeconds;
            lock (PollIntervalLock)
            {
                // Copied under the lock because the thread-pool request writes it.
                pollIntervalSeconds = _pollIntervalSeconds;
            }

            if (!pollIntervalSeconds.HasValue)
            {
                return;
            }

            // Example: last scan ended 10:00, interval 900 s; at 10:10 the sum 10:15 is later than
            // now, so it returns; from 10:15 on the scan starts.
            if (_lastScanFinished.AddSeconds(pollIntervalSeconds.Value) > System.DateTime.Now)
            {
                return;
            }

            // Both flags are set before queuing so the next idle call already sees a scan in
            // progress.
            _wantStop = false;
            _started = true;
            ThreadPool.QueueUserWorkItem(c =>
            {
                doStartScanning();
            });
        }

        private static void doStartScanning()
        {
            try
            {
                var projects =
                    TbbWebProjectHelper.AllProjectsToMonitor.Select(p => new ZlpDirectoryInfo(p))
                        .Where(p => p.Exists).ToArray();

                // Polled during the scan; cancels when a stop is wanted or the host is exiting.
                var cancelable = new Cancelable(state =>
                {
                    return (_wantStop || TaskBarBuddyHost.Current.IsExiting)
                        ? CancelMode.Cancel
                        : CancelMode.NotCancel;
                });

                var erroneousProjects = new System.Collections.Generic.List<ZlpDirectoryInfo>();
                foreach (var project in projects)
                {
                    // Checked between projects so a stop takes effect before the next folder
                    // starts.
                    CancelHelper.CheckThrowCancel(cancelable);
                    var checkController = new TbbHyperLinkCheckingController(cancelable);
                    // A false result marks the project for a notification; true means nothing is
                    // shown.
                    var checkResult = checkController.Process(project);
                    if (!checkResult)
                    {
                        erroneousProjects.Add(project);
                    }
                }

                checkHandleShowErrors(erroneousProjects);
            }
            catch (OperationCanceledException)
            {
                // Failsafe, coming from TbbWebProjectHelper.AllProjectsToMonitor
                TaskBarBuddyHost.Current.CheckTerminate();
            }
            catch (Exception ex)
            {
                LogCentral.Current.Error(ex);
                TaskBarBuddyHost.Current.NotifyAboutException(ex);
            }
            finally
            {
                // Runs on success, cancel and error alike, so even a failed scan waits a full
                // interval before the next.
                _started = false;
                _lastScanFinished = System.DateTime.Now;
                _wantStop = false;
            }
        }

        /// <summary>
        /// Posts one notification request per project to the UI thread via the currently active
        /// form, stopping early once the host begins exiting.
        /// </summary>
        private static void checkHandleShowErrors(
            [NotNull] System.Collections.Generic.IEnumerable<ZlpDirectoryInfo> erroneousProjects)
        {
            foreach (var erroneousProject in erroneousProjects)
            {
                if (TaskBarBuddyHost.Current.IsExiting)
                {
                    return;
                }

                var currentAppForm = TaskBarBuddyHost.GetIntelligentActiveForm();
                currentAppForm.BeginInvoke((MethodInvoker) delegate ()
                {
                    var path = erroneousProject;
                    // Checked again because the delegate runs later, when the host may have
                    // started exiting.
                    if (TaskBarBuddyHost.Current.IsExiting)
                    {
                        return;
                    }

                    var openFolderInPlorerNotification = new DesktopNotificationInformation()
                    {
                        ShowCloseButton = true,
                        ShowImage = true,
                        UniqueID = path.FullName.ToLowerInvariant(),
                        Title = "Ungültige Links gefunden",
                        Text = "Im Projekt \"" + path.Name +"\" sind ungültige Hyperlinks. Jetzt anzeigen",
                        Footer = RuntimeBaseConfiguration.ApplicationTitle,
                        Url = string.Empty,
                        Timer = -1,
                        CloseAction = (__, closeReason) =>
                        {
                            if (
                                (closeReason != DesktopNotificationCloseReason.UserClickedOnCloseButton)
                                && (closeReason != DesktopNotificationCloseReason.UserClickedOnNonLinkText)
                            )
                            {
                                // We do nothing
                            }
                        },
                        UrlClickAction = c =>
                        {
                            // Clicking the link opens the main program on this project with the
                            // link-check dialog argument.
                            ProducerMainAppStarter.OpenExistingOrNewNorvoFenInstanceForProject(path.FullName, "show-check-hyperlinks-dialog");
                        }
                    };

                    var notificationManager = new DesktopNotificationManager();
                    // A false return means a notification with the same ID is already open; only a
                    // log line results.
                    if (!notificationManager.CheckShowNotification(openFolderInPlorerNotification))
                    {
                        LogCentral.Current.Info("Link-Checker-Benachrichtigung wird nicht erneut angezeigt" +
                                                ", weil sie zurzeit schon angezeigt wird.");
                    }
                });
            }
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Once _pollIntervalRequested is set, later calls queue nothing; the server answer, or 900
        /// on error, lands in _pollIntervalSeconds under the lock.
        /// </summary>
        private static void checkGetPollIntervalFromServer()
        {
            // Asked once: under mono the idle event comes many times a second, before the answer.
            if (_pollIntervalSeconds == null && !_pollIntervalRequested)
            {
                _pollIntervalRequested = true;
                // Call the server asynchronously
                ThreadPool.QueueUserWorkItem(c =>
                {
                    try
                    {
                        var ws = WebServiceManager.Current.BuddyCommunicationWS;
                        var response = ws.CallFunction(
                            new Web_References.BackendCommunication.NorvoFenBuddyFunctionCallInput()
                            {
                                Data = new[]
                                {
                                    new Web_References.BackendCommunication.NorvoFenBuddyPair()
                                    {
                                        Name = "Function",
                                        Value = "GetLinkCheckInterval"
                                    }
                                },
                                EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation()
                            });
                        // 900 is passed as the conversion's fallback value.
                        var newPollIntervalSeconds = (response.Data.GetValue("LinkCheckIntervalSeconds")).ToInt32(DefaultLinkCheckIntervalSeconds);

                        // Out of pure paranoid safety:
                        if (newPollIntervalSeconds <= 0)
                        {
                            newPollIntervalSeconds = DefaultLinkCheckIntervalSeconds;
                        }

                        lock (PollIntervalLock)
                        {
                            _pollIntervalSeconds = newPollIntervalSeconds;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        TaskBarBuddyHost.Current.CheckTerminate();
                    }
                    catch (Exception ex)
                    {
                        // Any failure still sets 900, so scanning can start; since the request
                        // flag stays set, the server is not asked again.
                        LogCentral.Current.Error(ex);
                        lock (PollIntervalLock)
                        {
                            _pollIntervalSeconds = DefaultLinkCheckIntervalSeconds;
                        }
                    }
                });
            }
        }
        #endregion private methods
    }
}
