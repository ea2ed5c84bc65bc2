/*
 * A modal dialog that collects a server website address and password and checks them through
 * ServerBackendNewProjectDownloader when OK is clicked. On load it restores the last address and
 * the encrypted password from persisted settings. It then re-runs the UI update on every edit, so
 * OK stays disabled until both fields hold non-blank text. Clicking OK saves both values, with the
 * password encrypted, then calls the verifier. The verifier's project token, name, force flag and
 * force message are copied into fields that the caller reads through the getters once the dialog
 * closes.
 */
namespace NorvoFen.Main.ServerBackend
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.PageContent.ParagraphColumns;
    using NorvoFen.Main.ServerBackend.ViewModels;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeGui.ExtendedControls;
    using EltaTor.Tools.Text;
    using EltaTor.Tools.Storage;
    using EltaTor.WinForms.Common;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

    public class DownloadNewProjectFromServerForm
        : DevExpressXtraFormBase
    {
        #region Private Fields

        /// <summary>
        /// Only buttonOK_Click assigns these four fields, from the verifier result, so they stay
        /// null or false when the dialog is cancelled before OK runs.
        /// </summary>
        private string _projectToken;
        private string _projectName;
        private bool _force;
        private string _forceMessage;

        #endregion Private Fields

        #region Public Constructors

        public DownloadNewProjectFromServerForm()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The skin's link color is applied at runtime and overrides the designer color;
                // the design-mode guard keeps the skin manager out of the designer.
                changeProtokollLink.ForeColor =
                    ProducerSkinManager.Instance.CurrentSkin
                    .DialogElementAppearanceInfos.LinkColor;
                extendedHtmlLabel1.ApplyFormatting();
            }
        }

        #endregion Public Constructors

        #region Public Methods

        public string GetUrl()
        {
            // Trims the text before EnsureProtocol normalizes it. The button check and the
            // verifier use this normalized form, while the persisted value is the raw trimmed
            // text.
            return ProducerUrlHelper.EnsureProtocol(urlTextBox.Text.Trim());
        }

        public string GetProjectToken()
        {
            return _projectToken;
        }

        public string GetProjectName()
        {
            return _projectName;
        }

        public bool GetForce()
        {
            return _force;
        }

        public string GetForceMessage()
        {
            return _forceMessage;
        }

        /// <summary>
        /// Trimming means a password of only spaces counts as empty and keeps OK disabled.
        /// </summary>
        private string GetPassword()
        {
            return passwordTextBox.Text.Trim();
        }

        #endregion Public Methods

        #region Public Override Methods

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            // Skips all UI updates while the host application is shutting down.
            if (MainHost.Instance.IsExiting)
            {
                return;
            }

            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                this.buttonOK.Enabled =
                    !string.IsNullOrEmpty(GetUrl()) &&
                    !string.IsNullOrEmpty(GetPassword());
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // The current text is passed as the fallback, so the field keeps its designer value
            // when nothing was stored; a null stored value yields null text.
            urlTextBox.Text =
                PersistanceHelper.RestoreValue(
                    "DownloadNewProjectFromServerForm.urlTextBox",
                    urlTextBox.Text.Trim())
                ?.ToString();
            // The fallback is the encrypted current text, so decrypting it round-trips to the same
            // password when no value was stored.
            passwordTextBox.Text =
                StringHelper.DecryptString(
                    PersistanceHelper.RestoreValue(
                        "DownloadNewProjectFromServerForm.passwordTextBox",
                        StringHelper.EncryptString(
                            passwordTextBox.Text.Trim()))
                    ?.ToString(),
                    false);
        }

        #endregion Public Override Methods

        #region Private Methods

        private void DownloadProjectFromServerForm_Load(
            object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            // Lists are filled before the saved values are restored, and the final update runs
            // last so OK's enabled state reflects the restored text.
            CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(WaitCursorOption.Wait))
            {
                // Both values are saved before verification, so they persist even when the check
                // fails or the user cancels it.
                PersistanceHelper.SaveValue(
                    "DownloadNewProjectFromServerForm.urlTextBox",
                    urlTextBox.Text.Trim());
                PersistanceHelper.SaveValue(
                    "DownloadNewProjectFromServerForm.passwordTextBox",
                    StringHelper.EncryptString(passwordTextBox.Text.Trim()));

                var result =
                    ServerBackendNewProjectDownloader
                    .HighLevelVerifyCredentials(
                        this, GetUrl(), GetPassword(), null);
                _projectToken = result.ProjectToken;
                _projectName = result.ProjectName;
                _force = result.Force;
                _forceMessage = result.ForceMessage;

                // Assigning the verifier's DialogResult decides how the modal dialog ends, and a
                // None result keeps it open for another try.
                this.DialogResult = result.DialogResult;

                this.PerformUpdateUI(null);
            }
        }

        private void urlTextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void passwordTextBox_EditValueChanged(
            object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void changeProtokollLink_OpenLink(
            object sender,
            DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Marking the event handled stops the editor's default link opening; the click runs
            // the lost-password online command instead.
            e.Handled = true;
            MainHost.Instance.ExecuteOnlineCommand(
                "DownloadNewProjectLostPassword", null);
        }

        #endregion Private Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents
        /// of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new MyPanelControl();
            extendedHtmlLabel1 = new ExtendedHtmlLabel();
            myLabelControl1 = new MyLabelControl();
            label2 = new MyLabelControl();
            passwordTextBox = new MyTextEdit();
            urlTextBox = new MyTextEdit();
            formBottomPanel1 = new FormBottomPanel();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            formTopHorizontalLine = new FormTopHorizontalLine();
            changeProtokollLink = new MySmallColoredHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(passwordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(passwordTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(urlTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(urlTextBox)).BeginInit();
            formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(changeProtokollLink.Properties)).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(changeProtokollLink);
            panelControl1.Controls.Add(extendedHtmlLabel1);
            panelControl1.Controls.Add(myLabelControl1);
            panelControl1.Controls.Add(label2);
            panelControl1.Controls.Add(passwordTextBox);
            panelControl1.Controls.Add(urlTextBox);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 1);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(16);
            panelControl1.Size = new Size(357, 217);
            panelControl1.TabIndex = 0;
            // 
            // extendedHtmlLabel1
            // 
            extendedHtmlLabel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            extendedHtmlLabel1.AutoScroll = true;
            extendedHtmlLabel1.AutoScrollMinSize = new Size(325, 30);
            extendedHtmlLabel1.BackColor = Color.Transparent;
            extendedHtmlLabel1.BaseStylesheet = null;
            extendedHtmlLabel1.ControlValue = "<small>Laden Sie ein zuvor auf Ihrem Server abgelegtes Projekt" +
    " " +
    "auf diesen PC zum Bearbeiten herunter. " +
    "<a href=\"{online-command-DownloadProjectFromPublicServer}\">Weitere Infos</a></" +
    "small>";
            extendedHtmlLabel1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            extendedHtmlLabel1.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            extendedHtmlLabel1.Location = new Point(16, 19);
            extendedHtmlLabel1.Name = "extendedHtmlLabel1";
            extendedHtmlLabel1.Size = new Size(325, 33);
            extendedHtmlLabel1.TabIndex = 4;
            extendedHtmlLabel1.Text = "<small>Laden Sie ein zuvor auf Ihrem Server abgelegtes Projekt" +
    " " +
    "auf diesen PC zum Bearbeiten herunter. " +
    "<a href=\"{online-command-DownloadProjectFromPublicServer}\">Weitere Infos</a></" +
    "small>";
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Appearance.Options.UseForeColor = true;
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(16, 66);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(106, 19);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Website-Adresse:";
            // 
            // label2
            // 
            label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            label2.Appearance.Options.UseFont = true;
            label2.Appearance.Options.UseForeColor = true;
            label2.IsGrayed = false;
            label2.Location = new Point(16, 128);
            label2.Name = "label2";
            label2.Size = new Size(62, 19);
            label2.TabIndex = 2;
            label2.Text = "&Kennwort:";
            // 
            // passwordTextBox
            // 
            passwordTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            passwordTextBox.CueText = null;
            passwordTextBox.Location = new Point(16, 150);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            passwordTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            passwordTextBox.Properties.Appearance.Options.UseFont = true;
            passwordTextBox.Properties.Appearance.Options.UseForeColor = true;
            passwordTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            passwordTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            passwordTextBox.Properties.AutoHeight = false;
            passwordTextBox.Properties.NullValuePrompt = null;
            passwordTextBox.Properties.PasswordChar = '●';
            passwordTextBox.Size = new Size(325, 30);
            passwordTextBox.TabIndex = 3;
            passwordTextBox.EditValueChanged += passwordTextBox_EditValueChanged;
            // 
            // urlTextBox
            // 
            urlTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            urlTextBox.CueText = "www.meine-domain.de";
            urlTextBox.Location = new Point(16, 88);
            urlTextBox.Name = "urlTextBox";
            urlTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            urlTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            urlTextBox.Properties.Appearance.Options.UseFont = true;
            urlTextBox.Properties.Appearance.Options.UseForeColor = true;
            urlTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            urlTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            urlTextBox.Properties.AutoHeight = false;
            urlTextBox.Properties.NullValuePrompt = null;
            urlTextBox.Size = new Size(325, 30);
            urlTextBox.TabIndex = 1;
            urlTextBox.EditValueChanged += urlTextBox_EditValueChanged;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 218);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(357, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(243, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(144, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(357, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // changeProtokollLink
            // 
            changeProtokollLink.AllowAutoWidth = true;
            changeProtokollLink.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            changeProtokollLink.CausesValidation = false;
            changeProtokollLink.EditValue = "Kennwort vergessen?";
            changeProtokollLink.HoverColor = Color.Empty;
            changeProtokollLink.Location = new Point(224, 182);
            changeProtokollLink.Name = "changeProtokollLink";
            changeProtokollLink.Properties.AllowFocused = false;
            changeProtokollLink.Properties.Appearance.BackColor = Color.Transparent;
            changeProtokollLink.Properties.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Underline, GraphicsUnit.Pixel);
            changeProtokollLink.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
            changeProtokollLink.Properties.Appearance.Options.UseBackColor = true;
            changeProtokollLink.Properties.Appearance.Options.UseFont = true;
            changeProtokollLink.Properties.Appearance.Options.UseForeColor = true;
            changeProtokollLink.Properties.Appearance.Options.UseTextOptions = true;
            changeProtokollLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            changeProtokollLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            changeProtokollLink.Properties.ReadOnly = true;
            changeProtokollLink.Size = new Size(117, 18);
            changeProtokollLink.TabIndex = 5;
            changeProtokollLink.TabStop = false;
            changeProtokollLink.OpenLink += changeProtokollLink_OpenLink;
            // 
            // DownloadNewProjectFromServerForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            Appearance.ForeColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(357, 262);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DownloadNewProjectFromServerForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "[BETA] Projekt von Server laden";
            Load += DownloadProjectFromServerForm_Load;
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(passwordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(passwordTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(urlTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(urlTextBox)).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(changeProtokollLink.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Designer-created controls. GetUrl and GetPassword read urlTextBox and passwordTextBox,
        /// and DoUpdateUI toggles buttonOK.
        /// </summary>
        private MyPanelControl panelControl1;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyTextEdit urlTextBox;
        private MyLabelControl myLabelControl1;
        private MyLabelControl label2;
        private MyTextEdit passwordTextBox;
        private ExtendedHtmlLabel extendedHtmlLabel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MySmallColoredHyperLinkEdit changeProtokollLink;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
    }
}
