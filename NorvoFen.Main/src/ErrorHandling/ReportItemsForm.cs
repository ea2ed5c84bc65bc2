/*
 * Collects an e-mail address and remarks, then uploads a caller-built diagnostic package with live
 * progress and a cancel option. The OK button stays disabled until the trimmed address passes
 * validation, and the address is restored on load and saved on every close. On OK, the upload
 * service is pinged first. A worker then asks the caller's factory for the upload information and
 * merges the user's text into its remarks. It fills in the transfer settings and sends the file,
 * reporting percent, speed and remaining time. A thank-you message follows only when the transfer
 * returned normally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ProjectSending;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.ZetaUploaderPinger;
using NorvoFen.RuntimeGui.Progress;
using ZetaUploader.ClientLib;
using ZetaUploader.ClientLib.Implementations;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using System.Diagnostics.CodeAnalysis;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using EltaTor.Tools.Text;

namespace NorvoFen.Main.ErrorHandling {
    public class ReportItemsForm : DevExpressXtraFormBase {
        /// <summary>
        /// The factory runs on the worker thread and receives the progress worker, so it can report
        /// progress while it builds the package. The ClientFilePath it returns is measured to size
        /// the progress text.
        /// </summary>
        private readonly Func<BackgroundWorkerLongProgress, ExtendedZetaUploaderInformation> _uploadInfo;
        /// <summary>
        /// The three alternative texts replace the designer defaults only when they are non-empty;
        /// null keeps the defaults.
        /// </summary>
        private readonly string _alternativeCaption;
        private readonly string _alternativeMemoWatermark;
        private readonly string _alternativeEndMessage;

        public ReportItemsForm(Func<BackgroundWorkerLongProgress, ExtendedZetaUploaderInformation> uploadInfo,
            string alternativeCaption = null,
            string alternativeMemoWatermark = null,
            string alternativeEndMessage = null) {
            InitializeComponent();
            _uploadInfo = uploadInfo;
            _alternativeCaption = alternativeCaption;
            _alternativeMemoWatermark = alternativeMemoWatermark;
            _alternativeEndMessage = alternativeEndMessage;
        }

        public override void DoUpdateUI(UpdateUIInformation information) {
            if (UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);
                // Sending is allowed only with a valid address, so the sender fields set later in
                // the worker are normally filled.
                buttonOK.Enabled = emailAddressTextBox.Text.Trim().IsValidEMailAddress();
            }
        }

        private void ReportItemsForm_Load(object sender, EventArgs e) {
            CenterToParent();
            if (!string.IsNullOrEmpty(_alternativeCaption)) Text = _alternativeCaption;
            if (!string.IsNullOrEmpty(_alternativeMemoWatermark)) additionalRemarksTextBox.CueText = _alternativeMemoWatermark;
            // A missing or non-string stored value gives null, which leaves the box empty.
            emailAddressTextBox.Text = PersistanceHelper.RestoreValue("ReportIssueForm.emailAddressTextBox.Text") as string;

            PerformUpdateUI();
        }

        private void ReportItemsForm_FormClosing(object sender, FormClosingEventArgs e) {
            // This runs on every close, including cancel and after sending, so the last typed
            // address is offered next time.
            PersistanceHelper.SaveValue("ReportIssueForm.emailAddressTextBox.Text", emailAddressTextBox.Text.Trim());
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            try {
                using (new WaitCursor(this)) {
                    Pinger ws = WebServiceManager.Current.ZetaUploaderPingWS;
                    // The ping runs before any work starts. If it throws, control jumps to the
                    // catch below, and neither the upload nor Close runs.
                    ws.DoProxyProtect(MainHost.GetIntelligentActiveForm(), () => ws.Ping(new PingInformation()));
                    string emailAddress = emailAddressTextBox.Text.Trim();
                    string additionalRemarks = additionalRemarksTextBox.Text.Trim();

                    // This is set only inside the worker, after TransferFile returns, and it is
                    // read once the progress window is done.
                    bool success = false;
                    System.ComponentModel.DoWorkEventHandler worker = (sender1, workArgs) => {
                        BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender1;
                        // The flag is set only after the factory returns. The finally block then
                        // restarts profiling even when the upload fails or is cancelled, but not
                        // when the factory itself threw.
                        bool tempMustStartProfilingAfterUpload = false;
                        try {
                            ExtendedZetaUploaderInformation info = _uploadInfo(bw);
                            tempMustStartProfilingAfterUpload = info.MustStartProfilingAfterUpload;

                            if (emailAddress.Length > 0 || additionalRemarks.Length > 0) {
                                if (info.Information.AdditionalRemarks != null && info.Information.AdditionalRemarks.Trim().Length > 0) {
                                    info.Information.AdditionalRemarks = info.Information.AdditionalRemarks.Trim() + Environment.NewLine + Environment.NewLine;
                                }
                                if (emailAddress.Length > 0) {
                                    info.Information.AdditionalRemarks += string.Format(Properties.Resources.Str_UIHelper_EmailAddressMailto, emailAddress);
                                }
                                if (info.Information.AdditionalRemarks != null && info.Information.AdditionalRemarks.Trim().Length > 0) {
                                    info.Information.AdditionalRemarks = info.Information.AdditionalRemarks.Trim() + Environment.NewLine + Environment.NewLine;
                                }
                                if (additionalRemarks.Length > 0) {
                                    info.Information.AdditionalRemarks += string.Format(Properties.Resources.Str_UIHelper_AdditionalRemarks, additionalRemarks.TrimEnd('.'));
                                }
                            }

                            info.Information.Password = WebServiceManager.ZulPassword;
                            info.Information.IsPasswordProtected = true;
                            info.Information.ReceiverLanguageCode = "de";
                            // The address becomes the sender and reply-to only when it is valid;
                            // otherwise the service's defaults stay in place.
                            if (emailAddress.Trim().Length > 0 && emailAddress.Trim().IsValidEMailAddress()) {
                                info.Information.AlternativeEMailSenderFromAddress = emailAddress.Trim();
                                info.Information.AlternativeEMailSenderReplyToAddress = emailAddress.Trim();
                            }

                            // Whole megabytes use integer division with a floor of 1. For example,
                            // 2,500,000 bytes gives 2 MB, and 300 KB gives 0, which is raised to
                            // 1.
                            long sizeMB = Math.Max(1, ZlpIOHelper.GetFileLength(info.Information.ClientFilePath) / 1024 / 1024);
                            bw.ReportProgress(0, string.Format("Sende {0} MB…", sizeMB));

                            info.Information.Proxy = WebServiceManager.Current.WebProxy;
                            info.Information.ServerWebServiceUri = WebServiceManager.ZulServiceUrl;
                            info.Information.UserUniqueID = "YOUR-RECEIVER-ID";
                            info.Information.PasswordMode = PasswordMode.HardcodedFixedPassword;
                            DateTime start = DateTime.Now;
                            var zul = new ZetaUploaderSoapClient();
                            // The cancel button is enabled only now, once preparation is finished
                            // and the transfer is about to start.
                            bw.EnableCancelButton();
                            zul.TransferFileProgressChanged += (_, args) => {
                                // Cancellation is checked on every progress event. It throws from
                                // inside the transfer's callback, which stops the send and skips
                                // setting success.
                                bw.CheckThrowCancel();
                                // The statistics use the elapsed time since start and the rounded
                                // size converted back to bytes. When they come back empty, the
                                // text shows only the percent and the size.
                                SendingProgressStatistics bogus = SendingProgressStatisticsHelper.CalculateProgressStatistics(start, args.ProgressPercentage, sizeMB * 1024 * 1024);
                                bw.ReportProgress(0, SendingProgressStatisticsHelper.IsEmpty(bogus) ?
                                    string.Format("{0}% — Sende {1} MB…", args.ProgressPercentage, sizeMB) :
                                    string.Format("{0}% — Sende {1} MB ({2:0.00} MB/s, {3} verbleibend)…", args.ProgressPercentage, sizeMB, bogus.MBPerSecond, SendingProgressStatisticsHelper.RemainingFormatted(bogus)));
                            };
                            zul.TransferFile(info.Information);
                            success = true;
                        } finally {
                            if (tempMustStartProfilingAfterUpload) App.ProfilingManager.Start();
                        }
                    };

                    var parameters = new BackgroundWorkerLongProgressGuiParameters {
                        Worker = worker,
                        ProgressChanged = (sender1, e1) => {
                            string progressString = e1.UserState as string;
                            if (!string.IsNullOrEmpty(progressString)) {
                                BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender1;
                                bw.SetProgressText(progressString);
                            }
                        },
                        Text = "Bereite Senden vor…",
                        CancellationMode = ProgressCancellationMode.CatchCancelNotificationsAndAbortOnFalse,
                        OwnerForm = this
                    };
                    // The body is empty, and success is read right after this statement, so the
                    // worker's run completes within the progress window's lifetime.
                    using (new BackgroundWorkerLongProgressGui(parameters)) { }

                    // When the worker failed or was cancelled, no message appears, but the dialog
                    // still closes below.
                    if (success) {
                        MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                            Owner = this,
                            Text = string.IsNullOrEmpty(_alternativeEndMessage)
                                ? $"Der Fehler wurden erfolgreich gemeldet. Vielen Dank!<br><br>Tipp: <href={RuntimeAppBaseHost.GetOnlineCommandUrl("CommunityForumAfterSend")}>Im Community-Forum finden Sie schnelle Hilfe</href>."
                                : _alternativeEndMessage,
                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                            AllowHtmlText = MyMessageBoxInformation.AllowHtml.Yes,
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Asterisk
                        });
                    }

                    // Close raises FormClosing, which saves the address.
                    Close();
                }
            } catch (Exception exception) {
                // Any exception from the ping or the progress window is shown as a message, and
                // the dialog stays open so the user can retry.
                ExplicitelyHandleCatchedException(exception);
            }
        }

        private void ExplicitelyHandleCatchedException(Exception exception) {
            MainHost.Instance.MessageBoxShow(this, exception.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void emailAddressTextBox_EditValueChanged(object sender, EventArgs e) {
            PerformUpdateUI();
        }

        /// <summary>
        /// Every key refreshes the OK state. Ctrl+Enter sends when OK is enabled, while a plain
        /// Enter is left to the memo for new lines.
        /// </summary>
        private void additionalRemarksTextBox_KeyDown(object sender, KeyEventArgs e) {
            PerformUpdateUI();
            if (e.KeyCode == Keys.Return) {
                if (e.Control) {
                    if (buttonOK.Enabled) {
                        buttonOK.PerformClick();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing) {
            // Designer components are disposed only on an explicit dispose, not when the object is
            // finalized.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the designer, replaced from the Designer with constructor
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MyMemoEdit additionalRemarksTextBox;
        private MyTextEdit emailAddressTextBox;
        private MyPanelControl panelControl1;
        private FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        /// <summary>
        /// Holds the designer-created components that Dispose releases. It stays null when no
        /// component is added to it.
        /// </summary>
        private IContainer components = null;

        [SuppressMessage("ReSharper", "InconsistentNaming")]
        private void InitializeComponent() {
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.additionalRemarksTextBox = new MyMemoEdit();
            this.emailAddressTextBox = new MyTextEdit();
            this.panelControl1 = new MyPanelControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.additionalRemarksTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(91, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "SENDEN";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(190, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // additionalRemarksTextBox
            // 
            this.additionalRemarksTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.additionalRemarksTextBox.CueText = "Was haben Sie gemacht, bevor der Fehler auftrat?";
            this.additionalRemarksTextBox.Location = new System.Drawing.Point(16, 53);
            this.additionalRemarksTextBox.Name = "additionalRemarksTextBox";
            this.additionalRemarksTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.additionalRemarksTextBox.Properties.Appearance.Options.UseFont = true;
            this.additionalRemarksTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.additionalRemarksTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.additionalRemarksTextBox.Properties.NullValuePrompt = null;
            this.additionalRemarksTextBox.Size = new System.Drawing.Size(272, 94);
            this.additionalRemarksTextBox.TabIndex = 1;
            this.additionalRemarksTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.additionalRemarksTextBox_KeyDown);
            // 
            // emailAddressTextBox
            // 
            this.emailAddressTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.emailAddressTextBox.CueText = "Ihre E-Mail";
            this.emailAddressTextBox.Location = new System.Drawing.Point(16, 16);
            this.emailAddressTextBox.Name = "emailAddressTextBox";
            this.emailAddressTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailAddressTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
            this.emailAddressTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.emailAddressTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.emailAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.emailAddressTextBox.Properties.AutoHeight = false;
            this.emailAddressTextBox.Properties.NullValuePrompt = null;
            this.emailAddressTextBox.Size = new System.Drawing.Size(272, 30);
            this.emailAddressTextBox.TabIndex = 0;
            this.emailAddressTextBox.EditValueChanged += new System.EventHandler(this.emailAddressTextBox_EditValueChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.additionalRemarksTextBox);
            this.panelControl1.Controls.Add(this.emailAddressTextBox);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(304, 163);
            this.panelControl1.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 164);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(304, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(304, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ReportItemsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(304, 208);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(310, 210);
            this.Name = "ReportItemsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fehler berichten";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportItemsForm_FormClosing);
            this.Load += new System.EventHandler(this.ReportItemsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.additionalRemarksTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
