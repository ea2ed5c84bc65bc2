namespace NorvoFen.Main.UI.Project.Accounting
{
    partial class OnlineModulesLoginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager customizableLangPackMgr =
                new System.ComponentModel.ComponentResourceManager(typeof (OnlineModulesLoginForm));
            this.lostPasswordLinkLabel = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.emailAddressTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.passwordTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonLogIn = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize) (this.lostPasswordLinkLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.emailAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.passwordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lostPasswordLinkLabel
            // 
            customizableLangPackMgr.ApplyResources(this.lostPasswordLinkLabel, "lostPasswordLinkLabel");
            this.lostPasswordLinkLabel.CausesValidation = false;
            this.lostPasswordLinkLabel.Name = "lostPasswordLinkLabel";
            this.lostPasswordLinkLabel.Properties.AllowFocused = false;
            this.lostPasswordLinkLabel.Properties.Appearance.BackColor = ((System.Drawing.Color) (customizableLangPackMgr.GetObject("lostPasswordLinkLabel.Properties.Appearance.BackColor")));
            this.lostPasswordLinkLabel.Properties.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("lostPasswordLinkLabel.Properties.Appearance.Font")));
            this.lostPasswordLinkLabel.Properties.Appearance.ForeColor = ((System.Drawing.Color) (customizableLangPackMgr.GetObject("lostPasswordLinkLabel.Properties.Appearance.ForeColor")));
            this.lostPasswordLinkLabel.Properties.Appearance.Options.UseBackColor = true;
            this.lostPasswordLinkLabel.Properties.Appearance.Options.UseFont = true;
            this.lostPasswordLinkLabel.Properties.Appearance.Options.UseForeColor = true;
            this.lostPasswordLinkLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lostPasswordLinkLabel.Properties.ReadOnly = true;
            this.lostPasswordLinkLabel.Properties.StartLinkOnClickingEmptySpace = false;
            this.lostPasswordLinkLabel.OpenLink +=
                new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lostPasswordLinkLabel_LinkClicked);
            // 
            // emailAddressTextBox
            // 
            customizableLangPackMgr.ApplyResources(this.emailAddressTextBox, "emailAddressTextBox");
            this.emailAddressTextBox.Name = "emailAddressTextBox";
            this.emailAddressTextBox.Properties.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("emailAddressTextBox.Properties.Appearance.Font")));
            this.emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
            this.emailAddressTextBox.TextChanged += new System.EventHandler(this.emailAddressTextBox_TextChanged);
            // 
            // passwordTextBox
            // 
            customizableLangPackMgr.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Properties.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("passwordTextBox.Properties.Appearance.Font")));
            this.passwordTextBox.Properties.Appearance.Options.UseFont = true;
            this.passwordTextBox.Properties.PasswordChar = '●';
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("label2.Appearance.Font")));
            customizableLangPackMgr.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("label1.Appearance.Font")));
            customizableLangPackMgr.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonCancel
            // 
            customizableLangPackMgr.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonLogIn
            // 
            customizableLangPackMgr.ApplyResources(this.buttonLogIn, "buttonLogIn");
            this.buttonLogIn.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("buttonLogIn.Appearance.Font")));
            this.buttonLogIn.Appearance.Options.UseFont = true;
            this.buttonLogIn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonLogIn.Name = "buttonLogIn";
            this.buttonLogIn.Click += new System.EventHandler(this.buttonLogIn_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color) (customizableLangPackMgr.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.emailAddressTextBox);
            this.panelControl1.Controls.Add(this.passwordTextBox);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.label2);
            customizableLangPackMgr.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.lostPasswordLinkLabel);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonLogIn);
            customizableLangPackMgr.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // OnlineModulesLoginForm
            // 
            this.AcceptButton = this.buttonLogIn;
            this.Appearance.Font = ((System.Drawing.Font) (customizableLangPackMgr.GetObject("OnlineModulesLoginForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            customizableLangPackMgr.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineModulesLoginForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnlineModulesLoginForm_Load);
            ((System.ComponentModel.ISupportInitialize) (this.lostPasswordLinkLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emailAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.passwordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit emailAddressTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit passwordTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit lostPasswordLinkLabel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonLogIn;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
