/*
 * Shows the main form's progress indicator only after a delay, using a WinForms timer with an 800
 * ms interval. When the timer ticks it turns itself off and makes the indicator visible; Stop
 * turns the timer off and hides the indicator. Both paths post their work to the main form
 * asynchronously through SyncOrAsyncInvoke and do nothing while the application is exiting.
 */
using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp;

internal sealed class ProgressTriggerController
{
    #region Fields
        
    /// <summary>
    /// Delay timer; enabling it starts the countdown, and both paths that act on the indicator
    /// disable it again.
    /// </summary>
    private readonly Timer    _progressTriggerTimer;

    #endregion
    #region Constructors / Destructor
        
    public ProgressTriggerController()
    {
        _progressTriggerTimer = new Timer
                                {
                                    Interval = 800
                                };
        _progressTriggerTimer.Tick += progressTriggerTimer_Tick;
    }

    #endregion
        
    #region Eventhandling

    private void progressTriggerTimer_Tick(object sender, EventArgs e)
    {
        // Skipped during shutdown so no call is posted to a main form that is closing.
        if (MainHost.Instance.IsExiting)
            return;
        
        var mainForm = ((MainForm) MainHost.Instance.ApplicationContext.MainForm);
        mainForm.SyncOrAsyncInvoke(AsyncMode.Async, () =>
                                                    {
                                                        // Disabling the timer makes the delay one-shot;
                                                        // without it the indicator would be set visible
                                                        // again every 800 ms.
                                                        _progressTriggerTimer.Enabled = false;
                                                        mainForm.SetProgressIndicatorVisible(true);
                                                    });
    }
        
    #endregion
    #region Functions

    public void Stop()
    {
        if (MainHost.Instance.IsExiting)
            return;

        var mainForm = ((MainForm) MainHost.Instance.ApplicationContext.MainForm);
        mainForm.SyncOrAsyncInvoke(AsyncMode.Async, () =>
                                                    {
                                                        // Turning the timer off here also cancels a delayed
                                                        // show that has not fired yet.
                                                        _progressTriggerTimer.Enabled = false;
                                                        mainForm.SetProgressIndicatorVisible(false);
                                                    });
    }

    #endregion
}
