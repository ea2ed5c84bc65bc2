/*
 * Runs a single job inside a modal dialog and acts as the GUI services, log target and exception
 * handler that the job reports to, so messages and errors land in the embedded log control instead
 * of pop-ups. The constructor registers the form with GuiAbstractor, and Shown starts Process,
 * which hooks the host's exception event, resets the counters, calls the job and then decides from
 * the error and warning counts whether to close. While the job runs it calls back into
 * CheckAsyncStopProcessing or PumpMessages, which pump window messages so the Stop button can be
 * clicked. A confirmed cancel throws from the click handler, unwinds through the job and is caught
 * in Process. Job must be set before the form is shown.
 */
using System;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Logging;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Code.Gui;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Code.Sys;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeBusinessLogic.Code.AppHost;
using NorvoFen.RuntimeBase.Code;
using Host = NorvoFen.Main.Code.AppHost.Host;

namespace NorvoFen.Main.UI.Helper.Progress
{
    public partial class ProcessingForm : FormBase, IGuiServices, IProgressLogTarget, IExceptionHandler
    {
        public ProcessingForm()
        {
            // Controls must exist before the form is registered, because callbacks through
            // GuiAbstractor write into loggingControl.
            this.InitializeComponent();
            // While this form is registered, any code that goes through GuiAbstractor.Current
            // writes to this dialog.
            GuiAbstractor.Current.Services = this;
            GuiAbstractor.Current.LogTarget = this;
        }
        ~ProcessingForm()
        {
            // Destruktor sollte nicht erforderlich sein: Vergisst der Client NICHT,
            // den Form-Dialog per IDisposable.Dispose aufzurufen.
            if (object.ReferenceEquals(GuiAbstractor.Current.LogTarget, this))
                GuiAbstractor.Current.LogTarget = null;
            if (object.ReferenceEquals(GuiAbstractor.Current.Services, this))
                GuiAbstractor.Current.Services = null;
        }

        private readonly bool enabledSetCompleteProgressText = true;

        private bool startInvisible;

        public DialogResult ShowDialogInvisible(IWin32Window owner)
        {
            // The flag has to be set before ShowDialog, because the Load handler, which runs
            // inside ShowDialog, is what reads it.
            startInvisible = true;
            return ShowDialog(owner);
        }

        private bool isRunning;

        public override void UpdateUI()
        {
            base.UpdateUI();
            // Close stays disabled during a run, so the only way to stop a running job is the
            // confirmed cancel.
            this.buttonClose.Enabled = !this.isRunning;
        }

        public IJob Job
        {
            get
            {
                return job;
            }
            // ProcessCore uses this value without a null check, so it must be assigned before
            // Shown fires.
            set
            {
                job = value;
            }
        }

        private IJob job;

