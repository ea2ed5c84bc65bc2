/*
 * Shows test news notifications read from a JSON file named on the command line. The file is
 * polled on the thread pool at an interval fetched once from the backend. CheckShowNotifications
 * is called from the UI idle loop; it throttles polls and starts only one at a time, using shared
 * static fields. A poll rereads the file and acts only when its text has changed since the last
 * poll. The notification is then built and shown on the UI thread, and closing the last open
 * notification ends the application.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Imaging;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.DesktopNotifications;
using ZetaLongPaths;
using Newtonsoft.Json;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;
using NorvoFen.TaskBarBuddy.WebAccess;

namespace NorvoFen.TaskBarBuddy.News
{
    static class NewsTestModeManager
    {
        /// <summary>
        /// MinValue makes the first call pass the interval check at once.
        /// </summary>
        private static DateTime _lastPollFinished = DateTime.MinValue;
        private static string _prevJsonFromFile;
        private static bool _started;
        private static int? _pollIntervalSeconds;
        private const int DefaultPollIntervalSeconds = 15;

        public static void CheckShowNotifications()
        {
            LogCentral.Current.Info("Entering 'NewsPoller.CheckShowNotifications()'.");
            if (_started) {
                LogCentral.Current.Info("Already started. Leaving news polling.");
                return;
            }
            if (TaskBarBuddyHost.Current.IsExiting) {
                LogCentral.Current.Info("Currently exiting TBB. Leaving news polling.");
                return;
            }

            // The server fetch is queued only while the interval is null, and ??= then fills in 15
            // right away. So the fetch runs only on the first call, and its result replaces the
            // default whenever it arrives.
            checkGetPollIntervalFromServer();
            _pollIntervalSeconds ??= DefaultPollIntervalSeconds;
            // Example: with 15 seconds and a poll that finished 10 seconds ago, calls return here
            // for another 5 seconds.
            if (_lastPollFinished.AddSeconds(_pollIntervalSeconds.GetValueOrDefault()) > DateTime.Now) {
                LogCentral.Current.Info($"Last news polling at „{_lastPollFinished:g}“ too young for poll interval of {_pollIntervalSeconds} seconds. Leaving.");
                return;
            }

            // _started is set before queuing, so idle calls that arrive before the worker runs
            // don't queue a second poll. The finally block clears it and records the finish time
            // even on failure, so the interval counts from the end of each poll.
            _started = true;
            LogCentral.Current.Info("Enqueuing news polling.");
            ThreadPool.QueueUserWorkItem((c) => {
                try {
                    doPoll();
                } catch (OperationCanceledException) {
                    TaskBarBuddyHost.Current.CheckTerminate();
                } catch (Exception e) {
                    LogCentral.Current.Error(e);
                    TaskBarBuddyHost.Current.NotifyAboutException(e);
                } finally {
                    _lastPollFinished = DateTime.Now;
                    _started = false;
                }
            });
        }
        private static void checkGetPollIntervalFromServer()
        {
            if (_pollIntervalSeconds == null) {
                ThreadPool.QueueUserWorkItem((c) => {
                    try {
                        var WebAccess = WebServiceManager.Current.BuddyCommunicationWS;
                        var result = WebAccess.CallFunction(new NorvoFenBuddyFunctionCallInput() {
                            Data = new[] { new NorvoFenBuddyPair() { Name = "Function", Value = "GetPollInterval" } },
                            EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation()
                        });
                        // The default is passed as the conversion's fallback value. A result of
                        // zero or less is also replaced, so -5 becomes 15.
                        int intervalSeconds = ConvertHelper.ToInt32(result.Data.GetValue("TestModePollIntervalSeconds"), DefaultPollIntervalSeconds);
                        if (intervalSeconds <= 0) intervalSeconds = DefaultPollIntervalSeconds;
                        _pollIntervalSeconds = intervalSeconds;
                    } catch (OperationCanceledException) {
                        TaskBarBuddyHost.Current.CheckTerminate();
                    } catch (Exception e) {
                        LogCentral.Current.Error(e);
                        // On failure the interval stays at the default for the rest of the run.
                        _pollIntervalSeconds = DefaultPollIntervalSeconds;
                        TaskBarBuddyHost.Current.NotifyAboutException(e);
                    }
                });
            }
        }
        private static ZlpFileInfo testConfigFilePath
        {
            get
            {
                // Without a newstestfile value there is no test file and every poll ends at once.
                // When the value is given, host parameters in it are expanded first.
                string configFilePath = ProducerCommandLineInfo.Current.GetValue("newstestfile");
                if (string.IsNullOrEmpty(configFilePath))
                    return null;
                configFilePath = TaskBarBuddyHost.Current.HighLevelExpandParameters(configFilePath);
                return ZlpFileInfo.FromString(configFilePath);
            }
        }

        private static void doPoll()
        {
            var path = testConfigFilePath;
            if (path == null)
                return;
            LogCentral.Current.Info($"Starte das Prüfen auf Test-News aus Datei '{path}'.");
            if (path == null || !path.Exists) {
                LogCentral.Current.Info("Keine/ungültige Konfigurationsdatei angegeben. Beende das Prüfen auf Test-News aus Datei.");
                return;
            }
            string fileContent = path.ReadAllText();
            if (String.IsNullOrEmpty(fileContent) || !NorvoFenJsonHelper.IsValidJson(fileContent)) {
                LogCentral.Current.Info("Konfigurationsdatei ist leer oder enthält kein gültiges JSON. Beende prüfen auf Test-News aus Datei.");
                return;
            }

            // Unchanged text means this content was already handled, so only editing the file
            // produces a new notification. The text is stored before it is parsed, so a file that
            // holds no values is not looked at again until it changes.
            if (String.Equals(_prevJsonFromFile, fileContent))
            {
                return;
            }
            _prevJsonFromFile = fileContent;

            var data = JsonConvert.DeserializeObject<NorvoFenBuddyPair[]>(fileContent);
            if (data.None()) {
                LogCentral.Current.Info("Konfigurationsdatei enthält keine Werte. Beende prüfen auf Test-News aus Datei.");
                return;
            }
            // Nothing is shown once the host has begun exiting.
            if (TaskBarBuddyHost.Current.IsExiting) return;
                
            // A missing Anything entry defaults to true. Only a value that converts to false
            // suppresses the notification.
            if (ConvertHelper.ToBoolean(data.GetValue("Anything"), true))
            {
                // The notification is built on the UI thread through BeginInvoke on the active
                // form, so this worker returns before it appears. IsExiting is checked again there
                // because the host may start exiting in between.
                TaskBarBuddyHost.GetIntelligentActiveForm().BeginInvoke(new MethodInvoker(() =>
                {
                    if (TaskBarBuddyHost.Current.IsExiting)
                        return;
                    
                    // A fresh GUID is used for each notification, so every file change is treated
                    // as a new one.
                    var desktopNotificationInformation = new DesktopNotificationInformation() {
                        ShowCloseButton = true,
                        ShowNorvoFenLogoImage = true,
                        UniqueID = Guid.NewGuid().ToString(),
                        Title = data.GetValue("Title"),
                        Text = data.GetValue("Text"),
                        Footer = data.GetValue("Footer"),
                        Url = data.GetValue("Url"),
                        Timer = ConvertHelper.ToInt32(data.GetValue("Timer")),
                        CloseAction = (c, e) => {
                            // If one or no notifications remain open, closing this one asks the
                            // host to terminate and exits the application.
                            var allOpenCount = new DesktopNotificationManager().GetOpenNotificationCount();
                            if (allOpenCount <= 1) {
                                TaskBarBuddyHost.Current.NotifyWantTerminate();
                                Application.Exit();
                            }
                        }
                    };
                    string teaserImageFilePath = data.GetValue("ImageFilePath");
                    if (!string.IsNullOrEmpty(teaserImageFilePath))
                    {
                        if (!File.Exists(teaserImageFilePath)
                            && !ZlpPathHelper.IsAbsolutePath(teaserImageFilePath))
                        {
                            // A relative path is checked first against the working directory. If
                            // it is not found there, it is taken relative to the config file's
                            // folder, so img.png means the file beside the JSON.
                            teaserImageFilePath = testConfigFilePath.Directory.CombineFile(teaserImageFilePath).FullName;
                        }

                        // If the image still can't be found, the notification is shown without it.
                        if (File.Exists(teaserImageFilePath))
                        {
                            desktopNotificationInformation.TeaserImage = ImageHelper.LoadImage(teaserImageFilePath);
                        }
                    }
                    bool checkShowSuccess = new DesktopNotificationManager().CheckShowNotification(desktopNotificationInformation);
                    if (!checkShowSuccess)
                    {
                        LogCentral.Current.Info("News-Benachrichtigung wird nicht erneut angezeigt, weil sie zurzeit schon angezeigt wird.");
                    }
                }));
            }
        }
    }
}
