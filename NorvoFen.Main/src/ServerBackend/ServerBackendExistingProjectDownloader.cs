/*
 * Checks whether a web project that was already published to the server backend has newer data on
 * the server, and downloads it if so. CheckAndDownload first tests several preconditions. With a
 * database scope held, it then makes sure this client has exclusive access to the server project.
 * Finally it runs the check and download on a BackgroundWorkerLongProgress behind a progress
 * dialog. The worker delegate writes into the same result model that is returned, reporting
 * whether the project must be reloaded or rebuilt, or that the user cancelled. A static flag on
 * ServerBackendUIHelper is set when the worker starts and cleared when it completes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ServerBackend.Helper;
using NorvoFen.Main.ServerBackend.ViewModels;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;

namespace NorvoFen.Main.ServerBackend
{
    internal sealed class ServerBackendExistingProjectDownloader
    {
        private readonly Control _owner;
        private readonly WebProject _project;

        public ServerBackendExistingProjectDownloader(Control owner, WebProject project)
        {
            _owner = owner;
            _project = project;
        }

        /// <summary>
        /// Returns the model unchanged whenever a precondition or the exclusivity step fails, so
        /// callers only see reload or rebuild flags when a download actually ran.
        /// </summary>
        public ProjectDownloadCheckResultModel CheckAndDownload()
        {
            ProjectDownloadCheckResultModel rm = new ProjectDownloadCheckResultModel();

            ServerBackendSettingsController sc = new ServerBackendSettingsController(
                _project, _project.Context.GlobalFolderEnvironment);
            // Every condition must hold. Because of short-circuit evaluation, the public HTTP
            // reachability probe runs only after the cheap settings checks have passed.
            if (sc.IsServerBackendMode &&
                GlobalServerBackendKillSwitch.IsAllowedToUseServerSync &&
                sc.DidEverSuccessfullyPublishFullServerBackend &&
                !string.IsNullOrEmpty(sc.MyProjectToken) &&
                InternetConnectionChecker.IsAnyPublicHttpAvailable(false, false))
            {
                // A second connectivity check that carries a user-facing message. If it returns
                // false, nothing has been downloaded and the empty model is returned.
                if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(
                    "Für den Projekt-Download müssen Sie mit dem Internet verbunden sein.",
                    false, false))
                {
                    return rm;
                }

                ProxyEnsurer.EnsureProxyConnected(
                    "Für den Projekt-Download müssen Sie mit dem Internet verbunden sein.",
                    true
                );

                // The scope is passed to the exclusivity call and stays open until after the
                // progress dialog block ends, so it is disposed only once the background work has
                // been set up and handled.
                using (IntelliDatabaseAutoCloseAndOpener databaseScope =
                    new IntelliDatabaseAutoCloseAndOpener(_project, false))
                {
                    // The returned result carries Success, WasCancelled, Force, ForceMessage and
                    // ClientInfo, and these drive the branches below.
                    ServerBackendOtherCloser.EnsureResult r = new ServerBackendOtherCloser(
                        new ServerBackendWebApiCallerInformation
                        {
                            WwwAddressWithProtocol = _project.SettingsGeneral.WwwAddressWithProtocol,
                            GlobalFolderEnvironment = MainHost.Instance,
                            ServerBackendWebApiCallingExecutor = WebServiceManager.Current,
                            Project = _project,
                            DatabaseCloserAndOpener = databaseScope
                        },
                        _owner
                    ).EnsureMyClientIsExclusiveForDownload();

                    if (!r.Success)
                    {
                        // The notify bar about the other client is shown only for a failure that
                        // the user did not cancel and where Force is set.
                        if (!r.WasCancelled && r.Force)
                        {
                            OpenedByOtherNotifyBarShower.ShowOpenedByOtherNotifyBar(r.ClientInfo);
                        }
                        rm.WasCancelled = r.WasCancelled;
                        return rm;
                    }

                    // Copied into locals so the worker delegate captures these values rather than
                    // the result object.
                    bool force = r.Force;
                    string forceMessage = r.ForceMessage;

                    using (new WaitCursor(_owner, WaitCursorOption.Application))
                    {
                        BackgroundWorkerLongProgressGuiParameters param =
                            new BackgroundWorkerLongProgressGuiParameters
                        {
                            ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                            OwnerForm = _owner,
                            CancellationMode = default(ProgressCancellationMode),
                            Worker = delegate (object sender, DoWorkEventArgs e)
                            {
                                // The worker runs on a background thread, so the culture is
                                // applied there before any text is produced.
                                MainHost.Instance.ApplyCulture();
                                BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender;

                                ServerBackendUIHelper.IsUploadOrDownloadActive = true;
                                ServerBackendWebApiCallerInformation c = new ServerBackendWebApiCallerInformation
                                {
                                    Cancelable = bw.GetCancelable(),
                                    ProgressReporter = delegate (bool immediately, string text)
                                    {
                                        // Immediate text is set directly. Other text goes through
                                        // ReportProgress with a fixed percentage of 0 and reaches
                                        // the ProgressChanged handler below.
                                        if (immediately)
                                            bw.SetProgressText(text);
                                        else
                                            bw.ReportProgress(0, text);
                                    },
                                    WwwAddressWithProtocol = null,
                                    Project = this._project,
                                    GlobalFolderEnvironment = MainHost.Instance,
                                    ServerBackendWebApiCallingExecutor = WebServiceManager.Current
                                };

                                UpdateExistingProjectFromServerController sy =
                                    new UpdateExistingProjectFromServerController(c);
                                CheckIsSaveToDownloadResultModel cr = sy.CheckIsSaveToDownload(
                                    force, forceMessage);
                                // A download runs either when the server check says one is needed
                                // or when Force is set. Otherwise the project is only marked as
                                // checked out.
                                if (cr.NeedDownload || force)
                                {
                                    DoDownloadResultModel model = sy.DoDownload(
                                        force, forceMessage);
                                    // These writes land in the shared rm instance that
                                    // CheckAndDownload returns.
                                    rm.NeedReloadProject = model.DownloadedAnything;
                                    rm.NeedRebuild = model.DidAFullDownload;
                                }
                                else
                                {
                                    sy.MarkAsCheckedOut();
                                }
                            }
                        };

                        param.ProgressChanged = delegate (object sender,
                            ProgressChangedEventArgs args)
                        {
                            BackgroundWorkerLongProgress bw =
                                (BackgroundWorkerLongProgress)sender;
                            // Only non-empty string states update the dialog; anything else passed
                            // as UserState is ignored.
                            string progressText = args.UserState as string;
                            if (!string.IsNullOrEmpty(progressText))
                                bw.SetProgressText(progressText);
                        };

                        param.RunWorkerCompleted = delegate (object sender,
                            RunWorkerCompletedEventArgs args)
                        {
                            ServerBackendUIHelper.IsUploadOrDownloadActive = false;
                            // A completion counts as cancelled either through the Cancelled flag
                            // or through an OperationCanceledException error. Null args count as
                            // not cancelled, so the notify bar is hidden.
                            bool cancelled = args != null && (args.Cancelled ||
                                args.Error is OperationCanceledException);
                            if (!cancelled)
                            {
                                OpenedByOtherNotifyBarShower.HideOpenedByOtherNotifyBar();
                            }
                        };

                        param.Text = "Prüfe Server-Projekt…";
                        // The dialog object is created and disposed in one statement, and the
                        // empty block adds no work of its own.
                        using (new BackgroundWorkerLongProgressGui(param))
                        {
                        }
                    }
                }
            }

            // Reached both when the preconditions fail and after the download path, returning
            // whatever the worker has recorded.
            return rm;
        }
    }
}
