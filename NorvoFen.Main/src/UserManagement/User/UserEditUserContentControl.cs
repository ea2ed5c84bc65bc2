/*
 * Copies a user's login name, password and domain between the owning form's User object and three
 * text fields, and decides whether the dialog may be accepted. Initialize must set the owner
 * before any update, fill or CanOK call, since each one reads it. Any field edit requests a UI
 * update pass, which enables the domain field or the password field by the owner's directory flag.
 * CanOK uses the same flag to decide whether a password is needed.
 */
namespace NorvoFen.Main.UserManagement.User
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using MyTextEdit = NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit;
    using MyLabelControl = NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl;

    public class UserEditUserContentControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Null until Initialize runs, and every method reads it without a null check.
        /// </summary>
        private UserEditForm _owner;
        private MyTextEdit domainNameTextBox;
        private MyLabelControl label1;
        private MyLabelControl label6;
        private MyTextEdit samNameTextBox;
        private MyLabelControl label2;
        private MyTextEdit passwordTextBox;
        private IContainer components = null;

        public UserEditUserContentControl()
        {
            InitializeComponent();
        }

        public void Initialize(UserEditForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer, during application exit, and when the controller
            // does not accept this update.
            if (!DesignModeHelper.IsDesignMode)
            {
                if (!AppHost.MainHost.Instance.IsExiting)
                {
                    if (UuiController.ShouldProcess(information))
                    {
                        base.DoUpdateUI(information);

                        // Asked anew on each pass, so the two fields always follow the owner's
                        // current answer.
                        bool isActiveDirectoryUser = _owner.IsActiveDirectoryUser();
                        this.domainNameTextBox.Enabled = isActiveDirectoryUser;
                        this.passwordTextBox.Enabled = !isActiveDirectoryUser;
                    }
                }
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            samNameTextBox.Text = _owner.User.SamName;
            passwordTextBox.Text = _owner.User.Password;
            domainNameTextBox.Text = _owner.User.DomainName;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Values are trimmed when stored, so " bob " is saved as "bob", and outer spaces in a
            // password are dropped as well.
            _owner.User.SamName = samNameTextBox.Text.Trim();
            _owner.User.Password = passwordTextBox.Text.Trim();
            _owner.User.DomainName = domainNameTextBox.Text.Trim();
        }

        public void NotifyShown()
        {
            this.samNameTextBox.Focus();
            this.samNameTextBox.Select();
        }

        public bool CanOK()
        {
            // Example: with a valid name and a password of "   ", the trimmed password is empty,
            // so this gives false for a non-directory user and true for a directory user.
            return WebUser.IsValidUserName(this.samNameTextBox.Text.Trim())
                && (_owner.IsActiveDirectoryUser() || !string.IsNullOrEmpty(this.passwordTextBox.Text.Trim()));
        }

        private void samNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // A null argument requests an update pass with no extra information.
            PerformUpdateUI(null);
        }

        private void passwordTextBox_TextChanged(object sender, System.EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void domainNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            PerformUpdateUI(null);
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
        /// The fields are 37 pixels apart and hook EditValueChanged rather than TextChanged to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.domainNameTextBox = new MyTextEdit();
            this.label1 = new MyLabelControl();
            this.label6 = new MyLabelControl();
            this.samNameTextBox = new MyTextEdit();
            this.label2 = new MyLabelControl();
            this.passwordTextBox = new MyTextEdit();
            ((ISupportInitialize)(this.domainNameTextBox)).BeginInit();
            ((ISupportInitialize)(this.domainNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.samNameTextBox)).BeginInit();
            ((ISupportInitialize)(this.samNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.passwordTextBox)).BeginInit();
            ((ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // domainNameTextBox
            // 
            this.domainNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.domainNameTextBox.CueText = null;
            this.domainNameTextBox.Location = new Point(99, 37);
            this.domainNameTextBox.Name = "domainNameTextBox";
            this.domainNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.domainNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.domainNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.domainNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.domainNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.domainNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.domainNameTextBox.Properties.AutoHeight = false;
            this.domainNameTextBox.Properties.NullValuePrompt = null;
            this.domainNameTextBox.Size = new Size(274, 30);
            this.domainNameTextBox.TabIndex = 9;
            this.domainNameTextBox.EditValueChanged += new EventHandler(this.domainNameTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseForeColor = true;
            this.label1.IsGrayed = false;
            this.label1.Location = new Point(0, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "&Anmeldename:";
            // 
            // label6
            // 
            this.label6.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label6.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.label6.Appearance.Options.UseFont = true;
            this.label6.Appearance.Options.UseForeColor = true;
            this.label6.IsGrayed = false;
            this.label6.Location = new Point(0, 42);
            this.label6.Name = "label6";
            this.label6.Size = new Size(55, 19);
            this.label6.TabIndex = 8;
            this.label6.Text = "&Domäne:";
            // 
            // samNameTextBox
            // 
            this.samNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.samNameTextBox.CueText = null;
            this.samNameTextBox.Location = new Point(99, 0);
            this.samNameTextBox.Name = "samNameTextBox";
            this.samNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.samNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.samNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.samNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.samNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.samNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.samNameTextBox.Properties.AutoHeight = false;
            this.samNameTextBox.Properties.NullValuePrompt = null;
            this.samNameTextBox.Size = new Size(274, 30);
            this.samNameTextBox.TabIndex = 7;
            this.samNameTextBox.EditValueChanged += new EventHandler(this.samNameTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.IsGrayed = false;
            this.label2.Location = new Point(0, 79);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 19);
            this.label2.TabIndex = 10;
            this.label2.Text = "&Kennwort:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.passwordTextBox.CueText = null;
            this.passwordTextBox.Location = new Point(99, 74);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.passwordTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.passwordTextBox.Properties.Appearance.Options.UseFont = true;
            this.passwordTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.passwordTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.passwordTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.passwordTextBox.Properties.AutoHeight = false;
            this.passwordTextBox.Properties.NullValuePrompt = null;
            this.passwordTextBox.Properties.PasswordChar = '●';
            this.passwordTextBox.Size = new Size(274, 30);
            this.passwordTextBox.TabIndex = 11;
            this.passwordTextBox.EditValueChanged += new EventHandler(this.passwordTextBox_TextChanged);
            // 
            // UserEditUserContentControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.domainNameTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.samNameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.passwordTextBox);
            this.Name = "UserEditUserContentControl";
            this.Size = new Size(373, 109);
            ((ISupportInitialize)(this.domainNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.domainNameTextBox)).EndInit();
            ((ISupportInitialize)(this.samNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.samNameTextBox)).EndInit();
            ((ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.passwordTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
