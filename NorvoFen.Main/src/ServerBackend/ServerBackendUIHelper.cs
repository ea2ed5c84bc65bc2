/*
 * Shows a server backend failure as an OK information box whose Details drop-down opens a modal
 * text window with the logger's trace of the exception. It also exposes a volatile flag that other
 * code sets during uploads and downloads.
 */
using System;
using System.Windows.Forms;
using JetBrains.Annotations;
using EltaTor.Logging;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;


namespace NorvoFen.Main.ServerBackend
{
    public static class ServerBackendUIHelper
    {
        /// <summary>
        /// Set while a project is uploaded to or downloaded from the server backend, so that the
        /// pinging leaves the server alone meanwhile.
        /// </summary>
        public static volatile bool IsUploadOrDownloadActive;

        [PublicAPI]
        internal static void CoreShowExceptionInfo(string text, IWin32Window window, Exception exception)
        {
            MainHost main = MainHost.Instance;

            // The box uses the Information icon and only the given text; the exception details
            // appear solely on request.
            MyMessageBoxInformation mi = new()
            {
                Owner = window,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Text = text,
                Buttons = MessageBoxButtons.OK,
                Icon = MessageBoxIcon.Information,
                DropDownActions = new[]
                {
                    new MyMessageBoxInformation.DropDownAction
                    {
                        // The text form is built at click time from the captured exception, shown
                        // modally over the same window and disposed when it closes.
                        Name = "Details",
                        Click = _ =>
                        {
                            using TextBoxForm form = new(
                                Logger.MakeTraceMessage(exception),
                                Resources.SR_ErrorMessage);
                            form.Initialize();
                            form.ShowDialog(window);
                        },
                    },
                },
            };
            main.MessageBoxShow(mi);
        }
    }
}
