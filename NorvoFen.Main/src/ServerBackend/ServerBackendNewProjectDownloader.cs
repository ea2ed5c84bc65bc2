/*
 * Downloads a new project from a server backend into the application and opens it. There are two
 * entry points. One shows a dialog that collects the URL, project token and force settings. The
 * other takes a URL and download token, checks them through HighLevelVerifyCredentials and
 * VerifyCredentials, and stops unless the result is OK. Both then pass the same values to
 * coreDownloadNewProjectFromServer. Each server call runs in a background worker behind a progress
 * window, sets the shared ServerBackendUIHelper.IsUploadOrDownloadActive flag while it works, and
 * returns cancellation, errors and results through captured local variables that are read after
 * the progress window is done.
 */
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.ServerBackend
{
    public static class ServerBackendNewProjectDownloader
    {
        /// <summary>
        /// Checks a download token and an optional password against the server at url. Valid means
        /// the check itself went through. CanCheckout then mirrors the pre-verification's Success.
        /// ProjectToken and ProjectName are filled only when the full verification ran. Every early
        /// exit sets Valid and CanCheckout to false and clears the token and name.
        /// </summary>
        public static ViewModels.VerifyCredentialsResult VerifyCredentials(System.Windows.Forms.Control owner, string url, string password, string downloadToken)
        {
            var ret = new ViewModels.VerifyCredentialsResult();

            // When the connection check returns false, the caller gets an invalid result whose
            // Message is the same no-connection text, so HighLevelVerifyCredentials can show it.
            if (!WebAccess.InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für den Download müssen Sie mit dem Internet verbunden sein.", false, false))
            {
                ret.Message = "Für den Download müssen Sie mit dem Internet verbunden sein.";
                ret.ProjectToken = null;
                ret.ProjectName = null;
                ret.Valid = false;
                ret.CanCheckout = false;
                return ret;
            }

            WebAccess.ProxyEnsurer.EnsureProxyConnected("Für den Download müssen Sie mit dem Internet verbunden sein.", true);

            // Before any credential call, the server must grant this client exclusive access for
            // the download. This caller information has no Cancelable or ProgressReporter, unlike
            // the one built inside the worker.
            ServerBackendOtherCloser.EnsureResult otherCloserResult =
                new ServerBackendOtherCloser(
                    new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendWebApiCallerInformation
                    {
                        WwwAddressWithProtocol = url,
                        GlobalFolderEnvironment = AppHost.MainHost.Instance,
                        CreateWebProjectContext = () => AppHost.MainHost.Instance.NewWebProjectContext(),
                        ServerBackendWebApiCallingExecutor = WebAccess.WebServiceManager.Current

                    }, owner).EnsureMyClientIsExclusiveForDownload();
            // Unlike the no-connection branch, this refusal sets no Message.
            if (!otherCloserResult.Success)
            {
                ret.ProjectToken = null;
                ret.ProjectName = null;
                ret.Valid = false;
                ret.CanCheckout = false;
                return ret;
            }
            // Force and its message are kept in locals for the worker's VerifyDownloadCredentials
            // call. They are also copied into the result so the caller can hand them on to the
            // actual download.
            bool force = otherCloserResult.Force;
            string forceMessage = otherCloserResult.ForceMessage;
            ret.Force = otherCloserResult.Force;
            ret.ForceMessage = otherCloserResult.ForceMessage;

            // These locals are written by the worker and the completion handler and read after the
            // progress window ends. prem and m stay null if the worker never reaches their calls.
            bool canceled = false;
            System.Exception exception = null;

            RuntimeBusinessLogic.ServerBackend.Models.PreVerifyDownloadCredentialsResultModel prem = null;
            RuntimeBusinessLogic.ServerBackend.Models.VerifyDownloadCredentialsResultModel m = null;

            // The wait cursor covers the whole verification, including any time before the delayed
            // progress window appears.
            using (new EltaTor.WinForms.Common.WaitCursor(owner, EltaTor.WinForms.Common.WaitCursorOption.IfFormNotLoaded))
            {
                var p = new RuntimeGui.Progress.BackgroundWorkerLongProgressGuiParameters
                {
                    ShowIfWorksLongerThan = RuntimeGui.Progress.BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    OwnerForm = owner,
                    CancellationMode = RuntimeGui.Progress.ProgressCancellationMode.UserFallback,
                    Worker = new System.ComponentModel.DoWorkEventHandler((sender, e) =>
                    {
                        // The culture is applied at the start of the worker so that texts produced
                        // while it runs follow the application culture.
                        AppHost.MainHost.Instance.ApplyCulture();

                        RuntimeGui.Progress.BackgroundWorkerLongProgress bw = (RuntimeGui.Progress.BackgroundWorkerLongProgress)sender;
                        try
                        {
                            // The flag is set while the server calls run. It is cleared in the
                            // finally block and again in the completion handler.
                            ServerBackendUIHelper.IsUploadOrDownloadActive = true;

                            var serverBackendWebApiCallerInformation = new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendWebApiCallerInformation
                            {
                                Cancelable = bw.GetCancelable(),
                                ProgressReporter = new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ProgressReporter((immediately, text) =>
                                {
                                    // Immediate texts go straight to the progress window. Others
                                    // go through ReportProgress and are shown by the
                                    // ProgressChanged handler below.
                                    if (immediately) bw.SetProgressText(text); else bw.ReportProgress(0, text);
                                }),
                                WwwAddressWithProtocol = url,
                                GlobalFolderEnvironment = AppHost.MainHost.Instance,
                                CreateWebProjectContext = () => AppHost.MainHost.Instance.NewWebProjectContext(),
                                ServerBackendWebApiCallingExecutor = WebAccess.WebServiceManager.Current
                            };
                            var c = new RuntimeBusinessLogic.ServerBackend.Controllers.GetNewProjectFromServerController(serverBackendWebApiCallerInformation);

                            // Pre-verification comes first. If it reports no success, the worker
                            // stops and m stays null. The result then becomes Valid with
                            // CanCheckout false and the pre-verification's Message.
                            prem = c.PreVerifyDownloadCredentials(password, downloadToken, true);
                            if (!prem.Success)
                            {
                                return;
                            }

                            // The full verification runs only after a successful pre-verification,
                            // with the force settings obtained from the exclusivity check.
                            m = c.VerifyDownloadCredentials(password, downloadToken, force, forceMessage);
                        }
                        catch (System.OperationCanceledException)
                        {
                            // Cancellation is recorded separately so that it yields the fixed
                            // user-abort message instead of an exception text.
                            canceled = true;
                        }
                        catch (System.Exception ex)
                        {
                            EltaTor.Logging.LoggerExtensions.Error(EltaTor.Logging.LogCentral.Current, ex);

                            // The exception is kept instead of rethrown; VerifyCredentials turns
                            // it into an invalid result after the window closes.
                            exception = ex;
                        }
                        finally
                        {
                            ServerBackendUIHelper.IsUploadOrDownloadActive = false;
                        }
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

                    // Merges cancellation seen by the worker with cancellation reported by the
                    // completion arguments. The worker's own exception is kept in preference to
                    // args.Error.
                    canceled = canceled || (args != null && (args.Cancelled || args.Error is System.OperationCanceledException));
                    if (exception == null)
                    {
                        exception = args?.Error;
                    }
                });

                p.Text = "Überprüfen der Daten…";

                // The body is empty: the progress GUI object runs the worker from p, and the
                // captured locals are read only after it is disposed.
                using (new RuntimeGui.Progress.BackgroundWorkerLongProgressGui(p))
                {
                }
            }

            // Cancellation takes precedence over an error. If neither happened, the check is Valid
            // even when pre-verification failed, and CanCheckout tells the two cases apart.
            if (canceled)
            {
                ret.Message = "Abbruch durch Benutzer.";
                ret.ProjectToken = null;
                ret.ProjectName = null;
                ret.Valid = false;
                ret.CanCheckout = false;
            }
            else if (exception != null)
            {
                // The worker already logged this as an error; here it is logged again as a
                // warning, and its message becomes the text shown to the user.
                EltaTor.Logging.LoggerExtensions.Warn(EltaTor.Logging.LogCentral.Current, exception);

                ret.Message = exception.Message;
                ret.ProjectToken = null;
                ret.ProjectName = null;
                ret.Valid = false;
                ret.CanCheckout = false;
            }
            else
            {
                ret.Message = prem.Message;
                ret.ProjectToken = m?.ProjectToken;
                ret.ProjectName = m?.ProjectName;
                ret.Valid = true;
                ret.CanCheckout = prem.Success;
            }

            return ret;
        }

        /// <summary>
        /// Wraps VerifyCredentials in user feedback and maps it to a dialog result. OK carries
        /// token, name and force settings when checkout is possible. Cancel comes with a message
        /// box when the project is valid but cannot be downloaded now. None is returned, with a box
        /// only if there is a message, when the check failed or was cancelled.
        /// </summary>
        public static ViewModels.HighLevelVerifyCredentialsResult HighLevelVerifyCredentials(System.Windows.Forms.Control owner, string url, string password, string downloadToken)
        {
            var ret = new ViewModels.HighLevelVerifyCredentialsResult();

            ViewModels.VerifyCredentialsResult vr = VerifyCredentials(owner, url, password, downloadToken);

            if (vr.Valid)
            {
                if (vr.CanCheckout)
                {
                    ret.ProjectToken = vr.ProjectToken;
                    ret.ProjectName = vr.ProjectName;
                    ret.Force = vr.Force;
                    ret.ForceMessage = vr.ForceMessage;
                    ret.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // The fixed text is extended by the pre-verification message when there is
                    // one: the base sentence, a space, then that message.
                    string emin = "Projekt kann zurzeit nicht heruntergeladen werden.";
                    if (!string.IsNullOrEmpty(vr.Message))
                    {
                        emin += " " + vr.Message;
                    }
                    AppHost.MainHost.Instance.MessageBoxShow(new ExtendedControls.Core.Specialized.MessageBox.MyMessageBoxInformation
                    {
                        Owner = owner,
                        Text = emin,
                        Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = System.Windows.Forms.MessageBoxButtons.OK,
                        Icon = System.Windows.Forms.MessageBoxIcon.Exclamation,
                        DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button1
                    });
                    ret.ProjectToken = null;
                    ret.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(vr.Message))
                {
                    AppHost.MainHost.Instance.MessageBoxShow(new ExtendedControls.Core.Specialized.MessageBox.MyMessageBoxInformation
                    {
                        Owner = owner,
                        Text = vr.Message,
                        Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = System.Windows.Forms.MessageBoxButtons.OK,
                        Icon = System.Windows.Forms.MessageBoxIcon.Exclamation,
                        DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button1
                    });
                }
                // Returning None instead of Cancel lets a caller tell a failed or aborted check
                // from a project that cannot be checked out. The url/token overload of
                // DownloadNewProjectFromServer stops on anything but OK.
                ret.DialogResult = System.Windows.Forms.DialogResult.None;
            }

            return ret;
        }

        /// <summary>
        /// Interactive entry point: the dialog collects URL, project name, token and force
        /// settings, and only closing it with OK starts the download.
        /// </summary>
        public static void DownloadNewProjectFromServer(System.Windows.Forms.Control owner)
        {
            if (!WebAccess.InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für den Download müssen Sie mit dem Internet verbunden sein.", false, false)) return;
            WebAccess.ProxyEnsurer.EnsureProxyConnected("Für den Download müssen Sie mit dem Internet verbunden sein.", true);

            using (DownloadNewProjectFromServerForm dp = new DownloadNewProjectFromServerForm())
            {
                System.Windows.Forms.DialogResult dr = dp.ShowDialog(owner);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    string url = dp.GetUrl();
                    string projectName = dp.GetProjectName();
                    string projectToken = dp.GetProjectToken();
                    bool force = dp.GetForce();
                    string forceMessage = dp.GetForceMessage();

                    coreDownloadNewProjectFromServer(owner, url, projectName, projectToken, force, forceMessage);
                }
            }
        }

        /// <summary>
        /// Entry point for a known URL and download token. Verification runs with a null password,
        /// and the download starts only when HighLevelVerifyCredentials returns OK.
        /// </summary>
        public static void DownloadNewProjectFromServer(System.Windows.Forms.Control owner, string url, string downloadToken)
        {
            if (!WebAccess.InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für den Download müssen Sie mit dem Internet verbunden sein.", false, false)) return;
            WebAccess.ProxyEnsurer.EnsureProxyConnected("Für den Download müssen Sie mit dem Internet verbunden sein.", true);

            ViewModels.HighLevelVerifyCredentialsResult r = HighLevelVerifyCredentials(owner, url, null, downloadToken);
            if (r.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            string projectName = r.ProjectName;
            string projectToken = r.ProjectToken;
            bool force = r.Force;
            string forceMessage = r.ForceMessage;
            coreDownloadNewProjectFromServer(owner, url, projectName, projectToken, force, forceMessage);
        }

        /// <summary>
        /// Fetches the project with the controller's Get behind a progress window. If a web folder
        /// was produced and exists on disk, it is loaded into the main form and any follow-up
        /// action runs. Cancellation ends silently; an exception is reported through
        /// NotifyAboutException.
        /// </summary>
        private static void coreDownloadNewProjectFromServer(System.Windows.Forms.Control owner, string url, string projectName, string projectToken, bool force, string forceMessage)
        {
            bool canceled = false;
            System.Exception exception = null;
            bool success = false;
            RuntimeBusinessLogic.ServerBackend.Controllers.GetNewProjectFromServerController.GetResult gr = null;

            var p = new RuntimeGui.Progress.BackgroundWorkerLongProgressGuiParameters
            {
                OwnerForm = owner,
                Worker = new System.ComponentModel.DoWorkEventHandler((sender, e) =>
                {
                    AppHost.MainHost.Instance.ApplyCulture();

                    RuntimeGui.Progress.BackgroundWorkerLongProgress bw = (RuntimeGui.Progress.BackgroundWorkerLongProgress)sender;
                    try
                    {
                        ServerBackendUIHelper.IsUploadOrDownloadActive = true;

                        var serverBackendWebApiCallerInformation = new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ServerBackendWebApiCallerInformation
                        {
                            Cancelable = bw.GetCancelable(),
                            ProgressReporter = new RuntimeBusinessLogic.ServerBackend.RemoteWebApi.ProgressReporter((immediately, text) =>
                            {
                                if (immediately) bw.SetProgressText(text); else bw.ReportProgress(0, text);
                            }),
                            WwwAddressWithProtocol = url,
                            GlobalFolderEnvironment = AppHost.MainHost.Instance,
                            CreateWebProjectContext = () => AppHost.MainHost.Instance.NewWebProjectContext(),
                            ServerBackendWebApiCallingExecutor = WebAccess.WebServiceManager.Current
                        };
                        var c = new RuntimeBusinessLogic.ServerBackend.Controllers.GetNewProjectFromServerController(serverBackendWebApiCallerInformation);

                        gr = c.Get(projectName, projectToken, force, forceMessage);
                        // success is set only after Get returns, so an exception or cancellation
                        // leaves it false.
                        success = true;
                    }
                    catch (System.OperationCanceledException)
                    {
                        canceled = true;
                    }
                    catch (System.Exception ex)
                    {
                        EltaTor.Logging.LoggerExtensions.Error(EltaTor.Logging.LogCentral.Current, ex);

                        exception = ex;
                    }
                    finally
                    {
                        // Here the flag is cleared only in finally, since no completion handler is
                        // set in this method.
                        ServerBackendUIHelper.IsUploadOrDownloadActive = false;
                    }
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
            p.Text = "Website downloaden…";
            p.CancellationMode = RuntimeGui.Progress.ProgressCancellationMode.UserFallback;

            using (new RuntimeGui.Progress.BackgroundWorkerLongProgressGui(p))
            {
            }

            // Cancellation ends the method without a message. canceled is set only by an
            // OperationCanceledException caught in the worker.
            if (!canceled)
            {
                if (exception != null)
                {
                    AppHost.MainHost.Instance.NotifyAboutException(exception);
                }
                else
                {
                    // A missing result, a null WebFolder or a folder that does not exist skips
                    // loading without any message.
                    if (success && gr?.WebFolder != null && gr.WebFolder.SafeExists())
                    {
                        Helper.OpenedByOtherNotifyBarShower.HideOpenedByOtherNotifyBar();

                        var mf = (Main.MainWindow.Core.MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm;
                        // The project is loaded through the main form taken from the application
                        // context. The post-load action receives the project the host holds after
                        // loading, and the build-complete command runs only when LoadProject
                        // reports success.
                        bool ok = mf.LoadProject(mf, new ZlpFileOrDirectoryInfo(gr.WebFolder), null);
                        if (ok)
                        {
                            gr.ActionToExecuteAfterProjectLoaded?.Invoke(AppHost.MainHost.Instance.WebProject);
                            CommandRouting.Core.UICommandRoutingEngine.Current.ExecuteCommand(CommandRouting.AppCommandTypes.BuildWebsiteComplete);
                        }
                    }
                }
            }
        }
    }
}
