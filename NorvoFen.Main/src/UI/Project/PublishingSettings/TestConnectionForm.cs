/*
 * Runs a publishing connection test on a background worker and shows its progress, then a success
 * or failure panel, in one dialog. Initialize must supply the server settings before the form
 * loads, because Load calls StartTest and the worker's DoWork reads them. DoWork picks an
 * external-application test or a normal connect-and-send test. Both report log lines through
 * ReportProgress as LogInfo objects, and ProgressChanged writes them into the log control on the
 * UI thread. Cancellation is a flag checked before each log line. RunWorkerCompleted turns the
 * outcome into a closed dialog, the error panel or the success panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.Base;
using SolsaRel.Skinning.Helpers;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols;
using SyvaZa.Runtime.Protocols.Base;

namespace NorvoFen.Main.UI.Project.PublishingSettings
{
    public partial class TestConnectionForm : DevExpressXtraFormBase
    {
        #region Nested type: LogCommand

        /// <summary>
        /// Tells ProgressChanged what to do with a LogInfo: empty the log, append plain text, or
        /// append text in a colour.
        /// </summary>
        private enum LogCommand
        {
            Clear,
            Log,
            LogColored
        }

        #endregion

        #region Nested type: LogInfo

        /// <summary>
        /// Message passed from the worker thread to the UI thread as the ReportProgress user state.
        /// Color is read only for LogColored, and Value is unused for Clear.
        /// </summary>
        private class LogInfo
        {
            public LogCommand LogCommand { get; set; }
            public string Value { get; set; }
            public Color Color { get; set; }
        }

        #endregion

        #region Nested type: UIMode

        /// <summary>
        /// Chooses which of the three stacked panels adjustUI makes visible, along with the caption
        /// and button state for that panel.
        /// </summary>
        private enum UIMode
        {
            Testing,
            Failed,
            Success
        }

        #endregion

        /// <summary>
        /// Server settings under test, set by Initialize and read on the worker thread by both test
        /// runs.
        /// </summary>
        private WebPublishingServer _publishingServer;

        public TestConnectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each log helper first checks for cancellation, so a Cancel click takes effect at the
        /// next log line the worker or the engine writes. The percentage is always 0 because only
        /// the user state is used.
        /// </summary>
        private void clearLog(BackgroundWorker bw)
        {
            checkThrowCancel();
            bw.ReportProgress(0, new LogInfo{LogCommand = LogCommand.Clear});
        }

        private void log(BackgroundWorker bw, string text)
        {
            checkThrowCancel();
            bw.ReportProgress(0, new LogInfo{LogCommand = LogCommand.Log, Value = text});
        }

        private void logColored(BackgroundWorker bw, string text, Color color)
        {
            checkThrowCancel();

            bw.ReportProgress(0, new LogInfo{LogCommand = LogCommand.LogColored, Value = text, Color = color});
        }

        /// <summary>
        /// A cancel request from buttonClose_Click or the closing code becomes an exception that
        /// unwinds the worker's try/finally blocks. RunWorkerCompleted then recognises it and
        /// treats it as a cancel rather than a failure.
        /// </summary>
        private void checkThrowCancel()
        {
            if (testingBackgroundWorker.CancellationPending)
                throw new CancelOperationException();
        }

        /// <summary>
        /// For each PublishFile or PublishFolder entry, builds and opens an engine, waits three
        /// seconds so the user can read the log, then publishes a throwaway file or folder. Entries
        /// of any other command type are skipped, so with none of these types the log shows only
        /// the header lines. An exception from any entry ends the whole run.
        /// </summary>
        private void doTestRunExternal(BackgroundWorker bw)
        {
            clearLog(bw);
            log(bw, Resources.SR_WSPConnectionTestPage_StartingPublishingTestExternalApplication);
            log(bw, "-----");
            log(bw, string.Empty);

            log(bw, Resources.SR_WSPConnectionTestPage_TryingExecuteExternalApplicationWithParameters);

            foreach (ExternalProcessStartConfigurationExt ext in _publishingServer.ExternalProcessStartConfigurations)
            {
                if (ext.CommandType != ExternalProcessCommandType.PublishFile &&
                    ext.CommandType != ExternalProcessCommandType.PublishFolder)
                {
                    continue;
                }

                //
                // Simulate a typical sequence but throw away the engine at the end.
                //

                PublishingEngineConfigFactory engineFactory;
                BasePublishingEngine pub;
                string fileName;

                try
                {
                    log(bw, string.Empty);
                    log(bw, string.Format(Resources.SR_WSPConnectionTestPage_PublishingApplicationXCommandTypeY, ext.ProgramFilePath, ext.CommandType));
                    log(bw, string.Format(Resources.SR_WSPConnectionTestPage_UsingWorkingDirectoyX, ext.ProgramStartFolder));

                    log(bw, string.Empty);
                    log(bw, string.Format(Resources.SR_WSPConnectionTestPage_ConfiguringWithCommandParamX, ext.ProgramArguments));

                    // A new engine is configured for every matching entry. It is configured from
                    // the whole server settings, and ext itself is used only for the log text and
                    // the branch below.
                    engineFactory = new PublishingEngineConfigFactory(_publishingServer, null);
                    pub = engineFactory.GetConfiguredPublishingEngine();
                    // onLogging casts args.UserState back to a BackgroundWorker, so whatever
                    // reaches it there must be this worker. The handler is attached before Open,
                    // so log output produced during opening is also routed to the UI.
                    pub.LoggingUserState = bw;
                    pub.Logging += onLogging;
                    pub.Open(new OpenInformation());

                    log(bw, string.Empty);
                    log(bw, Resources.SR_WSPConnectionTestPage_PublishingEngineSuccessfullyConfigured);
                }
                finally
                {
                    log(bw, "-----");
                    log(bw, string.Empty);
                }

                log(bw, "-----");
                log(bw, Resources.SR_WSPConnectionTestPage_AboutToExecuteApplication);

                //
                // Give the user some info before execution.
                //

                Thread.Sleep(3000);

                // The outer finally still writes the closing separator when the publish throws, so
                // the section is closed off in the log before the error is reported.
                try
                {
                    //
                    // Make temp directory and temp file.
                    //

                    ZlpDirectoryInfo tempDir = new ZlpDirectoryInfo(ZlpPathHelper.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
                    tempDir.Create();

                    ZlpFileInfo tempZlpFile = new ZlpFileInfo(PathHelper.Combine(tempDir.FullName, Guid.NewGuid() + ".zp11-publish-test"));
                    // Only the file name is kept, for the closing message that tells the user to
                    // look for this file on the target.
                    fileName = tempZlpFile.Name;

                    try
                    {
                        // CreateAlways replaces any file with the same name, and the handle is
                        // wrapped in a FileStream so a StreamWriter can write UTF-8 text: one
                        // fixed line and the current local time.
                        using (FileStream localFileStream = new FileStream(ZlpIOHelper.CreateFileHandle(tempZlpFile.FullName, CreationDisposition.CreateAlways, ZetaLongPaths.Native.FileAccess.GenericWrite, ZetaLongPaths.Native.FileShare.Read), System.IO.FileAccess.Write))
                        {
                            using (StreamWriter sw = new StreamWriter(localFileStream, Encoding.UTF8))
                            {
                                sw.WriteLine("NorvoFen connection test file.");
                                sw.WriteLine(DateTime.Now);
                            }
                        }

                        //
                        // Execute with temp file as parameter.
                        //

                        if (ext.CommandType == ExternalProcessCommandType.PublishFile)
                        {
                            SendFileInformation fileInformation = new SendFileInformation
                                {
                                    LocalRootFolderPath = tempDir.FullName
                                };

                            fileInformation.Files.Add(
                                new SingleSendFileInformation
                                    {
                                        LocalFilePath = tempZlpFile.FullName,
                                        RemoteFolderPath = _publishingServer.ServerFolder
                                    });

                            pub.SendFile(fileInformation);
                        }

                        if (ext.CommandType == ExternalProcessCommandType.PublishFolder)
                        {
                            SendFolderInformation folderInformation = new SendFolderInformation
                                {
                                    LocalRootFolderPath = tempDir.FullName
                                };

                            folderInformation.Folders.Add(
                                new SingleSendFolderInformation
                                    {
                                        LocalFolderPath = tempDir.FullName,
                                        RemoteFolderPath = _publishingServer.ServerFolder
                                    });

                            pub.SendFolder(folderInformation);
                        }

                        logColored(bw, Resources.SR_WSPConnectionTestPage_SuccessfullyExecutedApplication, Color.Black);
                    }
                    finally
                    {
                        // The temp file and its folder are deleted whether or not the publish
                        // succeeded.
                        SafeFileOperations.SafeDeleteFile(tempZlpFile.FullName);
                        SafeFileOperations.SafeDeleteDirectory(tempDir.FullName);
                    }
                }
                finally
                {
                    log(bw, "-----");
                    log(bw, string.Empty);
                }

                logColored(bw, Resources.SR_WSPConnectionTestPage_ExternalTestSUCCEEDED, Color.Green);
                log(bw, string.Empty);
                log(bw, string.Format(Resources.SR_WSPConnectionTestPage_PleaseCheckForTestFile, fileName));
            }
        }

        /// <summary>
        /// Opens a connection through the configured engine and sends one temporary file into the
        /// server folder. Success is logged only when both steps complete without an exception.
        /// </summary>
        private void doTestRunNormal(BackgroundWorker bw)
        {
            clearLog(bw);
            log(bw, Resources.SR_WSPConnectionTestPage_StartingConnectionTest);
            log(bw, string.Empty);
            log(bw, string.Empty);

            log(bw, "-----");
            log(bw, Resources.Str_FtpTestForm_TryingToEstablishConnection);

            PublishingEngineConfigFactory engineFactory = new PublishingEngineConfigFactory(_publishingServer, null);
            // Starts as null so the outer finally can tell whether GetConfiguredPublishingEngine
            // ever returned an engine.
            BasePublishingEngine pub = null;

            // The outer try makes sure the logging handler is detached and the engine disposed on
            // success, failure and cancel alike.
            try
            {
            // The inner finally closes the connection section of the log even when Open throws.
            try
            {
                log(bw, string.Format(Resources.SR_WSPConnectionTestPage_PublishingServerIsX, _publishingServer.ServerName));

                //
                // Check connection.
                //

                pub = engineFactory.GetConfiguredPublishingEngine();
                pub.LoggingUserState = bw;
                pub.Logging += onLogging;
                pub.Open(new OpenInformation());

                log(bw, Resources.SR_WSPConnectionTestPage_ConnectionEstablishedSuccessfully);
            }
            finally
            {
                log(bw, "-----");
                log(bw, string.Empty);
            }

            log(bw, "-----");
            log(bw, Resources.SR_WSPConnectionTestPage_AboutToSendTestFile);

            try
            {
                //
                // Check sending.
                //

                ZlpFileInfo tempZlpFile = new ZlpFileInfo(PathHelper.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zp11-publish-test"));
                
                try
                {

                    using (FileStream lfs = new FileStream(ZlpIOHelper.CreateFileHandle(tempZlpFile.FullName, CreationDisposition.CreateAlways, ZetaLongPaths.Native.FileAccess.GenericWrite, ZetaLongPaths.Native.FileShare.Read), System.IO.FileAccess.Write))
                    using (StreamWriter sw = new StreamWriter(lfs, Encoding.UTF8))
                    {
                        sw.WriteLine("NorvoFen connection test file.");
                        sw.WriteLine(DateTime.Now);
                    }

                    {
                        SendFileInformation fileInformation = new SendFileInformation();
                        fileInformation.Files.Add(new SingleSendFileInformation
                            {
                                LocalFilePath = tempZlpFile.FullName,
                                RemoteFolderPath = _publishingServer.ServerFolder
                            });

                        pub.SendFile(fileInformation);

                        logColored(bw, Resources.SR_WSPConnectionTestPage_SuccessfullySentTestFile, Color.Black);
                    }
                }
                finally
                {
                    // The local test file is removed even when SendFile throws. The copy sent to
                    // the server is not touched here.
                    SafeFileOperations.SafeDeleteFile(tempZlpFile.FullName);
                }
            }
            finally
            {
                log(bw, "-----");
                log(bw, string.Empty);
            }

            logColored(bw, Resources.SR_WSPConnectionTestPage_ConnectionTestSUCCEEDED, Color.Green);
            log(bw, string.Empty);
            }
            finally
            {
                // pub is null when engine creation threw. Removing the handler before disposing
                // stops further engine log events from reaching this form.
                if (pub != null)
                {
                    pub.Logging -= onLogging;
                    ((IDisposable)pub).Dispose();
                }
            }
        }

        /// <summary>
        /// Error from the last failed run, kept so the error-details link can show its full trace.
        /// </summary>
        private Exception failedError { get; set; }

        /// <summary>
        /// Must be called before the form is shown, because Load starts the test right away.
        /// </summary>
        public void Initialize(WebPublishingServer publishingServer)
        {
            _publishingServer = publishingServer;
        }

        /// <summary>
        /// The log control is hidden and does not write to disk, and the dialog is sized before the
        /// testing panel is shown. RunWorkerAsync throws if the worker is still busy, so this must
        /// not be called again while a test is running.
        /// </summary>
        public void StartTest()
        {
            loggingControl.Visible = false;
            loggingControl.LoggingControl.WantWriteLogToDisk = false;
            PerformUpdateUI(null);

            resizeDialog();
            adjustUI(UIMode.Testing);

            testingBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Sizes the client area to the largest of the three panels, plus the bottom button bar,
        /// then adds the window frame. For example, panels of 400x200, 380x250 and 420x180 with a
        /// 46-pixel bar give a client size of 420x296. With a frame 16 wider and 39 taller, the
        /// window becomes 436x335 and is then centred on its parent.
        /// </summary>
        private void resizeDialog()
        {
            int w = Math.Max(Math.Max(testingPanel.Width, errorPanel.Width), successPanel.Width);
            int h = Math.Max(Math.Max(testingPanel.Height, errorPanel.Height), successPanel.Height) +
                    formBottomPanel1.Height;

            int borderWidth = Width - ClientRectangle.Width;
            int borderHeight = Height - ClientRectangle.Height;

            w = w + borderWidth;
            h = h + borderHeight;

            Width = w;
            Height = h;

            CenterToParent();
        }

        /// <summary>
        /// All three panels fill the same area, so visibility alone decides which one shows. The
        /// Failed and Success cases re-enable the close button, which buttonClose_Click disables
        /// while a cancel is pending.
        /// </summary>
        private void adjustUI(UIMode testing)
        {
            testingPanel.Dock = DockStyle.Fill;
            errorPanel.Dock = DockStyle.Fill;
            successPanel.Dock = DockStyle.Fill;

            switch (testing)
            {
                case UIMode.Testing:
                    {
                        Text = Resources.TestConnectionForm_adjustUI_Testing_connection;

                        testingPanel.Visible = true;
                        successPanel.Visible = false;
                        errorPanel.Visible = false;

                        buttonErrorDetails.Visible = false;
                        buttonClose.Text = Resources.CheckHyperlinksWizardForm_wizardControl_CustomizeCommandButtons_Cancel;
                    }
                    break;
                case UIMode.Failed:
                    {
                        Text = Resources.TestConnectionForm_adjustUI_Connection_test_failed;

                        testingPanel.Visible = false;
                        successPanel.Visible = false;
                        errorPanel.Visible = true;

                        buttonErrorDetails.Visible = true;
                        buttonClose.Enabled = true;
                        buttonClose.Text = Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
                    }
                    break;
                case UIMode.Success:
                    {
                        Text = Resources.TestConnectionForm_adjustUI_Connection_successfully_tested;

                        testingPanel.Visible = false;
                        successPanel.Visible = true;
                        errorPanel.Visible = false;

                        buttonErrorDetails.Visible = false;
                        buttonClose.Enabled = true;
                        buttonClose.Text = Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("testing");
            }
        }

        /// <summary>
        /// True only after a run ended with an error other than a cancel. A cancelled or successful
        /// run leaves it false.
        /// </summary>
        public bool TestFailed { get; private set; }

        /// <summary>
        /// DesignMode is checked so the test is not started inside the designer.
        /// </summary>
        private void TestFtpConnectionForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CenterToParent();
                InitiallyFillLists();
                PerformUpdateUI(null);

                StartTest();
            }
        }

        /// <summary>
        /// While the worker runs, the button only requests cancellation. Setting DialogResult to
        /// None stops the button's designer-set Cancel result from closing the form, and disabling
        /// it prevents repeat requests. RunWorkerCompleted closes the dialog once the worker has
        /// stopped.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (testingBackgroundWorker.IsBusy)
            {
                testingBackgroundWorker.CancelAsync();
                DialogResult = DialogResult.None;
                buttonClose.Enabled = false;
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Engine log handler, run on the worker thread. Debug and Info levels are dropped, and the
        /// rest are prefixed and coloured by direction. An Error level always forces red. For
        /// example, a Sent message "hello" at a non-error level becomes "[S] hello" in teal.
        /// </summary>
        private void onLogging(object sender, LoggingEventArgs args)
        {
            if (!DesignMode)
            {
                if (args.Level == LoggingLevel.Debug || args.Level == LoggingLevel.Info)
                    return;

                string prefix;
                Color color;
                switch (args.Direction)
                {
                    case LoggingEventArgs.DirectionType.Received:
                        prefix = "[R]";
                        color = Color.Purple;
                        break;
                    case LoggingEventArgs.DirectionType.Sent:
                        prefix = "[S]";
                        color = Color.Teal;
                        break;
                    case LoggingEventArgs.DirectionType.Info:
                        prefix = "[I]";
                        color = Color.MediumBlue;
                        break;
                    case LoggingEventArgs.DirectionType.Other:
                        prefix = "[O]";
                        color = Color.DarkGray;
                        break;
                    default:
                        prefix = "[?]";
                        color = Color.Gray;
                        break;
                }

                if (args.Level == LoggingLevel.Error)
                    color = Color.Red;

                // Goes through logColored, so engine events also pass the cancellation check and
                // reach the UI via ReportProgress instead of touching controls from this thread.
                logColored((BackgroundWorker)args.UserState, string.Format("{0} {1}", prefix, args.Message), color);
            }
        }

        /// <summary>
        /// The protocol type chooses the test: the external protocol runs the configured
        /// applications, and every other type uses the normal connect-and-send test.
        /// </summary>
        private void testingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_publishingServer.WebPublishingProtocol ==
                WebPublishingProtocolType.ExternalProtocol)
            {
                doTestRunExternal((BackgroundWorker)sender);
            }
            else
            {
                doTestRunNormal((BackgroundWorker)sender);
            }
        }

        /// <summary>
        /// Runs on the UI thread, so it is the only place the worker's log messages touch the log
        /// control. A user state that is not a LogInfo is ignored.
        /// </summary>
        private void testingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LogInfo loginfo = e.UserState as LogInfo;
            if (loginfo != null)
            {
                switch (loginfo.LogCommand)
                {
                    case LogCommand.Clear:
                        loggingControl.LoggingControl.ClearLog();
                        break;
                    case LogCommand.Log:
                        loggingControl.LoggingControl.Log(loginfo.Value);
                        break;
                    case LogCommand.LogColored:
                        loggingControl.LoggingControl.LogColored(loginfo.Value, loginfo.Color);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// DoWork never sets e.Cancel, so a cancel normally arrives here as the exception thrown by
        /// checkThrowCancel. That case closes the dialog with Cancel instead of showing the error
        /// panel.
        /// </summary>
        private void testingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loggingControl.LoggingControl.Log(string.Empty);
            loggingControl.LoggingControl.Log(Resources.SR_WSPConnectionTestPage_PublishingTestFinished);

            if (e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error))
            {
                TestFailed = false;
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null)
            {
                // The failed panel is shown before the error is logged and formatted. The full
                // exception is kept in failedError, while the label shows only its Message.
                adjustUI(UIMode.Failed);

                LogCentral.Current.LogError("Error during publishing test.", e.Error);

                string message = MainHost.Current.GetFormattedMessagePlusHelpLink(e.Error, true);

                loggingControl.LoggingControl.LogError(message);
                loggingControl.LoggingControl.Log(string.Empty);

                TestFailed = true;
                failedError = e.Error;

                errorLabelControl.Text = e.Error.Message;
            }
            else
            {
                adjustUI(UIMode.Success);
                TestFailed = false;
            }
        }

        /// <summary>
        /// Requests cancellation and then waits, polling every 200 ms. The worker's progress and
        /// completion callbacks are posted to this UI thread, so messages are pumped while waiting
        /// to let them run and finish the worker.
        /// </summary>
        private void checkStopCreateBackupBackgroundWorker()
        {
            if (testingBackgroundWorker.IsBusy)
            {
                testingBackgroundWorker.CancelAsync();

                while (testingBackgroundWorker.IsBusy)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// A user-initiated close is refused while the test runs, which leaves cancelling to the
        /// close button. For any other close reason, the worker is cancelled and awaited before the
        /// form goes away.
        /// </summary>
        private void TestFtpConnectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (testingBackgroundWorker.IsBusy && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                DialogResult = DialogResult.None;
            }
            else
            {
                checkStopCreateBackupBackgroundWorker();
            }
        }

        /// <summary>
        /// Marking the event handled stops the hyperlink editor from opening the link itself. The
        /// link is visible only in failed mode, where failedError has been set.
        /// </summary>
        private void buttonErrorDetails_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            string messageText = Logger.MakeTraceMessage(failedError);

            using (TextBoxForm childForm = new TextBoxForm(messageText, Resources.SR_ErrorMessage))
            {
                childForm.ShowDialog(this);
            }
        }

        private void TestFtpConnectionForm_Shown(object sender, EventArgs e)
        {
        }
    }
}
