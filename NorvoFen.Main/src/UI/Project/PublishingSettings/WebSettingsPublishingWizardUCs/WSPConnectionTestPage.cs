/*
 * Runs a connection test for a web publishing server on a background worker and shows its progress
 * as a colored log inside a wizard page. StartTest starts the worker, and DoWork picks the
 * external-application test or the normal connect-and-send test from the server's protocol type.
 * Both tests build a publishing engine, open it, write a small temporary file, send it to the
 * server folder and then delete the local temporary data. Every log line, including the engine's
 * own logging events, travels as a LogInfo through ReportProgress to the UI thread, and each log
 * call first checks for a pending cancel. When the worker ends, the completed handler sets
 * IsWorking, TestFailed, WasCancelled and FailedError and then raises TestingFinished.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Messages;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Protocols.ExternalProtocol;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    /// <summary>
    /// Callers must call Initialize with a server before StartTest, since DoWork reads
    /// _publishingServer without a null check; a null server surfaces as an error in the completed
    /// handler.
    /// </summary>
    public class WSPConnectionTestPage : SolsaRel.General.Base.DevExpressXtraUserControlBase, IWspWizardPageContent
    {
        private IContainer components = null;
        private NorvoFen.RuntimeGui.MiscControls.LoggingRichEditUserControl loggingControl;
        /// <summary>
        /// Configured in InitializeComponent to report progress and accept cancellation; its three
        /// events carry the whole test.
        /// </summary>
        private BackgroundWorker testingBackgroundWorker;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;

        /// <summary>
        /// Set true by StartTest and false in the completed handler. The three attributes keep this
        /// and the other runtime-only properties out of designer serialization and the property
        /// grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool IsWorking { get; set; }

        /// <summary>
        /// Meaningful once TestingFinished has fired: true only when the worker ended with an error
        /// that is not a cancel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool TestFailed { get; set; }

        /// <summary>
        /// Assigned only in the error branch of the completed handler; success and cancel leave the
        /// value as it was.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Exception FailedError { get; private set; }

        /// <summary>
        /// Set true only in the cancel branch of the completed handler.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool WasCancelled { get; set; }

        public WSPConnectionTestPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime-only setup, skipped in the designer so design-time hosting does not fill lists
        /// or clear the log.
        /// </summary>
        private void WSPConnectionTestPage_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();
                PerformUpdateUI(null);

                loggingControl.LoggingControl.ClearLog();
            }
        }

        /// <summary>
        /// Handler for the engine's Logging event. It gets the worker back from args.UserState,
        /// which the tests set through LoggingUserState, and forwards the line through logColored
        /// so it reaches the UI thread like every other log line.
        /// </summary>
        private void onLogging(object sender, LoggingEventArgs args)
        {
            if (!DesignMode)
            {
                // None and Debug entries are dropped; every other level is shown.
                if (args.Level == LoggingLevel.None || args.Level == LoggingLevel.Debug)
                {
                    return;
                }

                string prefix;
                Color interactionColor;
                // Direction picks a bracketed prefix and a color; for example a Send message "PUT
                // x" becomes "[S] PUT x" in teal. Unknown and unlisted values both get "[?]" in
                // gray.
                switch (args.Direction)
                {
                    case LoggingEventArgs.DirectionType.Send:
                        prefix = "[S]";
                        interactionColor = Color.Teal;
                        break;
                    case LoggingEventArgs.DirectionType.Receive:
                        prefix = "[R]";
                        interactionColor = Color.Purple;
                        break;
                    case LoggingEventArgs.DirectionType.Internal:
                        prefix = "[I]";
                        interactionColor = Color.MediumBlue;
                        break;
                    case LoggingEventArgs.DirectionType.Other:
                        prefix = "[O]";
                        interactionColor = Color.DarkGray;
                        break;
                    case LoggingEventArgs.DirectionType.Unknown:
                        prefix = "[?]";
                        interactionColor = Color.Gray;
                        break;
                    default:
                        prefix = "[?]";
                        interactionColor = Color.Gray;
                        break;
                }

                // Errors override the direction color, so a failed send still shows as "[S] ..."
                // but in red.
                if (args.Level == LoggingLevel.Error)
                {
                    interactionColor = Color.Red;
                }

                logColored((BackgroundWorker)args.UserState, string.Format("{0} {1}", prefix, args.Message), interactionColor);
            }
        }

        /// <summary>
        /// Does nothing; the server to test is supplied only through the overload below.
        /// </summary>
        public void Initialize()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public WebPublishingServer PublishingServer { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public IWwwAddressHolder WwwAddressHolder { get; set; }

        /// <summary>
        /// The server under test, set by Initialize(publishingServer) and read on the worker thread
        /// by DoWork and both test methods.
        /// </summary>
        private WebPublishingServer _publishingServer = null;

        public void Initialize(NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer publishingServer)
        {
            _publishingServer = publishingServer;
        }

        /// <summary>
        /// Call on the UI thread while no run is in progress, since RunWorkerAsync throws
        /// InvalidOperationException when the worker is busy. IsWorking is set before
        /// PerformUpdateUI so that call already sees the running state.
        /// </summary>
        public void StartTest()
        {
            loggingControl.Visible = false;
            loggingControl.LoggingControl.WantWriteLogToDisk = false;

            IsWorking = true;
            PerformUpdateUI(null);
            testingBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread. Exceptions thrown here, including a cancel, are not caught
        /// and reach RunWorkerCompleted as e.Error.
        /// </summary>
        private void testingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_publishingServer.WebPublishingProtocol == WebPublishingProtocolType.External)
            {
                doTestRunExternal((BackgroundWorker)sender);
            }
            else
            {
                doTestRunNormal((BackgroundWorker)sender);
            }
        }

        /// <summary>
        /// Turns a cancel request into an exception because DoWork never sets e.Cancel; the
        /// exception unwinds the test and the completed handler treats it as a cancellation. Every
        /// log helper calls this first, so a cancel takes effect at the next log line.
        /// </summary>
        private void checkThrowCancel()
        {
            if (testingBackgroundWorker.CancellationPending)
            {
                throw new CancelOperationException();
            }
        }

        private void clearLog(BackgroundWorker bw)
        {
            checkThrowCancel();
            // The percentage is always 0; only the LogInfo in UserState means anything to the
            // progress handler.
            bw.ReportProgress(0, new LogInfo() { LogCommand = LogCommand.Clear });
        }

        private void log(BackgroundWorker bw, string text)
        {
            checkThrowCancel();
            bw.ReportProgress(0, new LogInfo() { LogCommand = LogCommand.Log, Value = text });
        }

        private void logColored(BackgroundWorker bw, string text, Color color)
        {
            checkThrowCancel();
            bw.ReportProgress(0, new LogInfo() { LogCommand = LogCommand.LogColored, Value = text, Color = color });
        }

        /// <summary>
        /// Tests each external command configuration whose type is SendFile or SendFolder; other
        /// types are skipped. If none match, only the header lines are logged and the run ends
        /// without error, so it counts as a success.
        /// </summary>
        private void doTestRunExternal(BackgroundWorker bw)
        {
            clearLog(bw);
            log(bw, Resources.SR_WSPConnectionTestPage_StartingPublishingTestExternalApplication);
            log(bw, "-----");
            log(bw, String.Empty);

            log(bw, Resources.SR_WSPConnectionTestPage_TryingExecuteExternalApplicationWithParameters);

            foreach (ExternalProcessStartConfigurationExt eps in _publishingServer.ExternalProcessStartConfigurations)
            {
                if ((eps.CommandType != ExternalProcessCommandType.SendFile)
                    && (eps.CommandType != ExternalProcessCommandType.SendFolder))
                {
                    continue;
                }

                BasePublishingEngine publishingEngine;

                try
                {
                    log(bw, String.Empty);
                    log(bw, string.Format(Resources.SR_WSPConnectionTestPage_PublishingApplicationXCommandTypeY, eps.ProgramFilePath, eps.CommandType));
                    log(bw, string.Format(Resources.SR_WSPConnectionTestPage_UsingWorkingDirectoyX, eps.ProgramStartFolder));
                    log(bw, string.Empty);
                    log(bw, string.Format(Resources.SR_WSPConnectionTestPage_ConfiguringWithCommandParamX, eps.ProgramArguments));

                    // A fresh engine is built and opened for each matching configuration; if
                    // creating or opening throws, the finally still writes the separator and the
                    // exception ends the whole run.
                    PublishingEngineConfigFactory factory = new PublishingEngineConfigFactory(_publishingServer, null);
                    publishingEngine = factory.GetConfiguredPublishingEngine();

                    // Passing the worker as user state lets onLogging route engine messages back
                    // through ReportProgress.
                    publishingEngine.LoggingUserState = bw;
                    publishingEngine.Logging += new LoggingHandler(onLogging);

                    publishingEngine.Open(new OpenInformation());

                    log(bw, String.Empty);
                    log(bw, Resources.SR_WSPConnectionTestPage_PublishingEngineSuccessfullyConfigured);
                }
                finally
                {
                    log(bw, "-----");
                    log(bw, String.Empty);
                }

                log(bw, "-----");
                log(bw, Resources.SR_WSPConnectionTestPage_AboutToExecuteApplication);
                // Waits three seconds before the application runs; this sleeps the worker thread,
                // so the UI stays responsive.
                Thread.Sleep(3000);

                string fi2;

                try
                {
                    // Each pass uses a new GUID-named folder under the temp path, so repeated
                    // tests never share a folder; the test file inside gets another GUID name with
                    // the .zp11-publish-test extension.
                    ZlpDirectoryInfo testFolder = new ZlpDirectoryInfo(ZlpPathHelper.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
                    testFolder.Create();

                    ZlpFileInfo fi1 = new ZlpFileInfo(PathHelper.Combine(testFolder.FullName, Guid.NewGuid() + ".zp11-publish-test"));
                    // The bare file name is kept outside the inner try so the final message can
                    // tell the user which file to look for.
                    fi2 = fi1.Name;

                    try
                    {
                        // CreateAlways creates or overwrites the file, opened for writing and
                        // shared for reading. It holds a fixed line and the current local time.
                        using (FileStream fs = new FileStream(ZlpIOHelper.CreateFileHandle(
                            fi1.FullName, ZetaLongPaths.Native.CreationDisposition.CreateAlways,
                            ZetaLongPaths.Native.FileAccess.GenericWrite, ZetaLongPaths.Native.FileShare.Read), FileAccess.Write))
                        {
                            using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                            {
                                sw.WriteLine("Fabrikam Producer connection test file.");
                                sw.WriteLine(DateTime.Now);
                                sw.Close();
                            }
                        }

                        // SendFile sends only the test file; SendFolder sends the whole temporary
                        // folder, which holds just that file.
                        if (eps.CommandType == ExternalProcessCommandType.SendFile)
                        {
                            SendFileInformation publishEngine = new SendFileInformation { LocalRootFolderPath = testFolder.FullName };
                            publishEngine.Files.Add(new SingleSendFileInformation
                                                        {
                                                            LocalFilePath = fi1.FullName,
                                                            RemoteFolderPath = _publishingServer.ServerFolder
                                                        });
                            publishingEngine.SendFile(publishEngine);
                        }

                        if (eps.CommandType == ExternalProcessCommandType.SendFolder)
                        {
                            SendFolderInformation publishEngine = new SendFolderInformation { LocalRootFolderPath = testFolder.FullName };
                            publishEngine.Folders.Add(new SingleSendFolderInformation
                                                          {
                                                              LocalFolderPath = testFolder.FullName,
                                                              RemoteFolderPath = _publishingServer.ServerFolder
                                                          });
                            publishingEngine.SendFolder(publishEngine);
                        }

                        logColored(bw, Resources.SR_WSPConnectionTestPage_SuccessfullyExecutedApplication, Color.Black);
                    }
                    finally
                    {
                        // Runs whether or not the send succeeded, so the local file and then its
                        // folder are removed in every case.
                        SafeFileOperations.SafeDeleteFile(fi1.FullName);
                        SafeFileOperations.SafeDeleteDirectory(testFolder.FullName);
                    }
                }
                finally
                {
                    log(bw, "-----");
                    log(bw, String.Empty);
                }

                // Reached only when this configuration threw nothing, so each matching
                // configuration logs its own success and file name.
                logColored(bw, Resources.SR_WSPConnectionTestPage_ExternalTestSUCCEEDED, Color.Green);
                log(bw, String.Empty);
                log(bw, string.Format(Resources.SR_WSPConnectionTestPage_PleaseCheckForTestFile, fi2));
            }
        }

        /// <summary>
        /// Connects to the server, then sends one temporary test file to the server folder. Any
        /// exception from creating, opening or sending ends the run and reaches the completed
        /// handler.
        /// </summary>
        private void doTestRunNormal(BackgroundWorker bw)
        {
            clearLog(bw);
            log(bw, Resources.SR_WSPConnectionTestPage_StartingConnectionTest);
            log(bw, String.Empty);
            log(bw, String.Empty);

            log(bw, "-----");
            log(bw, Resources.Str_FtpTestForm_TryingToEstablishConnection);

            PublishingEngineConfigFactory factory = new PublishingEngineConfigFactory(_publishingServer, null);
            BasePublishingEngine publishingEngine;

            try
            {
                log(bw, String.Format(Resources.SR_WSPConnectionTestPage_PublishingServerIsX, _publishingServer.ServerName));
                publishingEngine = factory.GetConfiguredPublishingEngine();

                publishingEngine.LoggingUserState = bw;
                publishingEngine.Logging += new LoggingHandler(onLogging);

                publishingEngine.Open(new OpenInformation());

                log(bw, Resources.SR_WSPConnectionTestPage_ConnectionEstablishedSuccessfully);
            }
            finally
            {
                log(bw, "-----");
                log(bw, String.Empty);
            }

            log(bw, "-----");
            log(bw, Resources.SR_WSPConnectionTestPage_AboutToSendTestFile);

            try
            {
                // The test file sits directly in the temp path with a GUID name, so no folder has
                // to be created or removed here.
                string temporaryTestFilePath = Zeta.EnterpriseLibrary.Common.IO.PathHelper.Combine(Path.GetTempPath(),
                                                                                                   Guid.NewGuid() +
                                                                                                   ".zp11-publish-test");
                ZlpFileInfo fi = new ZlpFileInfo(temporaryTestFilePath);

                try
                {
                    // Just a test file...
                    using (FileStream fs = new FileStream(ZlpIOHelper.CreateFileHandle(
                        fi.FullName, ZetaLongPaths.Native.CreationDisposition.CreateAlways,
                        ZetaLongPaths.Native.FileAccess.GenericWrite, ZetaLongPaths.Native.FileShare.Read), FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                        {
                            sw.WriteLine("Fabrikam Producer connection test file.");
                            sw.WriteLine(DateTime.Now);
                            sw.Close();
                        }
                    }

                    // No LocalRootFolderPath is set here, unlike the external SendFile case.
                    SendFileInformation sendTask = new SendFileInformation();
                    sendTask.Files.Add(new SingleSendFileInformation
                                       {
                                           LocalFilePath = fi.FullName,
                                           RemoteFolderPath = _publishingServer.ServerFolder
                                       });

                    publishingEngine.SendFile(sendTask);
                    logColored(bw, Resources.SR_WSPConnectionTestPage_SuccessfullySentTestFile, Color.Black);
                }
                finally
                {
                    // Deletes the local test file whether or not sending succeeded.
                    SafeFileOperations.SafeDeleteFile(fi.FullName);
                }
            }
            finally
            {
                log(bw, "-----");
                log(bw, String.Empty);
            }

            // Reached only when connecting and sending both completed.
            logColored(bw, Resources.SR_WSPConnectionTestPage_ConnectionTestSUCCEEDED, Color.Green);
            log(bw, String.Empty);
        }

        /// <summary>
        /// Message passed from the worker to the UI thread through ReportProgress; Value and Color
        /// are read only by the commands that need them.
        /// </summary>
        private class LogInfo
        {
            public LogCommand LogCommand { get; set; }
            public string Value { get; set; }
            public Color Color { get; set; }
        }

        private enum LogCommand
        {
            Clear,
            Log,
            LogColored,
        }

        /// <summary>
        /// Runs on the UI thread, so it is the one place that touches the log control while the
        /// worker runs. UserState values that are not a LogInfo are ignored.
        /// </summary>
        private void testingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LogInfo li = e.UserState as LogInfo;

            if (li != null)
            {
                switch (li.LogCommand)
                {
                    case LogCommand.Clear:
                        loggingControl.LoggingControl.ClearLog();
                        break;
                    case LogCommand.Log:
                        loggingControl.LoggingControl.Log(li.Value);
                        break;
                    case LogCommand.LogColored:
                        loggingControl.LoggingControl.LogColored(li.Value, li.Color);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. Outcomes are checked in order, cancel first,
        /// then error, then success, so a cancel exception never counts as a failure.
        /// </summary>
        private void testingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loggingControl.LoggingControl.Log(string.Empty);
            loggingControl.LoggingControl.Log(Resources.SR_WSPConnectionTestPage_PublishingTestFinished);

            IsWorking = false;

            if (e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error))
            {
                WasCancelled = true;
                TestFailed = false;
            }
            else if (e.Error != null)
            {
                // The raw exception goes to the central log, while the user sees a formatted
                // message with a help link in the page's log.
                LogCentral.Current.LogError("Error during publishing test.", e.Error);

                string formattedError = MainHost.Current.GetFormattedMessagePlusHelpLink(e.Error, true);
                loggingControl.LoggingControl.LogError(formattedError);
                loggingControl.LoggingControl.Log(string.Empty);
                TestFailed = true;
                FailedError = e.Error;
            }
            else
            {
                TestFailed = false;
            }

            // Raised after every flag is set so listeners read the final state; the local copy
            // guards against the handler list changing between the null check and the call.
            EventHandler handler = TestingFinished;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler TestingFinished;
        /// <summary>
        /// Blocks the caller until the worker has stopped. Completion is posted to the UI message
        /// queue and IsBusy turns false only when it is processed, so the loop pumps messages with
        /// DoEvents every 200 ms; a plain sleep on the UI thread would never end. Other UI events
        /// can run during the wait.
        /// </summary>
        public void CheckStopCreateBackupBackgroundWorker()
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WorkerReportsProgress and WorkerSupportsCancellation must stay true: without them
        /// ReportProgress and CancelAsync throw InvalidOperationException.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WSPConnectionTestPage));
            this.loggingControl = new NorvoFen.RuntimeGui.MiscControls.LoggingRichEditUserControl();
            this.testingBackgroundWorker = new BackgroundWorker();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // loggingControl
            //
            resources.ApplyResources(this.loggingControl, "loggingControl");
            this.loggingControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("loggingControl.Appearance.Font")));
            this.loggingControl.Appearance.Options.UseFont = true;
            this.loggingControl.Name = "loggingControl";
            //
            // testingBackgroundWorker
            //
            this.testingBackgroundWorker.WorkerReportsProgress = true;
            this.testingBackgroundWorker.WorkerSupportsCancellation = true;
            this.testingBackgroundWorker.DoWork += new DoWorkEventHandler(this.testingBackgroundWorker_DoWork);
            this.testingBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.testingBackgroundWorker_ProgressChanged);
            this.testingBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.testingBackgroundWorker_RunWorkerCompleted);
            //
            // marqueeProgressBarControl1
            //
            resources.ApplyResources(this.marqueeProgressBarControl1, "marqueeProgressBarControl1");
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            //
            // WSPConnectionTestPage
            //
            this.Appearance.BackColor = ((Color)(resources.GetObject("WSPConnectionTestPage.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WSPConnectionTestPage.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.loggingControl);
            this.Name = "WSPConnectionTestPage";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.WSPConnectionTestPage_Load);
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
