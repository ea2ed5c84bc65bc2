/*
 * Shows a modal login dialog for a web project. The constructor puts the project title into the
 * caption and header. Load restores the user-name history from the project's dynamic user
 * settings. Each edit reruns UI updating, so OK stays enabled only while the user name is
 * non-blank. Clicking OK calls the CheckPassword handlers with the trimmed user name and
 * UserState. On success it saves the name history and closes with OK; otherwise it warns and keeps
 * the dialog open. At least one handler must be attached before OK is clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Project.Accounting
{
    public class WebProjectLoginForm : SolsaRel.General.Base.DevExpressXtraFormBase
	{
        /// <summary>
        /// Backs the CheckPassword event; with several handlers attached, buttonOK_Click acts on
        /// the return value of the last one invoked.
        /// </summary>
        CheckPasswordValidHandler _checkPassword;
        private readonly WebProject _webProject;
        private string _additionalHint;
        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit passwordTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.General.HistoryComboBox userNameTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelForHeader;
        private System.Windows.Forms.Panel panel2;
        private NorvoFen.RuntimeGui.MiscControls.LinearGradientPanel gradientPanel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelControl titleLabel;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

		public WebProjectLoginForm(WebProject webProject)
		{
			InitializeComponent();
            // Must follow InitializeComponent, which loads the localized texts that hold the
            // "{WebProjectTitle}" placeholder; text without the placeholder stays unchanged.
            Text = Text.Replace("{WebProjectTitle}", webProject.SettingsGeneral.Title);
            titleLabel.Text = titleLabel.Text.Replace("{WebProjectTitle}", webProject.SettingsGeneral.Title);
            this._webProject = webProject;
		}

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips updating in the designer and while the application shuts down.
            if (this.DesignMode || AppHost.MainHost.Current.IsExiting)
            {
                return;
            }

            if (!this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);
            // A whitespace-only name such as "  " trims to length 0 and keeps OK disabled.
            this.buttonOK.Enabled = userNameTextBox.Text.Trim().Length > 0;
        }

        /// <summary>
        /// The getter returns the trimmed text, but the setter stores the value as given.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.userNameTextBox.Text.Trim();
            }
            set
            {
                this.userNameTextBox.Text = value;
            }
        }

        public string Password
        {
            get
            {
                // Leading and trailing spaces of the typed password are dropped.
                return this.passwordTextBox.Text.Trim();
            }
            set
            {
                this.passwordTextBox.Text = value;
            }
        }

        /// <summary>
        /// Read only when building the wrong-login message.
        /// </summary>
        public string AdditionalHint
        {
            get
            {
                return _additionalHint;
            }
            set
            {
                _additionalHint = value;
            }
        }
        public event CheckPasswordValidHandler CheckPassword
        {
            add
            {
                this._checkPassword += value;
            }
            remove
            {
                this._checkPassword -= value;
            }
        }

        /// <summary>
        /// Passed unchanged as the second argument to the CheckPassword handlers.
        /// </summary>
        public object UserState { get; set; }

        private void WebProjectLoginForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            this.CenterToParent();
            // Sets the initial OK state before the history is loaded into the combo box.
            this.PerformUpdateUI();

            this.userNameTextBox.LoadHistory(_webProject.SettingsDynamicUser);
            PersistanceHelper.RestoreState(_webProject.SettingsDynamicUser, this.userNameTextBox);
        }

        private void userNameTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            CheckPasswordValidHandler p = this._checkPassword;
            if (p(userNameTextBox.Text.Trim(), this.UserState))
            {
                // The name is added to the history before it is saved, so the accepted name is
                // persisted.
                userNameTextBox.AddHistoryItem();
                userNameTextBox.SaveHistory(_webProject.SettingsDynamicUser);
                PersistanceHelper.SaveState(_webProject.SettingsDynamicUser, this.userNameTextBox);

                // Disables input and pumps pending messages so the disabled state is painted
                // before the dialog closes.
                this.userNameTextBox.Enabled = this.passwordTextBox.Enabled = this.buttonOK.Enabled = this.buttonCancel.Enabled = false;
                Application.DoEvents();

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                string wrongLoginDataText;
                // A whitespace-only hint counts as non-empty, so it takes the format branch and is
                // inserted as an empty string after trimming.
                if (string.IsNullOrEmpty(this._additionalHint))
                {
                    wrongLoginDataText = Properties.Resources.Str_WebProjectLoginForm_WrongLoginData;
                }
                else
                {
                    wrongLoginDataText = string.Format(Properties.Resources.Str_WebProjectLoginForm_WrongLoginDataAdditionalHint,
                            this._additionalHint.Trim());
                }
                AppHost.MainHost.Current.MessageBoxShow(this, wrongLoginDataText,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                // buttonOK has DialogResult.OK set in InitializeComponent, so without this reset
                // the form would still close after a failed check.
                this.DialogResult = DialogResult.None;
            }
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Because AcceptButton is buttonOK, Enter runs buttonOK_Click; CancelButton makes Escape
        /// close the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebProjectLoginForm));
            this.passwordTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.userNameTextBox = new SolsaRel.General.HistoryComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelForHeader = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gradientPanel = new NorvoFen.RuntimeGui.MiscControls.LinearGradientPanel();
            this.titleLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelForHeader.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gradientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Bold = false;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Properties.AccessibleDescription = resources.GetString("passwordTextBox.Properties.AccessibleDescription");
            this.passwordTextBox.Properties.AccessibleName = resources.GetString("passwordTextBox.Properties.AccessibleName");
            this.passwordTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("passwordTextBox.Properties.Appearance.Font")));
            this.passwordTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("passwordTextBox.Properties.Appearance.GradientMode")));
            this.passwordTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("passwordTextBox.Properties.Appearance.Image")));
            this.passwordTextBox.Properties.Appearance.Options.UseFont = true;
            this.passwordTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("passwordTextBox.Properties.AutoHeight")));
            this.passwordTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("passwordTextBox.Properties.Mask.AutoComplete")));
            this.passwordTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("passwordTextBox.Properties.Mask.BeepOnError")));
            this.passwordTextBox.Properties.Mask.EditMask = resources.GetString("passwordTextBox.Properties.Mask.EditMask");
            this.passwordTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("passwordTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.passwordTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("passwordTextBox.Properties.Mask.MaskType")));
            this.passwordTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("passwordTextBox.Properties.Mask.PlaceHolder")));
            this.passwordTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("passwordTextBox.Properties.Mask.SaveLiteral")));
            this.passwordTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("passwordTextBox.Properties.Mask.ShowPlaceHolders")));
            this.passwordTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("passwordTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.passwordTextBox.Properties.NullValuePrompt = resources.GetString("passwordTextBox.Properties.NullValuePrompt");
            this.passwordTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("passwordTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.passwordTextBox.Properties.PasswordChar = '●';
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
            this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
            this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
            this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
            this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
            this.label1.Name = "label1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Properties.AccessibleDescription = resources.GetString("userNameTextBox.Properties.AccessibleDescription");
            this.userNameTextBox.Properties.AccessibleName = resources.GetString("userNameTextBox.Properties.AccessibleName");
            this.userNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userNameTextBox.Properties.Appearance.Font")));
            this.userNameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("userNameTextBox.Properties.Appearance.GradientMode")));
            this.userNameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("userNameTextBox.Properties.Appearance.Image")));
            this.userNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.userNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("userNameTextBox.Properties.AutoHeight")));
            this.userNameTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("userNameTextBox.Properties.Buttons"))))});
            this.userNameTextBox.Properties.NullValuePrompt = resources.GetString("userNameTextBox.Properties.NullValuePrompt");
            this.userNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("userNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.userNameTextBox.SelectedIndexChanged += new System.EventHandler(this.userNameTextBox_TextChanged);
            this.userNameTextBox.EditValueChanged += new System.EventHandler(this.userNameTextBox_TextChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.panelForHeader);
            this.panel1.Name = "panel1";
            // 
            // panelForHeader
            // 
            resources.ApplyResources(this.panelForHeader, "panelForHeader");
            this.panelForHeader.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelForHeader.Controls.Add(this.panel2);
            this.panelForHeader.Name = "panelForHeader";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add(this.gradientPanel);
            this.panel2.Name = "panel2";
            // 
            // gradientPanel
            // 
            resources.ApplyResources(this.gradientPanel, "gradientPanel");
            this.gradientPanel.BackColor = System.Drawing.SystemColors.Window;
            this.gradientPanel.Controls.Add(this.titleLabel);
            this.gradientPanel.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.gradientPanel.GradientEnd = System.Drawing.Color.CornflowerBlue;
            this.gradientPanel.GradientStart = System.Drawing.Color.White;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("titleLabel.Appearance.BackColor")));
            this.titleLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.DisabledImage")));
            this.titleLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleLabel.Appearance.Font")));
            this.titleLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("titleLabel.Appearance.GradientMode")));
            this.titleLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.HoverImage")));
            this.titleLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.Image")));
            this.titleLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.Appearance.PressedImage")));
            this.titleLabel.Name = "titleLabel";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.userNameTextBox);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.passwordTextBox);
            this.panelControl1.Name = "panelControl1";
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // WebProjectLoginForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WebProjectLoginForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WebProjectLoginForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WebProjectLoginForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebProjectLoginForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.WebProjectLoginForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelForHeader.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gradientPanel.ResumeLayout(false);
            this.gradientPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
		#endregion
    }
}
