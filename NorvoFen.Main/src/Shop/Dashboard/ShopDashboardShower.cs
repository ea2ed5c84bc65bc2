/*
 * Authenticates against the shop backend inside a delayed progress dialog, then either opens a URL
 * from the returned token through the shell or shows a notice about the failure. The worker
 * delegate hands its outcome back only through three captured locals, which are read once the
 * using block around the progress GUI has ended. The mode picks both the notice text and which
 * token URL is opened, so a new Mode member needs a case in both switches.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.RemoteWebApi;
using NorvoFen.RuntimeBusinessLogic.Shop.RemoteWebApiModels;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.Shop.Dashboard
{
    public static class ShopDashboardShower
    {
        /// <summary>
        /// Values other than these two members make ShowDashboard throw
        /// ArgumentOutOfRangeException, but only after authentication has already run.
        /// </summary>
        public enum Mode
        {
            Dashboard,
            StockManagement
        }

        public static void ShowDashboard(Mode mode)
        {
            // These three locals are written by the worker delegate and read afterwards, and are
            // the only results the worker passes back.
            var canceled = false;
            Exception exception = null;
            ShopRemoteWebApiAuthenticationModel token = null;

            // The same window owns the wait cursor, the progress dialog, the message box and the
            // details form.
            var window = MainHost.GetIntelligentActiveForm();

            using (new WaitCursor(window))
            {
                var parameters = new BackgroundWorkerLongProgressGuiParameters
                {
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    OwnerForm = window,
                    CancellationMode = ProgressCancellationMode.ShowButtonAndCancel,
                    Worker = (_, e) =>
                    {
                        // Culture is applied inside the worker delegate so that it holds on
                        // whichever thread runs the delegate.
                        MainHost.Instance.ApplyCulture();
                        // The sender is cast to reach its cancelable, which is handed to the web
                        // API caller so that the dialog's cancel button can abort the call.
                        var worker = ((BackgroundWorkerLongProgress)_);
                        try
                        {
                            ShopContext shopContext = MainHost.Instance.ShopContext;
                            var websiteCaller =
                                new ShopBackendWebApiCaller(new ShopBackendWebApiCallerInformation
                                {
                                    Cancelable = worker.GetCancelable(),
                                    Project = shopContext,
                                    ShopWebApiCallingExecutor = WebServiceManager.Current,
                                    LocalWebServerEnvironment = MainHost.Instance
                                });
                            // Cancellation surfaces as OperationCanceledException and only sets
                            // canceled; any other exception is logged and kept for the notice
                            // below.
                            token = websiteCaller.Authenticate();
                        }
                        catch (OperationCanceledException)
                        {
                            canceled = true;
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Error(ex);
                            exception = ex;
                        }
                    },
                    Text = "Anmelden am Server…",
                };

                using (new BackgroundWorkerLongProgressGui(parameters))
                {
                }
            }

            // Since && binds tighter than ||, this returns on cancellation, or when Authenticate
            // returned null without throwing, and shows nothing.
            if (canceled || token == null && exception == null)
                return;

            // Every non-cancellation failure is shown as the mode's "only available after
            // publishing" notice with an information icon, not as an error.
            if (exception != null)
            {
                string message;
                switch (mode)
                {
                    case Mode.Dashboard:
                        message = "Das Dashboard steht erst nach der Veröffentlichung zur Verfügung.";
                        break;

                    case Mode.StockManagement:
                        message = "Die Lagerverwaltung steht erst nach der Veröffentlichung zur Verfügung.";
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
                }

                var info = new MyMessageBoxInformation
                {
                    Owner = window,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Text = message,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Asterisk,
                    DropDownActions = new[]
                    {
                        new MyMessageBoxInformation.DropDownAction
                        {
                            Name = "Details",
                            Click = a =>
                            {
                                // The Details action shows the captured exception's trace message
                                // in a modal text form owned by the same window.
                                using (var form = new TextBoxForm(Logger.MakeTraceMessage(exception),
                                    Resources.SR_ErrorMessage))
                                {
                                    form.Initialize();
                                    form.ShowDialog(window);
                                }
                            }
                        }
                    }
                };

                MainHost.Instance.MessageBoxShow(info);
            }
            else
            {
                // This branch is reached only with exception null and canceled false, so the
                // return above ensures token is non-null here.
                string url;
                switch (mode)
                {
                    case Mode.Dashboard:
                        url = token?.DashboardUrl;
                        break;

                    case Mode.StockManagement:
                        url = token?.StockManagementOverviewUrl;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
                }

                // The chosen URL is handed to the shell to open.
                MainHost.Instance.ShellExecute(url);
            }
        }
    }
}
