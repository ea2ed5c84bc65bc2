/*
 * Shows a feedback dialog where the user marks which parts of an imported website came out wrong,
 * can add details and an email address, and sends this to a web service. The constructor measures
 * the details memo and shrinks the dialog so it starts collapsed; the "other" check box then
 * switches between the two stored heights. OK pings the service on the UI thread, copies control
 * values into a ReportImportInformation, and hands the rest of the data gathering and the
 * ReportImport call to a worker run by the progress dialog. Additional infos in the result go to
 * the web notification handler, otherwise a thank-you message appears, and the dialog closes. The
 * email address is restored on load, saved on every close, and must pass validation before OK is
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using NorvoFen.Main.WebNotifications.ResultHandlers;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Project.Import
{
    public class ReportImportForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        /// <summary>
        /// Used by showHideOther while the other box is unchecked; with the designer layout it
        /// comes out 92 pixels below _initialHeight.
        /// </summary>
        private readonly System.Int32 _collapsedHeight;
        private readonly System.Int32 _initialHeight;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit otherDetailsTextEdit;

        /// <summary>
        /// The four check boxes map one to one onto IsTextWrong, IsImagesWrong, IsMenuWrong and
        /// IsOtherWrong in buttonOK_Click; only otherCheckEdit also has a handler, which drives the
        /// memo and the form height.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit textWrongCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit imagesWrongCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit menuWrongCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit otherCheckEdit;
        /// <summary>
        /// Its trimmed text is used in three places: DoUpdateUI validates it to enable OK,
        /// buttonOK_Click sends it as EMail, and FormClosing persists it.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit emailAddressTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;

        #region Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        public ReportImportForm()
        {
            // The control bounds read below are only meaningful after the designer code has
            // created and placed the controls.
            InitializeComponent();
            // In design mode both height fields stay zero and the details box stays visible.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Both controls sit in the same panel, so their bottoms share one origin: 202 -
                // 110 = 92 pixels is the height of the details area that is collapsed away.
                System.Int32 heightChange = otherDetailsTextEdit.Bottom - otherCheckEdit.Bottom;
                // The full height must be captured before anything is hidden or resized, because
                // showHideOther restores exactly this value.
                _initialHeight = Height;
                otherDetailsTextEdit.Visible = false;
                // The details box is anchored top and bottom, so it shrinks with the form here and
                // grows back when the full height is restored.
                Height = Height - heightChange;
                // The form therefore starts collapsed, which matches otherCheckEdit's default
                // unchecked state, so the first toggle goes to _initialHeight.
                _collapsedHeight = Height;
            }
        }

        #region Event Handling

        private void otherCheckEdit_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // showHideOther runs first so the memo is already visible when Focus is called; a
            // hidden control cannot take focus.
            showHideOther();

            if (otherCheckEdit.Checked)
            {
                otherDetailsTextEdit.Focus();
            }
        }

        /// <summary>
        /// Visibility and height always follow the "other" check box together, so the dialog is
        /// never tall with the box hidden or short with it shown.
        /// </summary>
        private void showHideOther()
        {
            otherDetailsTextEdit.Visible = otherCheckEdit.Checked;
            Height = otherCheckEdit.Checked ? _initialHeight : _collapsedHeight;
        }

        /// <summary>
        /// Reached by a click, by the form's AcceptButton, or by Ctrl+Enter in the memo through
        /// PerformClick. The progress dialog, the final message box and Close all run under the
        /// wait cursor.
        /// </summary>
        private void buttonOK_Click(System.Object sender, System.EventArgs e)
        {
            using (new WaitCursor(this))
            {
                MiscHelper.MiscHelper miscHelper = WebServiceManager.Current.MiscHelperWS;
                // The ping runs on the UI thread with an owner form, before the background worker
                // starts.
                ProxyProtect.DoProxyProtect(miscHelper, MainHost.GetIntelligentActiveForm(),
                                            delegate { miscHelper.Ping(new MiscPingInformation()); });

                ReportImportInformation info = new ReportImportInformation
                                                  {
                                                      IsMenuWrong = menuWrongCheckEdit.Checked,
                                                      IsTextWrong = textWrongCheckEdit.Checked,
                                                      IsImagesWrong = imagesWrongCheckEdit.Checked,
                                                      IsOtherWrong = otherCheckEdit.Checked,
                                                      IsOtherWrongDetails = otherDetailsTextEdit.Text.Trim(),
                                                      EMail =
                                                          global::ZetaUploader.ClientLib.StringHelper.IsValidEMailAddress(
                                                              emailAddressTextBox.Text.Trim())
                                                              ? emailAddressTextBox.Text.Trim()
                                                              : null
                                                  };

                // Only the worker assigns this. It is read after the progress block, so it is null
                // when the worker never reached the call.
                ReportImportResult result = null;

                // The worker delegate captures info and result as closure variables, so the fields
                // it sets on info and its assignment to result are what the code after the
                // progress block reads.
                BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
                parameters.Worker =
                    delegate(System.Object o, DoWorkEventArgs args)
                    {
                        // The worker runs on another thread, and culture is per thread, so it is
                        // applied again before any values are read.
                        MainHost.Instance.ApplyCulture();
                        // Filled in this order before the service call: build version, site URL
                        // and CMS type from project settings, then environment details;
                        // ReportImport receives the info only after all are set.
                        info.ApplicationBuildVersionShort =
                            ProducerAssemblyInformation.ApplicationBuildVersionShort;
                        // Project settings may lack these keys; whatever the indexer returns goes
                        // through ConvertHelper.ToString.
                        info.Website =
                            ConvertHelper.ToString(
                                MainHost.Instance.Project.SettingsDynamic["ImportedFromUrl"]);
                        info.CmsType =
                            ConvertHelper.ToString(
                                MainHost.Instance.Project.SettingsDynamic["ImportedFromCmsType"]);
                        info.EnvironmentInfo = getEnvironmentInfo();
                        // A service reference is taken inside the worker instead of reusing the
                        // miscHelper obtained on the UI thread.
                        MiscHelper.MiscHelper miscHelperLocal = WebServiceManager.Current.MiscHelperWS;
                        result = miscHelperLocal.ReportImport(info);
                    };
                parameters.Text = "Senden…";
                // A cancel button is offered during the send; any path that leaves result null
                // falls through to the thank-you message below.
                parameters.CancellationMode = NorvoFen.RuntimeGui.Progress.ProgressCancellationMode.TaskCancelButton;
                // The progress UI gets this dialog as its owner, not the main window used for the
                // ping above.
                parameters.OwnerForm = this;
                // The empty block is intended: creating and disposing the progress object is what
                // runs the worker.
                using (new BackgroundWorkerLongProgressGui(parameters))
                {
                }
                // The thank-you message appears when there are no additional infos, or when the
                // handler returns false. Otherwise the handler's own output replaces it.
                if (!((result?.AdditionalInfos != null) && (result.AdditionalInfos.Length > 0)) ||
                    !WebNotificationsResultHandler.HandleResult(
                        WebNotificationsBuilder.GetDefaultValues(MainHost.Instance.Project).ToArray(),
                        result.AdditionalInfos))
                {
                    // Trace with result null: result?.AdditionalInfos is null, the first test is
                    // true, HandleResult is skipped by short-circuit evaluation, and this message
                    // shows. With two additional infos and HandleResult returning true, nothing
                    // shows here.
                    MainHost.Instance.MessageBoxShow(this,
                                                     NorvoFen.Main.Properties.Resources.SR_ThankYouForYourFeedback,
                                                     RuntimeBaseConfiguration.ApplicationTitle,
                                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The dialog closes after every send attempt, whichever message was shown.
                Close();
            }
        }

        /// <summary>
        /// Collects license, runtime, culture and OS details. It is called inside the worker, so
        /// the culture values are the ones ApplyCulture set.
        /// </summary>
        private static SafeApplicationEnvironmentInformation getEnvironmentInfo()
        {
            // Environment.Version gives the runtime version and OSVersion.VersionString the
            // platform name with its version; the LCID fields hold integer culture identifiers,
            // not culture names.
            SafeApplicationEnvironmentInformation result =
                new SafeApplicationEnvironmentInformation
                    {
                        LicenseKey = NorvoFen.LicensingV16.LicenseManager.Instance.CurrentKey,
                        NetVersion = System.Environment.Version.ToString(),
                        UsedUILanguage3 = MainHost.Instance.UsedUILanguage2,
                        VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                        VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                        CurrentCultureLCID = System.Globalization.CultureInfo.CurrentCulture.LCID,
                        CurrentUICultureLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID,
                        OS = System.Environment.OSVersion.VersionString,
                        Is64BitOperatingSystem = System.Environment.Is64BitOperatingSystem,
                        Is64BitProcess = System.Environment.Is64BitProcess
                    };

            return result;
        }

        #endregion

        /// <summary>
        /// Sending is only possible with a valid trimmed address. An empty box disables the OK
        /// button.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The base update and the button check run only when the controller accepts this
            // information; otherwise the button keeps whatever state it last had.
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                buttonOK.Enabled = EltaTor.Tools.Text.StringHelper.IsValidEMailAddress(emailAddressTextBox.Text.Trim());
            }
        }

        #region Event Handling

        private void ReportImportForm_Load(System.Object sender, System.EventArgs e)
        {
            // Centres the dialog on its owner at load, in addition to the designer's CenterParent
            // start position.
            CenterToParent();
            // This key must match the one written in FormClosing. A missing or non-string value
            // yields null.
            emailAddressTextBox.Text = PersistanceHelper.RestoreValue("ReportIssueForm.emailAddressTextBox.Text") as
                                       System.String;
            // Runs once so the OK button reflects the restored address before the user types.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Fires on each change to the address, so the OK button state follows the current text.
        /// </summary>
        private void emailAddressTextBox_EditValueChanged(System.Object sender, System.EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void ReportImportForm_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            // The address is saved on every close, including cancel, so it is prefilled the next
            // time the dialog opens.
            PersistanceHelper.SaveValue("ReportIssueForm.emailAddressTextBox.Text", emailAddressTextBox.Text.Trim());
        }

        private void otherDetailsTextEdit_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // The button state is refreshed on every key press in the memo.
            PerformUpdateUI(null);
            if (e.KeyCode == Keys.Return)
            {
                // Plain Enter adds a line in the memo. Only Ctrl+Enter submits, and only while OK
                // is enabled.
                if (e.Control && buttonOK.Enabled)
                {
                    // PerformClick runs buttonOK_Click as a real click would, so the report is
                    // sent and the dialog closes.
                    buttonOK.PerformClick();
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            // Child components are disposed only when disposing is true; base.Dispose runs on both
            // paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.emailAddressTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.otherCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.textWrongCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.imagesWrongCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.menuWrongCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.otherDetailsTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textWrongCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesWrongCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuWrongCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherDetailsTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 269);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(299, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(185, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(86, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "BERICHTEN";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.emailAddressTextBox);
            this.panelControl1.Controls.Add(this.otherCheckEdit);
            this.panelControl1.Controls.Add(this.textWrongCheckEdit);
            this.panelControl1.Controls.Add(this.imagesWrongCheckEdit);
            this.panelControl1.Controls.Add(this.menuWrongCheckEdit);
            this.panelControl1.Controls.Add(this.otherDetailsTextEdit);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(299, 268);
            this.panelControl1.TabIndex = 0;
            // 
            // emailAddressTextBox
            // 
            this.emailAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emailAddressTextBox.CueText = "Ihre E-Mail";
            this.emailAddressTextBox.Location = new System.Drawing.Point(16, 220);
            this.emailAddressTextBox.Name = "emailAddressTextBox";
            this.emailAddressTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailAddressTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(79)), ((System.Byte)(79)), ((System.Byte)(79)));
            this.emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
            this.emailAddressTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.emailAddressTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(185)), ((System.Byte)(185)), ((System.Byte)(185)));
            this.emailAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.emailAddressTextBox.Properties.AutoHeight = false;
            this.emailAddressTextBox.Properties.NullValuePrompt = null;
            this.emailAddressTextBox.Size = new System.Drawing.Size(267, 30);
            this.emailAddressTextBox.TabIndex = 5;
            this.emailAddressTextBox.EditValueChanged += new System.EventHandler(this.emailAddressTextBox_EditValueChanged);
            // 
            // otherCheckEdit
            // 
            this.otherCheckEdit.Location = new System.Drawing.Point(16, 91);
            this.otherCheckEdit.Name = "otherCheckEdit";
            this.otherCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.otherCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.otherCheckEdit.Properties.AutoWidth = true;
            this.otherCheckEdit.Properties.Caption = "Anderes";
            this.otherCheckEdit.Size = new System.Drawing.Size(73, 19);
            this.otherCheckEdit.TabIndex = 3;
            this.otherCheckEdit.CheckedChanged += new System.EventHandler(this.otherCheckEdit_CheckedChanged);
            // 
            // textWrongCheckEdit
            // 
            this.textWrongCheckEdit.Location = new System.Drawing.Point(16, 66);
            this.textWrongCheckEdit.Name = "textWrongCheckEdit";
            this.textWrongCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textWrongCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.textWrongCheckEdit.Properties.AutoWidth = true;
            this.textWrongCheckEdit.Properties.Caption = "Text falsch oder fehlt";
            this.textWrongCheckEdit.Size = new System.Drawing.Size(149, 19);
            this.textWrongCheckEdit.TabIndex = 2;
            // 
            // imagesWrongCheckEdit
            // 
            this.imagesWrongCheckEdit.Location = new System.Drawing.Point(16, 41);
            this.imagesWrongCheckEdit.Name = "imagesWrongCheckEdit";
            this.imagesWrongCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesWrongCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.imagesWrongCheckEdit.Properties.AutoWidth = true;
            this.imagesWrongCheckEdit.Properties.Caption = "Bilder falsch oder fehlen";
            this.imagesWrongCheckEdit.Size = new System.Drawing.Size(168, 19);
            this.imagesWrongCheckEdit.TabIndex = 1;
            // 
            // menuWrongCheckEdit
            // 
            this.menuWrongCheckEdit.Location = new System.Drawing.Point(16, 16);
            this.menuWrongCheckEdit.Name = "menuWrongCheckEdit";
            this.menuWrongCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.menuWrongCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.menuWrongCheckEdit.Properties.AutoWidth = true;
            this.menuWrongCheckEdit.Properties.Caption = "Menü falsch oder fehlt";
            this.menuWrongCheckEdit.Size = new System.Drawing.Size(160, 19);
            this.menuWrongCheckEdit.TabIndex = 0;
            // 
            // otherDetailsTextEdit
            // 
            this.otherDetailsTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otherDetailsTextEdit.CueText = "Details, die uns helfen, die Website besser zu importieren";
            this.otherDetailsTextEdit.Location = new System.Drawing.Point(16, 121);
            this.otherDetailsTextEdit.Name = "otherDetailsTextEdit";
            this.otherDetailsTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.otherDetailsTextEdit.Properties.Appearance.Options.UseFont = true;
            this.otherDetailsTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(185)), ((System.Byte)(185)), ((System.Byte)(185)));
            this.otherDetailsTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.otherDetailsTextEdit.Properties.NullValuePrompt = null;
            this.otherDetailsTextEdit.Size = new System.Drawing.Size(267, 81);
            this.otherDetailsTextEdit.TabIndex = 4;
            this.otherDetailsTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.otherDetailsTextEdit_KeyDown);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(299, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ReportImportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(59)), ((System.Byte)(67)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(299, 313);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Was haben wir übersehen?";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportImportForm_FormClosing);
            this.Load += new System.EventHandler(this.ReportImportForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textWrongCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesWrongCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuWrongCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherDetailsTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