        private void Process()
        {
            // The exception handler is hooked before the job starts, and the finally block unhooks
            // it whatever way the run ends.
            ConnectExceptionSink();
            try
            {
                try
                {
                    // Counters are reset so the success check covers only this run; a restart
                    // through Start after an earlier warning can still close cleanly.
                    loggingControl.ErrorCount = 0;
                    loggingControl.WarningCount = 0;
                    loggingControl.Text = string.Empty;

                    Text = Resources.Str_UIHelper_Processing;
                    UpdateUI();

                    try
                    {
                        // Any other exception is logged and handed to the host, after which the
                        // run continues to the count check. A cancel skips both and is rethrown to
                        // the outer catch.
                        ProcessCore();
                    }
                    catch (CancelOperationException x)
                    {
                        // keine Fehlermeldung
                        throw;
                    }
                    catch (Exception x)
                    {
                        LogCentral.Current.LogError(Resources.Str_UIHelper_ErrorDuringProcessingJob, x);
                        Host.Current.CallExceptionOccurredHandler(x);
                    }

                    UpdateUI();

                    // Success means zero warnings and zero errors. For example, 0 errors and 1
                    // warning keeps the form open with the finished title and a summary line.
                    if (loggingControl.WarningCount == 0 && loggingControl.ErrorCount == 0)
                    {
                        // An attached User that asks to keep the window open overrides the
                        // automatic close on success.
                        if (logTargetUser == null || !logTargetUser.KeepOutputWindowOpenAtEnd)
                        {
                            this.DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                    else
                    {
                        Text = Resources.Str_UIHelper_FinishedProcessing;
                        // A blank line separates the job output from the error and warning
                        // summary.
                        Log(string.Empty);
                        Log(string.Format(Resources.Str_UIHelper_ErrorsWarnings, loggingControl.ErrorCount, loggingControl.WarningCount));
                    }
                }
                catch (CancelOperationException x)
                {
                    // Only the cancel thrown by the Stop button carries this key. Any other
                    // CancelOperationException is swallowed here and leaves the form open.
                    if (x.Data.Contains("CancelPressed"))
                    {
                        WriteLogToFile();
                        // Abgebrochen by Benutzer, terminieren:
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                }
            }
            finally
            {
                // Unhooking prevents a later run from adding a second handler, which would log
                // every exception twice.
                DisconnectExceptionSink();
            }

            // The log file is written after every run, whether it succeeded, failed or was
            // cancelled.
            WriteLogToFile();
            UpdateUI();

            // Nach "RunSilent" muss ProcessingForm im Grunde beendet werden:
            if (Host.Current.IsNonblockingGui)
            {
                // In non-blocking mode the form closes regardless of KeepOutputWindowOpenAtEnd.
                // For example, 0 errors and 3 warnings gives OK, while any error gives Cancel.
                if (loggingControl.ErrorCount > 0 || this.DialogResult == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void ConnectExceptionSink()
        {
            NorvoFen.RuntimeBase.Code.AppHost.Host host = Host.Current;
            host.ExceptionOccured += new ExceptionOccuredEventHandler(current_ExceptionOccured);
        }
        private void DisconnectExceptionSink()
        {
            NorvoFen.RuntimeBase.Code.AppHost.Host host = Host.Current;
            // Removing a newly created delegate works because delegate equality compares the
            // target and the method, not the instance.
            host.ExceptionOccured -= new ExceptionOccuredEventHandler(current_ExceptionOccured);
        }

        private void ProcessCore()
        {
            // The form itself is passed in, so the job logs, pumps messages and reports exceptions
            // through this dialog.
            job.Process(this);
        }

        private bool IsRunning
        {
            get
            {
                return isRunning;
            }
            set
            {
                // The setter acts only when the value changes. It switches the button between Stop
                // and a bold Start and refreshes the Close button state.
                if (isRunning != value)
                {
                    isRunning = value;

                    if (isRunning)
                    {
                        buttonStartStop.Text = Resources.Str_UIHelper_ButtonStartStopTextStop;
                        buttonStartStop.ImageKey = "stop";
                        buttonStartStop.Enabled = true;

                        // NOTE: next statement is required under Win7, otherwise font is not reset to normal
                        buttonStartStop.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        buttonStartStop.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;
                        buttonStartStop.ImageKey = "start";
                        buttonStartStop.Enabled = true;
                        buttonStartStop.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    }

                    this.UpdateUI();
                }
            }
        }

        #region IProgressLogTarget members

        /// <summary>
        /// Erlaubt einem langwierigen asynchronen Prozess, auf den Benutzer zu reagieren.
        /// </summary>
        public void CheckAsyncStopProcessing()
        {
            // The Stop button's click handler runs inside this call, so a confirmed cancel
            // surfaces here as an exception that travels up through the job into Process.
            Application.DoEvents();
        }

        public void SetProgressText(string text)
        {
            // Nix Fortschritt darstellen
        }

        /// <summary>
        /// Both branches are empty, so completion text is never displayed.
        /// </summary>
        public void SetCompleteProgressText(string text)
        {
            if (enabledSetCompleteProgressText)
            {
                // Nix Fortschritt darstellen
            }
        }

        /// <summary>
        /// When set, this object decides whether a successful run closes the form.
        /// </summary>
        private IProgressLogTargetUser logTargetUser;
        /// <summary>
        /// Hat der IProgressLogTarget einen #IProgressLogTargetUser, dann bestimmt dieser
        /// das automatische Schließen des Log-Forms bei Success.
        /// </summary>
        public IProgressLogTargetUser User
        {
            get { return logTargetUser; }
            set { logTargetUser = value; }
        }

        #endregion

        public void ShowException(Exception x)
        {
            // Exceptions the job reports directly take the same path as host exceptions, so they
            // end up in the log and not in a message box.
            current_ExceptionOccured(this, new ExceptionOccuredEventArgs(x));
        }

        public IExceptionHandler ExceptionHandler
        {
            get { return this; }
        }

        public IMessageBoxProvider MessageBoxProvider
        {
            get { return Host.Current; }
        }

        public void PumpMessages(bool throwStopException)
        {
            // The throwStopException argument is not read; cancellation comes only from the
            // exception thrown by the click handler.
            Application.DoEvents();
        }

        public void AlertWarning(string text)
        {
            LogWarning(text);
        }

        #region ILogTarget members

        public void Log(string text)
        {
            loggingControl.Log(text);
        }

        public void Log(LogLevel level, string text)
        {
            loggingControl.Log(level, text);
        }

        public void LogError(string text)
        {
            loggingControl.LogError(text);
        }

        public void LogError(LogLevel level, string text)
        {
            loggingControl.LogError(level, text);
        }

        public void LogWarning(string text)
        {
            loggingControl.LogWarning(text);
        }

        public void LogWarning(LogLevel level, string text)
        {
            loggingControl.LogWarning(level, text);
        }

        public void WriteLogToFile()
        {
            this.loggingControl.WriteLogToFile();
        }

        public bool AutoBreak
        {
            set { this.loggingControl.AutoBreak = value; }
        }

        #endregion ILogTarget members

        /// <summary>
        /// Load restores the saved geometry, centers the form on its owner and, if requested, hides
        /// it before it is first shown.
        /// </summary>
        private void ProcessingForm_Load(object sender, EventArgs e)
        {
            // Geometry etc.
            PersistanceHelper.RestoreState(this);

            CenterToParent();

            if (startInvisible)
            {
                this.Visible = false;
            }

            UpdateUI();
        }

        private void ProcessingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Geometry etc.
            PersistanceHelper.SaveState(this);
        }

        private void ProcessingForm_Shown(object sender, EventArgs e)
        {
            // The job runs synchronously on the UI thread inside Shown, and IsRunning goes back to
            // false once Process returns.
            IsRunning = true;

            this.Process();

            IsRunning = false;
        }

        void current_ExceptionOccured(object sender, ExceptionOccuredEventArgs args)
        {
            // The message includes a help link and is logged as an error after a blank separator
            // line.
            string message = Host.Current.GetFormattedMessagePlusHelpLink(args.Exception, true);
            Log(string.Empty);
            LogError(message);

            // The exception is marked as handled in the host's routing result.
            args.RoutingResult = ExceptionOccuredEventArgs.HandlerRoutingResult.RoutingHandled;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonStartStop_Click(object sender, EventArgs e)
        {
            if (IsRunning)
            {
                if (Host.Current.MessageBoxShow(this, Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Disabling the button stops a second confirmation from appearing while the
                    // cancel unwinds.
                    this.buttonStartStop.Enabled = false;

                    Exception x = new CancelOperationException(Resources.Str_StopProcessingException_Ctor_Text);
                    // Process checks this key to tell a user cancel apart from any other
                    // CancelOperationException.
                    x.Data["CancelPressed"] = true;
                    throw x;
                }
            }
            else
            {
                // Start runs the same job again, with the counters and log cleared.
                IsRunning = true;
                this.Process();
                IsRunning = false;
            }
        }
    }
}
