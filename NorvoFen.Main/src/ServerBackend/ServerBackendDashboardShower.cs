/*
 * Opens a server web page for one of three modes after authenticating against the server backend.
 * The mode chooses the German connectivity message, the error text and which URL of the
 * authentication result is opened. Connectivity and proxy checks run first; authentication then
 * runs as the worker of a cancelable progress dialog. The worker and completion callbacks share
 * three captured locals: the cancel flag, the exception and the result model. These decide
 * afterwards whether to do nothing, show the exception or open the URL.
 */
using System;
using System.Windows.Forms;
using JetBrains.Annotations;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApiModels;


namespace NorvoFen.Main.ServerBackend
{
    public static class ServerBackendDashboardShower
    {
        /// <summary>
        /// Dashboard and Backup differ only in their message texts; both open the result's Url,
        /// while DownloadCredentials opens DownloadCredentialsUrl.
        /// </summary>
        public enum Mode
        {
            Dashboard,
            Backup,
            DownloadCredentials,
        }


		public static void ShowDashboard(Mode mode)
		{
            string mes;
            // An undefined enum value throws here, before any connectivity check or UI is shown.
            switch (mode)
            {
                case Mode.Dashboard:
                    mes = "Für die Anzeige des Server-Dashboards müssen Sie mit dem Internet verbunden sein.";
                    break;
                case Mode.Backup:
                    mes = "Für die Anzeige des Server-Backup-Dashboards müssen Sie mit dem Internet verbunden sein.";
                    break;
                case Mode.DownloadCredentials:
                    mes = "Sie müssen mit dem Internet verbunden sein.";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
            }

            // The mode's message is passed to both connectivity checks, which run before any wait
            // cursor or background work.
            InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(mes);
            ProxyEnsurer.EnsureProxyConnected(mes);

            // Written by the worker and the completion callback, read only after the progress
            // dialog has been disposed.
            bool canceled = false;
            Exception? exception = null;
            ServerBackendRemoteWebApiAuthenticationResultModel? authenticateModel = null;

            Control? window = MainHost.GetIntelligentActiveForm();
            using (new WaitCursor(window))
            {
                BackgroundWorkerLongProgressGuiParameters dialogData = new();
                // The dialog appears only if authentication takes longer than the default delay;
                // the wait cursor covers the time until then.
                dialogData.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                dialogData.OwnerForm = window;
                dialogData.CancellationMode = ProgressCancellationMode.CancelButtonVisibleAndEnabled;
                dialogData.Worker = (sender, _) =>
                {
                    MainHost.Instance.ApplyCulture();

                    // ReSharper disable once PossibleNullReferenceException
                    var backgroundWorker = (BackgroundWorkerLongProgress)sender;

                    var webProject = MainHost.Instance.Project;
                    ServerBackendWebApiCaller service = new(new ServerBackendWebApiCallerInformation()
                    {
                        Cancelable = backgroundWorker.GetCancelable(),
                        Project = webProject,
                        ServerBackendWebApiCallingExecutor = WebServiceManager.Current,
                    });

                    try
                    {
                        authenticateModel = service.Authenticate();
                    }
#pragma warning disable CA1031 // Modify 'Worker' to catch a more specific allowed exception type, or rethrow the exception
                    catch (Exception e) when (e is not OperationCanceledException)
#pragma warning restore CA1031 // Modify 'Worker' to catch a more specific allowed exception type, or rethrow the exception
                    {
                        // Any exception except cancellation is stored rather than rethrown; a
                        // cancellation leaves the worker and arrives through RunWorkerCompleted.
                        exception = e;
                    }
                };
                dialogData.RunWorkerCompleted = (_, args) =>
                    {
                        // Canceled when the worker reports cancellation or failed with
                        // OperationCanceledException; null args leave it false.
                        canceled = args != null &&
                            (args.Cancelled || args.Error is OperationCanceledException);
                        // An exception captured inside the worker takes precedence; args.Error is
                        // used only when none was captured.
                        exception ??= args?.Error;
                    };
                dialogData.Text = "Anmelden am Server…";
                using (new BackgroundWorkerLongProgressGui(dialogData))
                {
                }
            }

            // && binds tighter than ||, so this returns silently when canceled, or when neither a
            // model nor an exception came back.
            if (canceled || authenticateModel == null && exception == null)
            {
                return;
            }

            // An exception wins over the model, so no URL is opened after a failure.
            if (exception != null)
            {
                string messageTemplate;
                switch (mode)
                {
                    case Mode.Dashboard:
                        messageTemplate = "Das Server-Dashboard steht erst nach der Veröffentlichung zur Verfügung.";
                        break;
                    case Mode.Backup:
                        messageTemplate = "Das Server-Backup-Dashboard steht erst nach der Veröffentlichung zur Verfügung.";
                        break;
                    case Mode.DownloadCredentials:
                        messageTemplate = "Das Server-Backend steht erst nach der Veröffentlichung zur Verfügung.";
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
                }

                // Shown as an information box whose Details entry reveals the full exception
                // trace.
                ServerBackendUIHelper.CoreShowExceptionInfo(messageTemplate, window, exception);
            }
            else
            {
                string? url;
                switch (mode)
                {
                    case Mode.Dashboard:
                        url = authenticateModel?.Url;
                        break;
                    case Mode.Backup:
                        // Backup opens the same Url as Dashboard.
                        url = authenticateModel?.Url;
                        break;
                    case Mode.DownloadCredentials:
                        url = authenticateModel?.DownloadCredentialsUrl;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
                }

                MainHost.Instance.ShellExecute(url);
            }
        }
    }
}
