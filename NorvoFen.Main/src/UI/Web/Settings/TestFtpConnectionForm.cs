/*
 * Runs a one-shot upload check against a WebPublishingServer as soon as the dialog appears: it
 * connects, writes a small temporary file, sends it to the server folder, then deletes the local
 * copy. Initialize must run before the form is shown, because the Shown handler reads the stored
 * server. The form is also the engine's event sink, so every protocol line comes back through
 * OnLog. The _isWorking flag links Shown, UpdateUI and FormClosing, and blocks user closing while
 * the test runs. Everything runs on the UI thread, so Application.DoEvents calls keep the window
 * painting.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities;
using NorvoFen.RuntimeBase.Code.Ftp;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeBase.Code.AppHost;
using NorvoFen.RuntimeGui.AdvancedUI;

namespace NorvoFen.Main.UI.Web.Settings
{
    /// <summary>
    /// Implements IFtpEventSink so the FtpEngine created in the Shown handler reports log lines and
    /// upload steps back to this form.
    /// </summary>
    public class TestFtpConnectionForm : FormBase, IFtpEventSink
    {
        private WebPublishingServer _publishingServer = null;
        /// <summary>
        /// Set at the start of the Shown handler and cleared in its finally block; UpdateUI and
        /// FormClosing both read it.
        /// </summary>
        private bool _isWorking = false;

        public TestFtpConnectionForm()
        {
            InitializeComponent();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // CmdOK is both AcceptButton and CancelButton and carries DialogResult.OK, so it is
            // the dialog's only close button and stays disabled while the test runs.
            this.CmdOK.Enabled = !_isWorking;
        }

        /// <summary>
        /// Must be called before the form is shown; if the server is null, the Shown handler fails
        /// inside its try and reports the error in the log.
        /// </summary>
        public void Initialize(WebPublishingServer publishingServer)
        {
            _publishingServer = publishingServer;
        }

        #region Eventhandler

        private void TestFtpConnectionForm_Load(object sender, EventArgs e)
        {
            // Restore state
            PersistanceHelper.RestoreState(this);

            // Runs after RestoreState, so the dialog is centred on its parent rather than at any
            // restored position.
            this.CenterToParent();

            InitiallyFillLists();
            UpdateUI();
        }

        private void TestFtpConnectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are refused during the test; closes for other reasons
            // still proceed, and a cancelled close skips saving state.
            if (_isWorking && e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }

            PersistanceHelper.SaveState(this);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Host.Current.ExecuteOnlineCommand("InfoTroubleShootingFtpIssues");
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }

        private void TestFtpConnectionForm_Shown(object sender, EventArgs e)
        {
            _isWorking = true;
            UpdateUI();

            try
            {
                loggingControl.Log(Resources.Str_FtpTestForm_StartingFTPConnectionTest);
                loggingControl.Log(string.Empty);
                loggingControl.Log(string.Empty);
                // Pumps pending messages so the text logged so far is painted before the blocking
                // connect call.
                Application.DoEvents();

                loggingControl.Log("-----");
                loggingControl.Log(Resources.Str_FtpTestForm_TryingToEstablishConnection);
                // Declared outside the try so the upload step can use it; if OpenConnection
                // throws, the upload is skipped and the outer catch reports the error.
                FtpEngine ftpEngine;
                try
                {
                    loggingControl.Log(string.Format(Resources.Str_FtpTestForm_FTPServerIs, _publishingServer.ServerName));
                    ftpEngine = new FtpEngine(this);
                    ftpEngine.Proxy = _publishingServer.Proxy;
                    ftpEngine.OpenConnection(_publishingServer.ServerName, _publishingServer.UserName, _publishingServer.Password, _publishingServer.Port, _publishingServer.UsePassive, _publishingServer.AdditionalConfigurationSettings);

                    loggingControl.Log(Resources.Str_FtpTestForm_ConnectionEstablishedSuccessfully);
                }
                finally
                {
                    // Writes the closing separator whether or not the connection succeeded, before
                    // any exception reaches the outer catch.
                    loggingControl.Log("-----");
                    loggingControl.Log(string.Empty);
                    Application.DoEvents();
                }

                loggingControl.Log("-----");
                loggingControl.Log(Resources.Str_FtpTestForm_AboutToSendTestFile);
                try
                {
                    // A new Guid name in the temp folder gives each run its own file, so an old
                    // test file is never reused.
                    FileInfo testFile = new FileInfo(PathHelper.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".zp9test"));
                    try
                    {
                        // The using block closes the file before SendFile reads it; the timestamp
                        // line makes each run's content differ.
                        using (StreamWriter sw = new StreamWriter(testFile.FullName, false, Encoding.UTF8))
                        {
                            sw.WriteLine(Resources.Str_FtpTestForm_NorvoFen8FTPConnectionTestFile);
                            sw.WriteLine(DateTime.Now);
                        }

                        ftpEngine.SendFile(testFile, _publishingServer.ServerFolder);
                    }
                    finally
                    {
                        // Deletes the local copy whether or not the upload succeeded.
                        SafeFileOperations.SafeDeleteFile(testFile.FullName);
                    }
                    // Reached only when SendFile returned without throwing.
                    loggingControl.Log(Resources.Str_FtpTestForm_SuccessfullySentTestFile);
                }
                finally
                {
                    loggingControl.Log("-----");
                    loggingControl.Log(string.Empty);
                    Application.DoEvents();
                }

                loggingControl.LogColored(Resources.Str_FtpTestForm_FTPConnectionTestSucceeded, Color.Green);
                loggingControl.Log(string.Empty);
            }
            catch (Exception err)
            {
                // The full exception goes to the central log, while the user sees a formatted
                // message with a help link.
                LogCentral.Current.LogError("Error during FTP connection test.", err);

                string message = Host.Current.GetFormattedMessagePlusHelpLink(err, true);
                loggingControl.LogError(message);
                loggingControl.Log(string.Empty);
            }
            finally
            {
                loggingControl.Log(string.Empty);
                loggingControl.Log(Resources.Str_FtpTestForm_FinishedFTPConnectionTest);

                // Clearing the flag lets FormClosing accept user closes again; the progress bar
                // leaves marquee mode and shows full to mark the end.
                _isWorking = false;
                progressBar.Enabled = false;
                progressBar.Style = ProgressBarStyle.Blocks;
                progressBar.Value = progressBar.Maximum;
            }
        }

        /// <summary>
        /// Upload callbacks only pump messages so the window stays responsive during the transfer.
        /// </summary>
        void IFtpEventSink.OnUploadProgress(FtpEngine sender, FtpEventSinkUploadProgressArgs args)
        {
            System.Windows.Forms.Application.DoEvents();
        }

        void IFtpEventSink.OnStartUpload(FtpEngine sender, FtpEventSinkStartUploadArgs args)
        {
            System.Windows.Forms.Application.DoEvents();
        }

        void IFtpEventSink.OnEndUpload(FtpEngine sender, FtpEventSinkEndUploadArgs args)
        {
            System.Windows.Forms.Application.DoEvents();
        }

        void IFtpEventSink.OnLog(FtpEngine sender, FtpEventSinkLogArgs args)
        {
            string dirText;
            Color color;
            // Maps the direction to a tag and colour; for example, a received message "X" is shown
            // as "[R] X" in purple, and unknown directions fall back to "[?]" in gray.
            switch (args.Direction)
            {
                case FtpEventSinkLogArgs.DirectionType.Send:
                    dirText = "[S]";
                    color = Color.Teal;
                    break;
                case FtpEventSinkLogArgs.DirectionType.Receive:
                    dirText = "[R]";
                    color = Color.Purple;
                    break;
                case FtpEventSinkLogArgs.DirectionType.Info:
                    dirText = "[I]";
                    color = Color.MediumBlue;
                    break;
                case FtpEventSinkLogArgs.DirectionType.Output:
                    dirText = "[O]";
                    color = Color.DarkGray;
                    break;
                default:
                    dirText = "[?]";
                    color = Color.Gray;
                    break;
            }

            // An InvalidOperationException from the log control is swallowed so a failed write
            // does not propagate back into the FtpEngine call that raised this event.
            try
            {
                loggingControl.LogColored(string.Format("{0} {1}", dirText, args.Message), color);
            }
            catch (InvalidOperationException)
            {
            }

            System.Windows.Forms.Application.DoEvents();
        }

        #endregion Eventhandler

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// The progress bar starts in marquee style until the Shown handler ends, and the log
        /// control is read-only with a minimum log level of Warning.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(TestFtpConnectionForm));
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdHelp = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.loggingControl = new NorvoFen.RuntimeGui.UI.LoggingRichEditControl();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdOK
            // 
            this.CmdOK.AccessibleDescription = null;
            this.CmdOK.AccessibleName = null;
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.BackgroundImage = null;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Font = null;
            this.CmdOK.Name = "CmdOK";
            // 
            // CmdHelp
            // 
            this.CmdHelp.AccessibleDescription = null;
            this.CmdHelp.AccessibleName = null;
            resources.ApplyResources(this.CmdHelp, "CmdHelp");
            this.CmdHelp.BackgroundImage = null;
            this.CmdHelp.Font = null;
            this.CmdHelp.Name = "CmdHelp";
            this.CmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.loggingControl);
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.AccessibleDescription = null;
            this.progressBar.AccessibleName = null;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackgroundImage = null;
            this.progressBar.Font = null;
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // loggingControl
            // 
            this.loggingControl.AccessibleDescription = null;
            this.loggingControl.AccessibleName = null;
            resources.ApplyResources(this.loggingControl, "loggingControl");
            this.loggingControl.BackColor = System.Drawing.SystemColors.Window;
            this.loggingControl.BackgroundImage = null;
            this.loggingControl.ErrorCount = 0;
            this.loggingControl.Font = null;
            this.loggingControl.MinimumLogLevel = NorvoFen.RuntimeBusinessLogic.Code.Sys.LogLevel.Warning;
            this.loggingControl.Name = "loggingControl";
            this.loggingControl.ReadOnly = true;
            this.loggingControl.WarningCount = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AccessibleDescription = null;
            this.linkLabel1.AccessibleName = null;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Font = null;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // supportOptionsControl
            // 
            this.supportOptionsControl.AccessibleDescription = null;
            this.supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.BackgroundImage = null;
            this.supportOptionsControl.Font = null;
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // TestFtpConnectionForm
            // 
            this.AcceptButton = this.CmdOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.CancelButton = this.CmdOK;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestFtpConnectionForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TestFtpConnectionForm_Load);
            this.Shown += new System.EventHandler(this.TestFtpConnectionForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestFtpConnectionForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdHelp;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label1;
        private NorvoFen.RuntimeGui.UI.LoggingRichEditControl loggingControl;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.IContainer components;
        private SupportOptionsUserControl supportOptionsControl;

        #endregion
    }
}
