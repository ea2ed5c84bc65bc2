/*
 * Modal sign-in dialog for one web project. The constructor puts the project title into the
 * caption. Load restores earlier user names and the last one used from the project's dynamic
 * settings. Each edit re-runs the UI update, which enables OK only when the user name is not
 * blank. OK passes the trimmed user name and UserState to CheckPassword subscribers: on success
 * the name is saved and the dialog closes with OK; on failure a warning appears and the dialog
 * stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using EltaTor.Common;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Project.Accounting
{
    public class WebProjectLoginForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Source of the caption title and of the dynamic settings where user-name history and the
        /// last name are stored.
        /// </summary>
        private readonly WebProject _project;

        #region Controls

        private MyTextEdit passwordTextBox;
        private MyLabelControl label2;
        private MyLabelControl label1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private HistoryComboBox userNameTextBox;
        private System.ComponentModel.IContainer components;
        private MyPanelControl panelControl1;
        private FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;

        #endregion

        #region Constructor

        public WebProjectLoginForm(WebProject project)
        {
            components = null;

            InitializeComponent();

            // Runs after InitializeComponent, which sets the placeholder caption; a title of
            // "Shop" yields "Shop – Anmeldung".
            Text = Text.Replace("{WebProjectTitle}", project.SettingsGeneral.Title);

            _project = project;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Trimmed, so "  anna " reads as "anna".
        /// </summary>
        public string UserName => userNameTextBox.Text.Trim();

        public string Password => passwordTextBox.Text.Trim();

        /// <summary>
        /// When non-empty, it is trimmed and inserted into the failure message; otherwise the plain
        /// message is shown.
        /// </summary>
        public string AdditionalHint { private get; set; }

        /// <summary>
        /// Passed unchanged to each CheckPassword call.
        /// </summary>
        public object UserState { private get; set; }

        #endregion

        #region Methods

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped in the designer and while the host shuts down.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Only the user name gates OK; an empty password still allows a check.
            buttonOK.Enabled = userNameTextBox.Text.Trim().Length > 0;
        }

        #endregion

        #region Event handling

        /// <summary>
        /// With no subscriber, every OK click is treated as a failed login; with several, the last
        /// subscriber's result decides.
        /// </summary>
        public event CheckPasswordValidHandler CheckPassword;
        
        #endregion

        #region Generated code

        private void WebProjectLoginForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            CenterToParent();

            // Sets the initial OK state before the history is loaded.
            PerformUpdateUI(null);

            userNameTextBox.LoadHistory(_project.SettingsDynamic);
            // Restores the last saved name, keyed by the control's name, and keeps the current
            // text when nothing is stored.
            userNameTextBox.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue(_project.SettingsDynamic,
                                                                                         userNameTextBox.Name,
                                                                                         userNameTextBox.Text));
        }

        private void userNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Reading the event into a local means the null test and the call use the same
            // delegate.
            var handler = CheckPassword;

            if (handler != null && handler(userNameTextBox.Text.Trim(), UserState))
            {
                userNameTextBox.AddHistoryItem();
                userNameTextBox.SaveHistory(_project.SettingsDynamic);

                PersistanceHelper.SaveValue(_project.SettingsDynamic, userNameTextBox.Name, userNameTextBox.Text.Trim());

                // Controls are disabled so nothing can be clicked during the flush; DoEvents lets
                // the disabled state paint first.
                buttonOK.Enabled = buttonCancel.Enabled = passwordTextBox.Enabled = userNameTextBox.Enabled = false;
                Application.DoEvents();

                // Writes the saved history and name to storage before the dialog closes.
                _project.SettingsDynamic.Flush();

                DialogResult = DialogResult.OK;
            }
            else
            {
                string message;
                if (string.IsNullOrEmpty(AdditionalHint))
                    message = Properties.Resources.Str_WebProjectLoginForm_WrongLoginData;
                else
                    message = string.Format(Properties.Resources.Str_WebProjectLoginForm_WrongLoginDataAdditionalHint,
                                            AdditionalHint.Trim());

                MainHost.Instance.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Warning);

                // buttonOK's designer DialogResult is OK, so the form's result is already OK when
                // this handler runs; resetting it to None keeps the dialog open for another
                // attempt.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.passwordTextBox = new MyTextEdit();
            this.label2 = new MyLabelControl();
            this.label1 = new MyLabelControl();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.userNameTextBox = new HistoryComboBox();
            this.panelControl1 = new MyPanelControl();
            this.formBottomPanel1 = new FormBottomPanel();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.passwordTextBox.CueText = null;
            this.passwordTextBox.Location = new Point(115, 53);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, 
                  FontStyle.Regular, GraphicsUnit.Pixel);
            this.passwordTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.passwordTextBox.Properties.Appearance.Options.UseFont = true;
            this.passwordTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.passwordTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.passwordTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.passwordTextBox.Properties.AutoHeight = false;
            this.passwordTextBox.Properties.NullValuePrompt = null;
            this.passwordTextBox.Properties.PasswordChar = '●';
            this.passwordTextBox.Size = new Size(217, 30);
            this.passwordTextBox.TabIndex = 3;
            this.passwordTextBox.TextChanged += new EventHandler(this.passwordTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.IsGrayed = false;
            this.label2.Location = new Point(16, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Kennwort:";
            // 
            // label1
            // 
            this.label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseForeColor = true;
            this.label1.IsGrayed = false;
            this.label1.Location = new Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Benutzername:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(234, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 26);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(135, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 26);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.userNameTextBox.CueText = null;
            this.userNameTextBox.DisplayMember = null;
            this.userNameTextBox.Location = new Point(115, 16);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Properties.AllowFocused = false;
            this.userNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, 
                  FontStyle.Regular, GraphicsUnit.Pixel);
            this.userNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.userNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.userNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.userNameTextBox.Properties.AutoHeight = false;
            this.userNameTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userNameTextBox.Properties.NullValuePrompt = null;
            this.userNameTextBox.Size = new Size(217, 30);
            this.userNameTextBox.TabIndex = 1;
            this.userNameTextBox.SelectedIndexChanged += new EventHandler(this.userNameTextBox_TextChanged);
            this.userNameTextBox.EditValueChanged += new EventHandler(this.userNameTextBox_TextChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.userNameTextBox);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.passwordTextBox);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(16);
            this.panelControl1.Size = new Size(348, 104);
            this.panelControl1.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 105);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(348, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(348, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // WebProjectLoginForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(348, 149);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebProjectLoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "{WebProjectTitle} – Anmeldung";
            this.Load += new EventHandler(this.WebProjectLoginForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
