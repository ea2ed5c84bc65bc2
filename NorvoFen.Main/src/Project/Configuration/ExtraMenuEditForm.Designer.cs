namespace NorvoFen.Main.Project.Configuration
{
    partial class ExtraMenuEditForm
    {
        #region Component Designer generated code
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.contentPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.showLanguageSelectionCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.name6TextBox = new NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit();
            this.myHyperLinkEdit1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.name5TextBox = new NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit();
            this.checkBoxExtraMenuVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.name3TextBox = new NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit();
            this.name4TextBox = new NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.name2TextBox = new NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit();
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.name1TextBox = new NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl20 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl18 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.globalElementInfoControl1 = new NorvoFen.Main.Project.Configuration.GlobalElementInfoControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showLanguageSelectionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtraMenuVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.showLanguageSelectionCheckEdit);
            this.contentPanel.Controls.Add(this.name6TextBox);
            this.contentPanel.Controls.Add(this.myHyperLinkEdit1);
            this.contentPanel.Controls.Add(this.name5TextBox);
            this.contentPanel.Controls.Add(this.checkBoxExtraMenuVisible);
            this.contentPanel.Controls.Add(this.name3TextBox);
            this.contentPanel.Controls.Add(this.name4TextBox);
            this.contentPanel.Controls.Add(this.myLabelControl3);
            this.contentPanel.Controls.Add(this.name2TextBox);
            this.contentPanel.Controls.Add(this.myLabelControl2);
            this.contentPanel.Controls.Add(this.name1TextBox);
            this.contentPanel.Controls.Add(this.myLabelControl1);
            this.contentPanel.Controls.Add(this.labelControl20);
            this.contentPanel.Controls.Add(this.labelControl18);
            this.contentPanel.Controls.Add(this.labelControl6);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 33);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
            this.contentPanel.Size = new System.Drawing.Size(365, 359);
            this.contentPanel.TabIndex = 1;
            // 
            // showLanguageSelectionCheckEdit
            // 
            this.showLanguageSelectionCheckEdit.Location = new System.Drawing.Point(16, 284);
            this.showLanguageSelectionCheckEdit.Name = "showLanguageSelectionCheckEdit";
            this.showLanguageSelectionCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.showLanguageSelectionCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.showLanguageSelectionCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.showLanguageSelectionCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.showLanguageSelectionCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.showLanguageSelectionCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.showLanguageSelectionCheckEdit.Properties.AutoWidth = true;
            this.showLanguageSelectionCheckEdit.Properties.Caption = "Sprachauswahl anzeigen";
            this.showLanguageSelectionCheckEdit.Size = new System.Drawing.Size(172, 19);
            this.showLanguageSelectionCheckEdit.TabIndex = 13;
            // 
            // name6TextBox
            // 
            this.name6TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.name6TextBox.CueText = "Angezeigter Name";
            this.name6TextBox.Location = new System.Drawing.Point(64, 237);
            this.name6TextBox.Name = "name6TextBox";
            this.name6TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name6TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name6TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name6TextBox.Properties.Appearance.Options.UseFont = true;
            this.name6TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name6TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name6TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name6TextBox.Properties.AutoHeight = false;
            this.name6TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name6TextBox.Properties.NullValuePrompt = null;
            this.name6TextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.name6TextBox.Size = new System.Drawing.Size(285, 30);
            this.name6TextBox.TabIndex = 12;
            this.name6TextBox.Changed += new System.EventHandler(this.name3TextBox_Changed);
            this.name6TextBox.EditValueChanged += new System.EventHandler(this.name3TextBox_EditValueChanged);
            // 
            // myHyperLinkEdit1
            // 
            this.myHyperLinkEdit1.AllowAutoWidth = true;
            this.myHyperLinkEdit1.CausesValidation = false;
            this.myHyperLinkEdit1.EditValue = "Layout-Eigenschaften anpassen";
            this.myHyperLinkEdit1.HoverColor = System.Drawing.Color.Empty;
            this.myHyperLinkEdit1.Location = new System.Drawing.Point(13, 314);
            this.myHyperLinkEdit1.Name = "myHyperLinkEdit1";
            this.myHyperLinkEdit1.Properties.AllowFocused = false;
            this.myHyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myHyperLinkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myHyperLinkEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.myHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myHyperLinkEdit1.Properties.ReadOnly = true;
            this.myHyperLinkEdit1.Size = new System.Drawing.Size(219, 24);
            this.myHyperLinkEdit1.TabIndex = 14;
            this.myHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit1_OpenLink);
            // 
            // name5TextBox
            // 
            this.name5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.name5TextBox.CueText = "Angezeigter Name";
            this.name5TextBox.Location = new System.Drawing.Point(64, 200);
            this.name5TextBox.Name = "name5TextBox";
            this.name5TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name5TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name5TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name5TextBox.Properties.Appearance.Options.UseFont = true;
            this.name5TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name5TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name5TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name5TextBox.Properties.AutoHeight = false;
            this.name5TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name5TextBox.Properties.NullValuePrompt = null;
            this.name5TextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.name5TextBox.Size = new System.Drawing.Size(285, 30);
            this.name5TextBox.TabIndex = 10;
            this.name5TextBox.Changed += new System.EventHandler(this.name2TextBox_Changed);
            this.name5TextBox.EditValueChanged += new System.EventHandler(this.name2TextBox_EditValueChanged);
            // 
            // checkBoxExtraMenuVisible
            // 
            this.checkBoxExtraMenuVisible.Location = new System.Drawing.Point(16, 16);
            this.checkBoxExtraMenuVisible.Name = "checkBoxExtraMenuVisible";
            this.checkBoxExtraMenuVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkBoxExtraMenuVisible.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.checkBoxExtraMenuVisible.Properties.Appearance.Options.UseFont = true;
            this.checkBoxExtraMenuVisible.Properties.Appearance.Options.UseForeColor = true;
            this.checkBoxExtraMenuVisible.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.checkBoxExtraMenuVisible.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.checkBoxExtraMenuVisible.Properties.AutoWidth = true;
            this.checkBoxExtraMenuVisible.Properties.Caption = "Zusatz-Links anzeigen";
            this.checkBoxExtraMenuVisible.Size = new System.Drawing.Size(159, 19);
            this.checkBoxExtraMenuVisible.TabIndex = 0;
            this.checkBoxExtraMenuVisible.CheckedChanged += new System.EventHandler(this.checkBoxBreadcrumbNavigationVisible_CheckedChanged);
            // 
            // name3TextBox
            // 
            this.name3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.name3TextBox.CueText = "Angezeigter Name";
            this.name3TextBox.Location = new System.Drawing.Point(64, 126);
            this.name3TextBox.Name = "name3TextBox";
            this.name3TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name3TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name3TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name3TextBox.Properties.Appearance.Options.UseFont = true;
            this.name3TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name3TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name3TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name3TextBox.Properties.AutoHeight = false;
            this.name3TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name3TextBox.Properties.NullValuePrompt = null;
            this.name3TextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.name3TextBox.Size = new System.Drawing.Size(285, 30);
            this.name3TextBox.TabIndex = 6;
            this.name3TextBox.Changed += new System.EventHandler(this.name3TextBox_Changed);
            this.name3TextBox.EditValueChanged += new System.EventHandler(this.name3TextBox_EditValueChanged);
            // 
            // name4TextBox
            // 
            this.name4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.name4TextBox.CueText = "Angezeigter Name";
            this.name4TextBox.Location = new System.Drawing.Point(64, 163);
            this.name4TextBox.Name = "name4TextBox";
            this.name4TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name4TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name4TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name4TextBox.Properties.Appearance.Options.UseFont = true;
            this.name4TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name4TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name4TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name4TextBox.Properties.AutoHeight = false;
            this.name4TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name4TextBox.Properties.NullValuePrompt = null;
            this.name4TextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.name4TextBox.Size = new System.Drawing.Size(285, 30);
            this.name4TextBox.TabIndex = 8;
            this.name4TextBox.Changed += new System.EventHandler(this.name1TextBox_Changed);
            this.name4TextBox.EditValueChanged += new System.EventHandler(this.name1TextBox_EditValueChanged);
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(16, 242);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(40, 19);
            this.myLabelControl3.TabIndex = 11;
            this.myLabelControl3.Text = "Link 6:";
            // 
            // name2TextBox
            // 
            this.name2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.name2TextBox.CueText = "Angezeigter Name";
            this.name2TextBox.Location = new System.Drawing.Point(64, 89);
            this.name2TextBox.Name = "name2TextBox";
            this.name2TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name2TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name2TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name2TextBox.Properties.Appearance.Options.UseFont = true;
            this.name2TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name2TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name2TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name2TextBox.Properties.AutoHeight = false;
            this.name2TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name2TextBox.Properties.NullValuePrompt = null;
            this.name2TextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.name2TextBox.Size = new System.Drawing.Size(285, 30);
            this.name2TextBox.TabIndex = 4;
            this.name2TextBox.Changed += new System.EventHandler(this.name2TextBox_Changed);
            this.name2TextBox.EditValueChanged += new System.EventHandler(this.name2TextBox_EditValueChanged);
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(16, 205);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(40, 19);
            this.myLabelControl2.TabIndex = 9;
            this.myLabelControl2.Text = "Link 5:";
            // 
            // name1TextBox
            // 
            this.name1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.name1TextBox.CueText = "Angezeigter Name";
            this.name1TextBox.Location = new System.Drawing.Point(64, 52);
            this.name1TextBox.Name = "name1TextBox";
            this.name1TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name1TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name1TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name1TextBox.Properties.Appearance.Options.UseFont = true;
            this.name1TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name1TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name1TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name1TextBox.Properties.AutoHeight = false;
            this.name1TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.name1TextBox.Properties.NullValuePrompt = null;
            this.name1TextBox.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.name1TextBox.Size = new System.Drawing.Size(285, 30);
            this.name1TextBox.TabIndex = 2;
            this.name1TextBox.Changed += new System.EventHandler(this.name1TextBox_Changed);
            this.name1TextBox.EditValueChanged += new System.EventHandler(this.name1TextBox_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(16, 168);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(40, 19);
            this.myLabelControl1.TabIndex = 7;
            this.myLabelControl1.Text = "Link 4:";
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl20.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Appearance.Options.UseForeColor = true;
            this.labelControl20.IsGrayed = false;
            this.labelControl20.Location = new System.Drawing.Point(16, 131);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(40, 19);
            this.labelControl20.TabIndex = 5;
            this.labelControl20.Text = "Link 3:";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.IsGrayed = false;
            this.labelControl18.Location = new System.Drawing.Point(16, 94);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(40, 19);
            this.labelControl18.TabIndex = 3;
            this.labelControl18.Text = "Link 2:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.IsGrayed = false;
            this.labelControl6.Location = new System.Drawing.Point(16, 57);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(40, 19);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Link 1:";
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 392);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(365, 44);
            this.formBottomPanel1.TabIndex = 2;
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(251, 9);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(93, 26);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "ABBRECHEN";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(152, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // globalElementInfoControl1
            // 
            this.globalElementInfoControl1.BackColor = System.Drawing.Color.White;
            this.globalElementInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.globalElementInfoControl1.Location = new System.Drawing.Point(0, 1);
            this.globalElementInfoControl1.Name = "globalElementInfoControl1";
            this.globalElementInfoControl1.Size = new System.Drawing.Size(365, 32);
            this.globalElementInfoControl1.TabIndex = 0;
            this.globalElementInfoControl1.TabStop = false;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(365, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ExtraMenuEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(365, 436);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.globalElementInfoControl1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtraMenuEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zusatz-Links";
            this.Load += new System.EventHandler(this.ExtraMenuEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showLanguageSelectionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtraMenuVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Vom Windows Form-Designer generierter Code

        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl contentPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit name3TextBox;
        private NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit name2TextBox;
        private NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit name1TextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl20;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl18;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl6;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxExtraMenuVisible;
        private NorvoFen.Main.Project.Configuration.GlobalElementInfoControl globalElementInfoControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit myHyperLinkEdit1;
        private NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit name6TextBox;
        private NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit name5TextBox;
        private NorvoFen.Main.Project.Configuration.ExtraMenuLinkSelectButtonEdit name4TextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit showLanguageSelectionCheckEdit;
        #endregion methods
    }
}
