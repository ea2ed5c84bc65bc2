/*
 * Uploads the currently loaded project to its server backend. CheckPutCurrentProjectOnServer
 * decides whether an upload may happen at all, logs the reason when it may not, and handles
 * failures. PutCurrentProjectOnServer does the work: it makes sure the server knows a primary
 * e-mail, flushes pending database changes, and obtains exclusive access. Then, in a background
 * worker behind a progress window, it uploads either everything or only what changed since the
 * last sync. The worker and its completion handler share the
 * ServerBackendUIHelper.IsUploadOrDownloadActive flag with the rest of the application.
 */
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.ServerBackend
{
    public static class ServerBackendProjectUploader
    {
        /// <summary>
        /// Stored setting read through PersistanceHelper under
        /// serverBackend.allowUploadUnpublished, false when nothing is stored. When true, uploads
        /// go ahead even if the project was never fully published.
        /// </summary>
        public static bool AllowUploadBeforePublish
        {
            get
            {
                return EltaTor.Common.ConvertHelper.ToBoolean(EltaTor.Tools.Storage.PersistanceHelper.RestoreValue("serverBackend.allowUploadUnpublished", false));
            }
        }

        /// <summary>
        /// Every condition must hold before PutCurrentProjectOnServer is called. Both kill switches
        /// must allow server use and sync, a project must be loaded and public HTTP reachable. The
        /// project must be in server backend mode and either fully published before or covered by
        /// AllowUploadBeforePublish. Each refusal only writes an info log entry.
        /// </summary>
        public static void CheckPutCurrentProjectOnServer(System.Windows.Forms.Control owner, bool fullUpload, bool failOnErrors, bool markAsCheckedIn)
        {
            if (RuntimeBusinessLogic.ServerBackend.Controllers.GlobalServerBackendKillSwitch.IsAllowedToUseServerBackend &&
                RuntimeBusinessLogic.ServerBackend.Controllers.GlobalServerBackendKillSwitch.IsAllowedToUseServerSync &&
                AppHost.MainHost.Instance.WebProject != null && AppHost.MainHost.Instance.WebProject.IsLoaded &&
                WebAccess.InternetConnectionChecker.IsAnyPublicHttpAvailable(false, false))
            {
                var serverQueryContext = new RuntimeBusinessLogic.ServerBackend.Controllers.ServerBackendSettingsController(AppHost.MainHost.Instance.WebProject, AppHost.MainHost.Instance);
                if (serverQueryContext.IsServerBackendMode)
                {
                    if (serverQueryContext.DidEverSuccessfullyPublishFullServerBackend || AllowUploadBeforePublish)
                    {
                        try
                        {
                            PutCurrentProjectOnServer(owner, fullUpload, markAsCheckedIn);
                        }
                        catch (System.Exception ex)
                        {
                            EltaTor.Logging.LoggerExtensions.Warn(EltaTor.Logging.LogCentral.Current, ex, "[Server Backend] Fehler beim Veröffentlichen.");

                            // A 404 is recognised only through this exact chain: a
                            // ServerBackendException wrapping a WebAccessException wrapping a
                            // WebException with ProtocolError, whose response is an
                            // HttpWebResponse with NotFound. Such errors are logged and swallowed
                            // whatever failOnErrors says. A 404 wrapped any other way goes to the
                            // else branch.
                            RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendException sbex = ex as RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendException;
                            if (sbex != null &&
                                sbex.InnerException is WebAccess.WebAccessException wae &&
                                wae.InnerException is System.Net.WebException we &&
                                we.Status == System.Net.WebExceptionStatus.ProtocolError &&
                                we.Response is System.Net.HttpWebResponse hwr &&
                                hwr.StatusCode == System.Net.HttpStatusCode.NotFound)
                            {
                                EltaTor.Logging.LoggerExtensions.Info(EltaTor.Logging.LogCentral.Current, "[Server Backend] Ignoriere 404-Fehler, weil Server-Backend z. B. gelöscht worden sein könnte.");
                            }
                            else
                            {
                                // With failOnErrors the original exception is rethrown with its
                                // stack. Otherwise the user is notified and the method returns
                                // normally.
                                if (failOnErrors)
                                {
                                    throw;
                                }
                                else
                                {
                                    AppHost.MainHost.Instance.NotifyAboutException(ex);
                                }
                            }
                        }
                    }
                    else
                    {
                        EltaTor.Logging.LoggerExtensions.Info(EltaTor.Logging.LogCentral.Current, "[Server Backend] Veröffentliche nicht auf Server, weil Projekt selbst (und somit ZP-Server) auch nie veröffentlicht wurde.");
                    }
                }
                else
                {
                    EltaTor.Logging.LoggerExtensions.Info(EltaTor.Logging.LogCentral.Current, "[Server Backend] Veröffentliche nicht auf Server, weil Server-Backend-Mode nicht aktiviert ist.");
                }
            }
            else
            {
                EltaTor.Logging.LoggerExtensions.Info(EltaTor.Logging.LogCentral.Current, "[Server Backend] Veröffentliche nicht auf Server, weil deaktiviert oder zurzeit nicht möglich.");
            }
        }

        /// <summary>
        /// Asks the server, through a raw notify call named after this method, whether the project
        /// has a primary e-mail address. The request name comes from nameof, so renaming the method
        /// changes what is sent. A missing has value, or one that converts to false, gives false.
        /// </summary>
        private static bool HasPrimaryEMailAddress()
        {
            RuntimeBusinessLogic.Webbing.Projects.WebProject webProject = AppHost.MainHost.Instance.WebProject;
            var serverBackendWebApiCallerInformation = new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendWebApiCallerInformation
            {
                WwwAddressWithProtocol = webProject.SettingsGeneral.WwwAddressWithProtocol,
                Project = webProject,
                GlobalFolderEnvironment = AppHost.MainHost.Instance,
                ServerBackendWebApiCallingExecutor = WebAccess.WebServiceManager.Current
            };
            var nc = new RuntimeBusinessLogic.ServerBackend.Controllers.NotifyServerController(webProject, serverBackendWebApiCallerInformation);
            RuntimeBusinessLogic.ServerBackend.Models.NotifyRawReceiveModel nr = nc.NotifyRaw(nameof(HasPrimaryEMailAddress), null);
            if (nr.Values.TryGetValue("has", out object hasObject) && EltaTor.Common.ConvertHelper.ToBoolean(hasObject))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void PutCurrentProjectOnServer(System.Windows.Forms.Control owner, bool fullUpload, bool markAsCheckedIn)
        {
            EltaTor.Logging.LoggerExtensions.Info(EltaTor.Logging.LogCentral.Current, "[Server Backend] Beginne mit Prüfung, ob es etwas im Projekt zu veröffentlichen gibt, und lade dann hoch.");

            if (!WebAccess.InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für den Projekt-Upload müssen Sie mit dem Internet verbunden sein.", false, false)) return;
            WebAccess.ProxyEnsurer.EnsureProxyConnected("Für den Projekt-Upload müssen Sie mit dem Internet verbunden sein.", true);

            string primaryEMail;
            // When the server knows no primary address, the dialog asks for one. Closing it with
            // anything but OK abandons the upload before any database or server work. When an
            // address is already known, null is passed on instead.
            if (!HasPrimaryEMailAddress())
            {
                // Ask for new primary eMail-Address!
                using (UploadProjectToServerForm upgp = new UploadProjectToServerForm())
                {
                    System.Windows.Forms.DialogResult toRetDr = upgp.ShowDialog(owner);
                    if (toRetDr != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    primaryEMail = upgp.GetEMail();
                }
            }
            else
            {
                primaryEMail = null;
            }

            RuntimeBusinessLogic.Webbing.Projects.WebProject project = AppHost.MainHost.Instance.WebProject;

            // Ensure all changes have been flushed:
            project.ProjectDbMonitoringManager.Flush();

            // The same closer-and-opener instance goes to the exclusivity check and to the
            // worker's controller. The using block keeps it alive until the progress window is
            // done.
            using (var dbc = new RuntimeBusinessLogic.ServerBackend.Controllers.IntelliDatabaseAutoCloseAndOpener(project, false))
            {
                var otherCloser = new ServerBackendOtherCloser(
                    new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendWebApiCallerInformation
                    {
                        WwwAddressWithProtocol = project.SettingsGeneral.WwwAddressWithProtocol,
                        GlobalFolderEnvironment = AppHost.MainHost.Instance,
                        ServerBackendWebApiCallingExecutor = WebAccess.WebServiceManager.Current,
                        Project = project,
                        DatabaseCloserAndOpener = dbc
                    }, owner);

                // A failed exclusivity check and a cancelled one both end the upload here without
                // a message.
                ServerBackendOtherCloser.EnsureResult otherCloserResult = otherCloser.EnsureMyClientIsExclusiveForUpload(fullUpload);
                if (!otherCloserResult.Success)
                {
                    return;
                }
                else if (otherCloserResult.WasCancelled)
                {
                    return;
                }
                bool force = otherCloserResult.Force;
                string forceMessage = otherCloserResult.ForceMessage;

                // Stays null for a full upload, so Put receives null as the diff in that case.
                RuntimeBusinessLogic.ServerBackend.Models.ProjectOnServerDiffResult diffResult = null;

                var p = new RuntimeGui.Progress.BackgroundWorkerLongProgressGuiParameters
                {
                    OwnerForm = owner,
                    Worker = new System.ComponentModel.DoWorkEventHandler((sender, args) =>
                    {
                        AppHost.MainHost.Instance.ApplyCulture();

                        RuntimeGui.Progress.BackgroundWorkerLongProgress bw = (RuntimeGui.Progress.BackgroundWorkerLongProgress)sender;

                        // The flag is set without try/finally. It is cleared in the completion
                        // handler, which also covers the early return when nothing changed.
                        ServerBackendUIHelper.IsUploadOrDownloadActive = true;

                        var serverBackendWebApiCallerInformation = new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendWebApiCallerInformation
                        {
                            Cancelable = bw.GetCancelable(),
                            ProgressReporter = new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ProgressReporter((immediately, text) =>
                            {
                                if (immediately) bw.SetProgressText(text); else bw.ReportProgress(0, text);
                            }),
                            WwwAddressWithProtocol = project.SettingsGeneral.WwwAddressWithProtocol,
                            GlobalFolderEnvironment = AppHost.MainHost.Instance,
                            ServerBackendWebApiCallingExecutor = WebAccess.WebServiceManager.Current,
                            Project = project,
                            DatabaseCloserAndOpener = dbc
                        };
                        var wc = new RuntimeBusinessLogic.ServerBackend.Controllers.PutProjectOnServerController(serverBackendWebApiCallerInformation);
                        // For an incremental upload, the changes since the last sync are computed
                        // first. If the diff reports None, the worker returns and nothing is
                        // uploaded. A null diff does not stop the upload.
                        if (!fullUpload)
                        {
                            diffResult = wc.HasAnyModificationsSinceLastSync();
                            if (diffResult != null && diffResult.None)
                            {
                                return;
                            }
                        }
                        bw.SetProgressText("Projekt wird auf Server gespeichert — Upload…");

                        // Put receives the diff (or null), the force settings from the exclusivity
                        // check, the check-in flag and the primary e-mail. The e-mail is null
                        // unless the dialog asked for one.
                        wc.Put(fullUpload, diffResult, force, forceMessage, markAsCheckedIn, primaryEMail);
                    })
                };
                p.ProgressChanged = new System.ComponentModel.ProgressChangedEventHandler((sender, args) =>
                {
                    RuntimeGui.Progress.BackgroundWorkerLongProgress bw = (RuntimeGui.Progress.BackgroundWorkerLongProgress)sender;
                    string txt = args.UserState as string;
                    if (!string.IsNullOrEmpty(txt))
                    {
                        bw.SetProgressText(txt);
                    }
                });
                p.RunWorkerCompleted = new System.ComponentModel.RunWorkerCompletedEventHandler((sender, args) =>
                {
                    ServerBackendUIHelper.IsUploadOrDownloadActive = false;

                    // The notify bar is hidden after a normal finish or an error other than
                    // OperationCanceledException, but not after cancellation.
                    bool canceled = args != null && (args.Cancelled || args.Error is System.OperationCanceledException);
                    if (!canceled)
                    {
                        Helper.OpenedByOtherNotifyBarShower.HideOpenedByOtherNotifyBar();
                    }
                });

                p.Text = "Projekt wird auf Server gespeichert — Ermittle Änderungen…";
                p.CancellationMode = RuntimeGui.Progress.ProgressCancellationMode.UserFallback;

                // The worker runs through the progress GUI object; the enclosing dbc using block
                // ends only after it is disposed.
                using (new RuntimeGui.Progress.BackgroundWorkerLongProgressGui(p))
                {
                }
            }
        }
    }
}
