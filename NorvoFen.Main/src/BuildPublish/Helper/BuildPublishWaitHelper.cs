/*
 * Blocks until the main form reports that background rendering and publishing are idle, and
 * returns at once if it already is. While busy, it builds a progress GUI that cannot be cancelled;
 * its worker polls the idle flag every 200 ms. A delay parameter controls when the GUI appears.
 */
using System;
using System.Threading;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.BuildPublish.Helper
{
    internal static class BuildPublishWaitHelper
    {
        public static void WaitUntilBuildPublishFinished()
        {
            // Checked once up front so that the common idle case creates no progress GUI at all.
            var wantWaitDoBuildPublish =
                !((MainForm) MainHost.Instance.ApplicationContext.MainForm).IsBackgroundRenderingPublishingIdle;
            if (wantWaitDoBuildPublish)
            {
                var param = new BackgroundWorkerLongProgressGuiParameters
                {
                    CancellationMode = ProgressCancellationMode.CannotCancel,
                    OwnerForm = MainHost.Instance.ApplicationContext.MainForm,
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    Worker = (a, b) =>
                    {
                        // The loop has no timeout; it ends only when the main form's flag reports
                        // idle.
                        while (!((MainForm) MainHost.Instance.ApplicationContext.MainForm)
                            .IsBackgroundRenderingPublishingIdle)
                        {
                            Thread.Sleep(200);
                        }
                    },
                    Text = "Warte auf Verarbeitungsende…"
                };
                
                // Klammern wichtig
                using (new BackgroundWorkerLongProgressGui(param))
                {
                } // Progress dialog
            }
        }
    }
}
