namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    partial class WSPConnectionDetailsFileCopyPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPConnectionDetailsFileCopyPage));
            this.buttonTestConnection = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.textBoxPassword = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxUserName = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxFolder = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxDomain = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.checkEditUseOtherUserAccount = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonFindFolder = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.testUrlHyperLinkControl = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.wwwAddressTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseOtherUserAccount.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testUrlHyperLinkControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonTestConnection
            // 
            resources.ApplyResources(this.buttonTestConnection, "buttonTestConnection");
            this.buttonTestConnection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonTestConnection.Appearance.Font")));
            this.buttonTestConnection.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonTestConnection.Appearance.GradientMode")));
            this.buttonTestConnection.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonTestConnection.Appearance.Image")));
            this.buttonTestConnection.Appearance.Options.UseFont = true;
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.buttonTestConnection.WantDrawFocusRectangle = true;
            this.buttonTestConnection.Click += new System.EventHandler(this.buttonTestConnection_Click);
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Bold = false;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Properties.AccessibleDescription = resources.GetString("textBoxPassword.Properties.AccessibleDescription");
            this.textBoxPassword.Properties.AccessibleName = resources.GetString("textBoxPassword.Properties.AccessibleName");
            this.textBoxPassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPassword.Properties.Appearance.Font")));
            this.textBoxPassword.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxPassword.Properties.Appearance.GradientMode")));
            this.textBoxPassword.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxPassword.Properties.Appearance.Image")));
            this.textBoxPassword.Properties.Appearance.Options.UseFont = true;
            this.textBoxPassword.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxPassword.Properties.AutoHeight")));
            this.textBoxPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxPassword.Properties.Mask.AutoComplete")));
            this.textBoxPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.BeepOnError")));
            this.textBoxPassword.Properties.Mask.EditMask = resources.GetString("textBoxPassword.Properties.Mask.EditMask");
            this.textBoxPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxPassword.Properties.Mask.MaskType")));
            this.textBoxPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxPassword.Properties.Mask.PlaceHolder")));
            this.textBoxPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.SaveLiteral")));
            this.textBoxPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.ShowPlaceHolders")));
            this.textBoxPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxPassword.Properties.NullValuePrompt = resources.GetString("textBoxPassword.Properties.NullValuePrompt");
            this.textBoxPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxPassword.Properties.PasswordChar = '●';
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label6.Appearance.BackColor")));
            this.label6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.DisabledImage")));
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label6.Appearance.GradientMode")));
            this.label6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.HoverImage")));
            this.label6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.Image")));
            this.label6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.PressedImage")));
            this.label6.Name = "label6";
            // 
            // textBoxUserName
            // 
            resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
            this.textBoxUserName.Bold = false;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Properties.AccessibleDescription = resources.GetString("textBoxUserName.Properties.AccessibleDescription");
            this.textBoxUserName.Properties.AccessibleName = resources.GetString("textBoxUserName.Properties.AccessibleName");
            this.textBoxUserName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxUserName.Properties.Appearance.Font")));
            this.textBoxUserName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxUserName.Properties.Appearance.GradientMode")));
            this.textBoxUserName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxUserName.Properties.Appearance.Image")));
            this.textBoxUserName.Properties.Appearance.Options.UseFont = true;
            this.textBoxUserName.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxUserName.Properties.AutoHeight")));
            this.textBoxUserName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxUserName.Properties.Mask.AutoComplete")));
            this.textBoxUserName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.BeepOnError")));
            this.textBoxUserName.Properties.Mask.EditMask = resources.GetString("textBoxUserName.Properties.Mask.EditMask");
            this.textBoxUserName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxUserName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxUserName.Properties.Mask.MaskType")));
            this.textBoxUserName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxUserName.Properties.Mask.PlaceHolder")));
            this.textBoxUserName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.SaveLiteral")));
            this.textBoxUserName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxUserName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxUserName.Properties.NullValuePrompt = resources.GetString("textBoxUserName.Properties.NullValuePrompt");
            this.textBoxUserName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxUserName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label5.Appearance.BackColor")));
            this.label5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.DisabledImage")));
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            this.label5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label5.Appearance.GradientMode")));
            this.label5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.HoverImage")));
            this.label5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.Image")));
            this.label5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.PressedImage")));
            this.label5.Name = "label5";
            // 
            // textBoxFolder
            // 
            resources.ApplyResources(this.textBoxFolder, "textBoxFolder");
            this.textBoxFolder.Bold = false;
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Properties.AccessibleDescription = resources.GetString("textBoxFolder.Properties.AccessibleDescription");
            this.textBoxFolder.Properties.AccessibleName = resources.GetString("textBoxFolder.Properties.AccessibleName");
            this.textBoxFolder.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFolder.Properties.Appearance.Font")));
            this.textBoxFolder.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxFolder.Properties.Appearance.GradientMode")));
            this.textBoxFolder.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxFolder.Properties.Appearance.Image")));
            this.textBoxFolder.Properties.Appearance.Options.UseFont = true;
            this.textBoxFolder.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxFolder.Properties.AutoHeight")));
            this.textBoxFolder.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxFolder.Properties.Mask.AutoComplete")));
            this.textBoxFolder.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxFolder.Properties.Mask.BeepOnError")));
            this.textBoxFolder.Properties.Mask.EditMask = resources.GetString("textBoxFolder.Properties.Mask.EditMask");
            this.textBoxFolder.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxFolder.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxFolder.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxFolder.Properties.Mask.MaskType")));
            this.textBoxFolder.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxFolder.Properties.Mask.PlaceHolder")));
            this.textBoxFolder.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxFolder.Properties.Mask.SaveLiteral")));
            this.textBoxFolder.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxFolder.Properties.Mask.ShowPlaceHolders")));
            this.textBoxFolder.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxFolder.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxFolder.Properties.NullValuePrompt = resources.GetString("textBoxFolder.Properties.NullValuePrompt");
            this.textBoxFolder.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxFolder.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxFolder.TextChanged += new System.EventHandler(this.textBoxFolder_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label2.Appearance.BackColor")));
            this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
            this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
            this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
            this.label2.Name = "label2";
            // 
            // textBoxDomain
            // 
            resources.ApplyResources(this.textBoxDomain, "textBoxDomain");
            this.textBoxDomain.Bold = false;
            this.textBoxDomain.Name = "textBoxDomain";
            this.textBoxDomain.Properties.AccessibleDescription = resources.GetString("textBoxDomain.Properties.AccessibleDescription");
            this.textBoxDomain.Properties.AccessibleName = resources.GetString("textBoxDomain.Properties.AccessibleName");
            this.textBoxDomain.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDomain.Properties.Appearance.Font")));
            this.textBoxDomain.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxDomain.Properties.Appearance.GradientMode")));
            this.textBoxDomain.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxDomain.Properties.Appearance.Image")));
            this.textBoxDomain.Properties.Appearance.Options.UseFont = true;
            this.textBoxDomain.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxDomain.Properties.AutoHeight")));
            this.textBoxDomain.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxDomain.Properties.Mask.AutoComplete")));
            this.textBoxDomain.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxDomain.Properties.Mask.BeepOnError")));
            this.textBoxDomain.Properties.Mask.EditMask = resources.GetString("textBoxDomain.Properties.Mask.EditMask");
            this.textBoxDomain.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxDomain.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxDomain.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxDomain.Properties.Mask.MaskType")));
            this.textBoxDomain.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxDomain.Properties.Mask.PlaceHolder")));
            this.textBoxDomain.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxDomain.Properties.Mask.SaveLiteral")));
            this.textBoxDomain.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxDomain.Properties.Mask.ShowPlaceHolders")));
            this.textBoxDomain.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxDomain.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxDomain.Properties.NullValuePrompt = resources.GetString("textBoxDomain.Properties.NullValuePrompt");
            this.textBoxDomain.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxDomain.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.BackColor")));
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Name = "labelControl1";
            // 
            // checkEditUseOtherUserAccount
            // 
            resources.ApplyResources(this.checkEditUseOtherUserAccount, "checkEditUseOtherUserAccount");
            this.checkEditUseOtherUserAccount.Name = "checkEditUseOtherUserAccount";
            this.checkEditUseOtherUserAccount.Properties.AccessibleDescription = resources.GetString("checkEditUseOtherUserAccount.Properties.AccessibleDescription");
            this.checkEditUseOtherUserAccount.Properties.AccessibleName = resources.GetString("checkEditUseOtherUserAccount.Properties.AccessibleName");
            this.checkEditUseOtherUserAccount.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditUseOtherUserAccount.Properties.Appearance.Font")));
            this.checkEditUseOtherUserAccount.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditUseOtherUserAccount.Properties.Appearance.GradientMode")));
            this.checkEditUseOtherUserAccount.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditUseOtherUserAccount.Properties.Appearance.Image")));
            this.checkEditUseOtherUserAccount.Properties.Appearance.Options.UseFont = true;
            this.checkEditUseOtherUserAccount.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditUseOtherUserAccount.Properties.AutoHeight")));
            this.checkEditUseOtherUserAccount.Properties.AutoWidth = true;
            this.checkEditUseOtherUserAccount.Properties.Caption = resources.GetString("checkEditUseOtherUserAccount.Properties.Caption");
            this.checkEditUseOtherUserAccount.Properties.DisplayValueChecked = resources.GetString("checkEditUseOtherUserAccount.Properties.DisplayValueChecked");
            this.checkEditUseOtherUserAccount.Properties.DisplayValueGrayed = resources.GetString("checkEditUseOtherUserAccount.Properties.DisplayValueGrayed");
            this.checkEditUseOtherUserAccount.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseOtherUserAccount.Properties.DisplayValueUnchecked");
            this.checkEditUseOtherUserAccount.CheckedChanged += new System.EventHandler(this.checkEditUseOtherUserAccount_CheckedChanged);
            // 
            // buttonFindFolder
            // 
            resources.ApplyResources(this.buttonFindFolder, "buttonFindFolder");
            this.buttonFindFolder.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFindFolder.Appearance.Font")));
            this.buttonFindFolder.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonFindFolder.Appearance.GradientMode")));
            this.buttonFindFolder.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonFindFolder.Appearance.Image")));
            this.buttonFindFolder.Appearance.Options.UseFont = true;
            this.buttonFindFolder.Name = "buttonFindFolder";
            this.buttonFindFolder.WantDrawFocusRectangle = true;
            this.buttonFindFolder.Click += new System.EventHandler(this.buttonFindFolder_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.testUrlHyperLinkControl);
            this.panel2.Controls.Add(this.wwwAddressTextBox);
            this.panel2.Controls.Add(this.myLabelControl1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.buttonFindFolder);
            this.panel2.Controls.Add(this.buttonTestConnection);
            this.panel2.Controls.Add(this.checkEditUseOtherUserAccount);
            this.panel2.Controls.Add(this.textBoxFolder);
            this.panel2.Controls.Add(this.textBoxDomain);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.textBoxUserName);
            this.panel2.Controls.Add(this.textBoxPassword);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Name = "panel2";
            // 
            // testUrlHyperLinkControl
            // 
            this.testUrlHyperLinkControl.AllowAutoWidth = true;
            resources.ApplyResources(this.testUrlHyperLinkControl, "testUrlHyperLinkControl");
            this.testUrlHyperLinkControl.CausesValidation = false;
            this.testUrlHyperLinkControl.Name = "testUrlHyperLinkControl";
            this.testUrlHyperLinkControl.Properties.AccessibleDescription = resources.GetString("testUrlHyperLinkControl.Properties.AccessibleDescription");
            this.testUrlHyperLinkControl.Properties.AccessibleName = resources.GetString("testUrlHyperLinkControl.Properties.AccessibleName");
            this.testUrlHyperLinkControl.Properties.AllowFocused = false;
            this.testUrlHyperLinkControl.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.BackColor")));
            this.testUrlHyperLinkControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.Font")));
            this.testUrlHyperLinkControl.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.ForeColor")));
            this.testUrlHyperLinkControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.GradientMode")));
            this.testUrlHyperLinkControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.Image")));
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseBackColor = true;
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseFont = true;
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseForeColor = true;
            this.testUrlHyperLinkControl.Properties.Appearance.Options.UseTextOptions = true;
            this.testUrlHyperLinkControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.testUrlHyperLinkControl.Properties.AutoHeight = ((bool)(resources.GetObject("testUrlHyperLinkControl.Properties.AutoHeight")));
            this.testUrlHyperLinkControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.testUrlHyperLinkControl.Properties.Caption = resources.GetString("testUrlHyperLinkControl.Properties.Caption");
            this.testUrlHyperLinkControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.AutoComplete")));
            this.testUrlHyperLinkControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.BeepOnError")));
            this.testUrlHyperLinkControl.Properties.Mask.EditMask = resources.GetString("testUrlHyperLinkControl.Properties.Mask.EditMask");
            this.testUrlHyperLinkControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.IgnoreMaskBlank")));
            this.testUrlHyperLinkControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.MaskType")));
            this.testUrlHyperLinkControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.PlaceHolder")));
            this.testUrlHyperLinkControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.SaveLiteral")));
            this.testUrlHyperLinkControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.ShowPlaceHolders")));
            this.testUrlHyperLinkControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("testUrlHyperLinkControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.testUrlHyperLinkControl.Properties.NullValuePrompt = resources.GetString("testUrlHyperLinkControl.Properties.NullValuePrompt");
            this.testUrlHyperLinkControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("testUrlHyperLinkControl.Properties.NullValuePromptShowForEmptyValue")));
            this.testUrlHyperLinkControl.Properties.ReadOnly = true;
            this.testUrlHyperLinkControl.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.testUrlHyperLinkControl_OpenLink);
            // 
            // wwwAddressTextBox
            // 
            resources.ApplyResources(this.wwwAddressTextBox, "wwwAddressTextBox");
            this.wwwAddressTextBox.Bold = false;
            this.wwwAddressTextBox.Name = "wwwAddressTextBox";
            this.wwwAddressTextBox.Properties.AccessibleDescription = resources.GetString("wwwAddressTextBox.Properties.AccessibleDescription");
            this.wwwAddressTextBox.Properties.AccessibleName = resources.GetString("wwwAddressTextBox.Properties.AccessibleName");
            this.wwwAddressTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wwwAddressTextBox.Properties.Appearance.Font")));
            this.wwwAddressTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("wwwAddressTextBox.Properties.Appearance.GradientMode")));
            this.wwwAddressTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("wwwAddressTextBox.Properties.Appearance.Image")));
            this.wwwAddressTextBox.Properties.Appearance.Options.UseFont = true;
            this.wwwAddressTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.AutoHeight")));
            this.wwwAddressTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("wwwAddressTextBox.Properties.Mask.AutoComplete")));
            this.wwwAddressTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.Mask.BeepOnError")));
            this.wwwAddressTextBox.Properties.Mask.EditMask = resources.GetString("wwwAddressTextBox.Properties.Mask.EditMask");
            this.wwwAddressTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.wwwAddressTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("wwwAddressTextBox.Properties.Mask.MaskType")));
            this.wwwAddressTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("wwwAddressTextBox.Properties.Mask.PlaceHolder")));
            this.wwwAddressTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.Mask.SaveLiteral")));
            this.wwwAddressTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.Mask.ShowPlaceHolders")));
            this.wwwAddressTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.wwwAddressTextBox.Properties.NullValuePrompt = resources.GetString("wwwAddressTextBox.Properties.NullValuePrompt");
            this.wwwAddressTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.wwwAddressTextBox.EditValueChanged += new System.EventHandler(this.wwwAddressTextBox_EditValueChanged);
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.DisabledImage")));
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl1.Appearance.GradientMode")));
            this.myLabelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.HoverImage")));
            this.myLabelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.Image")));
            this.myLabelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.PressedImage")));
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // WSPConnectionDetailsFileCopyPage
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("WSPConnectionDetailsFileCopyPage.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WSPConnectionDetailsFileCopyPage.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WSPConnectionDetailsFileCopyPage.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WSPConnectionDetailsFileCopyPage.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Name = "WSPConnectionDetailsFileCopyPage";
            this.VisibleChanged += new System.EventHandler(this.WSPConnectionDetailsFileCopyPage_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseOtherUserAccount.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testUrlHyperLinkControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonTestConnection;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxPassword;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label6;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxUserName;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxFolder;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxDomain;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditUseOtherUserAccount;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonFindFolder;
        private System.Windows.Forms.Panel panel2;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit testUrlHyperLinkControl;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit wwwAddressTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
    }
}
