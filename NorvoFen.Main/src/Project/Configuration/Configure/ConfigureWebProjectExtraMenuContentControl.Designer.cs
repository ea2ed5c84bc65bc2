namespace NorvoFen.Main.Project.Configuration.Configure {
    partial class ConfigureWebProjectExtraMenuContentControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.name6TextBox = new ExtraMenuLinkSelectButtonEdit();
            this.name5TextBox = new ExtraMenuLinkSelectButtonEdit();
            this.name3TextBox = new ExtraMenuLinkSelectButtonEdit();
            this.name4TextBox = new ExtraMenuLinkSelectButtonEdit();
            this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.name2TextBox = new ExtraMenuLinkSelectButtonEdit();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.name1TextBox = new ExtraMenuLinkSelectButtonEdit();
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl20 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl18 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.checkBoxExtraMenuVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.checkBoxBreadcrumbsVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.showLanguageSelectionCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtraMenuVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBreadcrumbsVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showLanguageSelectionCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // name6TextBox
            // 
            this.name6TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.name6TextBox.CueText = "Angezeigter Name";
            this.name6TextBox.Location = new System.Drawing.Point(70, 237);
            this.name6TextBox.Name = "name6TextBox";
            this.name6TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name6TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name6TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name6TextBox.Properties.Appearance.Options.UseFont = true;
            this.name6TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name6TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name6TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name6TextBox.Properties.AutoHeight = false;
            this.name6TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name6TextBox.Properties.NullValuePrompt = null;
            this.name6TextBox.Size = new System.Drawing.Size(432, 30);
            this.name6TextBox.TabIndex = 13;
            this.name6TextBox.Changed += new System.EventHandler(this.name6TextBox_Changed);
            this.name6TextBox.EditValueChanged += new System.EventHandler(this.name6TextBox_EditValueChanged);
            // 
            // name5TextBox
            // 
            this.name5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.name5TextBox.CueText = "Angezeigter Name";
            this.name5TextBox.Location = new System.Drawing.Point(70, 200);
            this.name5TextBox.Name = "name5TextBox";
            this.name5TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name5TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name5TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name5TextBox.Properties.Appearance.Options.UseFont = true;
            this.name5TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name5TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name5TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name5TextBox.Properties.AutoHeight = false;
            this.name5TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name5TextBox.Properties.NullValuePrompt = null;
            this.name5TextBox.Size = new System.Drawing.Size(432, 30);
            this.name5TextBox.TabIndex = 11;
            this.name5TextBox.Changed += new System.EventHandler(this.name5TextBox_Changed);
            this.name5TextBox.EditValueChanged += new System.EventHandler(this.name5TextBox_EditValueChanged);
            // 
            // name3TextBox
            // 
            this.name3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.name3TextBox.CueText = "Angezeigter Name";
            this.name3TextBox.Location = new System.Drawing.Point(70, 126);
            this.name3TextBox.Name = "name3TextBox";
            this.name3TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name3TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name3TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name3TextBox.Properties.Appearance.Options.UseFont = true;
            this.name3TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name3TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name3TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name3TextBox.Properties.AutoHeight = false;
            this.name3TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name3TextBox.Properties.NullValuePrompt = null;
            this.name3TextBox.Size = new System.Drawing.Size(432, 30);
            this.name3TextBox.TabIndex = 7;
            this.name3TextBox.Changed += new System.EventHandler(this.buttonSelectLink3_Changed);
            this.name3TextBox.EditValueChanged += new System.EventHandler(this.name3TextBox_EditValueChanged);
            // 
            // name4TextBox
            // 
            this.name4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.name4TextBox.CueText = "Angezeigter Name";
            this.name4TextBox.Location = new System.Drawing.Point(70, 163);
            this.name4TextBox.Name = "name4TextBox";
            this.name4TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name4TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name4TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name4TextBox.Properties.Appearance.Options.UseFont = true;
            this.name4TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name4TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name4TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name4TextBox.Properties.AutoHeight = false;
            this.name4TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name4TextBox.Properties.NullValuePrompt = null;
            this.name4TextBox.Size = new System.Drawing.Size(432, 30);
            this.name4TextBox.TabIndex = 9;
            this.name4TextBox.Changed += new System.EventHandler(this.name4TextBox_Changed);
            this.name4TextBox.EditValueChanged += new System.EventHandler(this.name4TextBox_EditValueChanged);
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl4.Appearance.Options.UseFont = true;
            this.myLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(22, 241);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(40, 19);
            this.myLabelControl4.TabIndex = 12;
            this.myLabelControl4.Text = "Link 6:";
            // 
            // name2TextBox
            // 
            this.name2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.name2TextBox.CueText = "Angezeigter Name";
            this.name2TextBox.Location = new System.Drawing.Point(70, 89);
            this.name2TextBox.Name = "name2TextBox";
            this.name2TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name2TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name2TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name2TextBox.Properties.Appearance.Options.UseFont = true;
            this.name2TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name2TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name2TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name2TextBox.Properties.AutoHeight = false;
            this.name2TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name2TextBox.Properties.NullValuePrompt = null;
            this.name2TextBox.Size = new System.Drawing.Size(432, 30);
            this.name2TextBox.TabIndex = 5;
            this.name2TextBox.Changed += new System.EventHandler(this.buttonSelectLink2_Changed);
            this.name2TextBox.EditValueChanged += new System.EventHandler(this.name2TextBox_EditValueChanged);
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(22, 204);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(40, 19);
            this.myLabelControl3.TabIndex = 10;
            this.myLabelControl3.Text = "Link 5:";
            // 
            // name1TextBox
            // 
            this.name1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.name1TextBox.CueText = "Angezeigter Name";
            this.name1TextBox.Location = new System.Drawing.Point(70, 52);
            this.name1TextBox.Name = "name1TextBox";
            this.name1TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name1TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name1TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.name1TextBox.Properties.Appearance.Options.UseFont = true;
            this.name1TextBox.Properties.Appearance.Options.UseForeColor = true;
            this.name1TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.name1TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.name1TextBox.Properties.AutoHeight = false;
            this.name1TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.name1TextBox.Properties.NullValuePrompt = null;
            this.name1TextBox.Size = new System.Drawing.Size(432, 30);
            this.name1TextBox.TabIndex = 3;
            this.name1TextBox.Changed += new System.EventHandler(this.buttonSelectLink1_Changed);
            this.name1TextBox.EditValueChanged += new System.EventHandler(this.name1TextBox_EditValueChanged);
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(22, 167);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(40, 19);
            this.myLabelControl2.TabIndex = 8;
            this.myLabelControl2.Text = "Link 4:";
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl20.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Appearance.Options.UseForeColor = true;
            this.labelControl20.IsGrayed = false;
            this.labelControl20.Location = new System.Drawing.Point(22, 130);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(40, 19);
            this.labelControl20.TabIndex = 6;
            this.labelControl20.Text = "Link 3:";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.IsGrayed = false;
            this.labelControl18.Location = new System.Drawing.Point(22, 93);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(40, 19);
            this.labelControl18.TabIndex = 4;
            this.labelControl18.Text = "Link 2:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.IsGrayed = false;
            this.labelControl6.Location = new System.Drawing.Point(22, 56);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(40, 19);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Link 1:";
            // 
            // checkBoxExtraMenuVisible
            // 
            this.checkBoxExtraMenuVisible.Location = new System.Drawing.Point(0, 26);
            this.checkBoxExtraMenuVisible.Name = "checkBoxExtraMenuVisible";
            this.checkBoxExtraMenuVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkBoxExtraMenuVisible.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.checkBoxExtraMenuVisible.Properties.Appearance.Options.UseFont = true;
            this.checkBoxExtraMenuVisible.Properties.Appearance.Options.UseForeColor = true;
            this.checkBoxExtraMenuVisible.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.checkBoxExtraMenuVisible.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.checkBoxExtraMenuVisible.Properties.AutoWidth = true;
            this.checkBoxExtraMenuVisible.Properties.Caption = "Zusatz-Links anzeigen";
            this.checkBoxExtraMenuVisible.Size = new System.Drawing.Size(158, 19);
            this.checkBoxExtraMenuVisible.TabIndex = 1;
            this.checkBoxExtraMenuVisible.CheckedChanged += new System.EventHandler(this.checkBoxExtraMenuVisible_CheckedChanged);
            // 
            // checkBoxBreadcrumbsVisible
            // 
            this.checkBoxBreadcrumbsVisible.Location = new System.Drawing.Point(0, 0);
            this.checkBoxBreadcrumbsVisible.Name = "checkBoxBreadcrumbsVisible";
            this.checkBoxBreadcrumbsVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkBoxBreadcrumbsVisible.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.checkBoxBreadcrumbsVisible.Properties.Appearance.Options.UseFont = true;
            this.checkBoxBreadcrumbsVisible.Properties.Appearance.Options.UseForeColor = true;
            this.checkBoxBreadcrumbsVisible.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.checkBoxBreadcrumbsVisible.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.checkBoxBreadcrumbsVisible.Properties.AutoWidth = true;
            this.checkBoxBreadcrumbsVisible.Properties.Caption = "Navigationspfad anzeigen";
            this.checkBoxBreadcrumbsVisible.Size = new System.Drawing.Size(180, 19);
            this.checkBoxBreadcrumbsVisible.TabIndex = 0;
            this.checkBoxBreadcrumbsVisible.CheckedChanged += new System.EventHandler(this.checkBoxBreadcrumbNavigationVisible_CheckedChanged);
            // 
            // showLanguageSelectionCheckEdit
            // 
            this.showLanguageSelectionCheckEdit.Location = new System.Drawing.Point(0, 274);
            this.showLanguageSelectionCheckEdit.Name = "showLanguageSelectionCheckEdit";
            this.showLanguageSelectionCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.showLanguageSelectionCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.showLanguageSelectionCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.showLanguageSelectionCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.showLanguageSelectionCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.showLanguageSelectionCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.showLanguageSelectionCheckEdit.Properties.AutoWidth = true;
            this.showLanguageSelectionCheckEdit.Properties.Caption = "Sprachauswahl anzeigen";
            this.showLanguageSelectionCheckEdit.Size = new System.Drawing.Size(171, 19);
            this.showLanguageSelectionCheckEdit.TabIndex = 14;
            this.showLanguageSelectionCheckEdit.CheckedChanged += new System.EventHandler(this.checkBoxBreadcrumbNavigationVisible_CheckedChanged);
            // 
            // ConfigureWebProjectExtraMenuContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.name6TextBox);
            this.Controls.Add(this.name5TextBox);
            this.Controls.Add(this.name3TextBox);
            this.Controls.Add(this.name4TextBox);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.name2TextBox);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.name1TextBox);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.checkBoxExtraMenuVisible);
            this.Controls.Add(this.showLanguageSelectionCheckEdit);
            this.Controls.Add(this.checkBoxBreadcrumbsVisible);
            this.Name = "ConfigureWebProjectExtraMenuContentControl";
            this.Size = new System.Drawing.Size(502, 300);
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name6TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name5TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name3TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name4TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtraMenuVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBreadcrumbsVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showLanguageSelectionCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ExtraMenuLinkSelectButtonEdit name6TextBox;
        private ExtraMenuLinkSelectButtonEdit name5TextBox;
        private ExtraMenuLinkSelectButtonEdit name3TextBox;
        private ExtraMenuLinkSelectButtonEdit name4TextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private ExtraMenuLinkSelectButtonEdit name2TextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private ExtraMenuLinkSelectButtonEdit name1TextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl20;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl18;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl6;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxExtraMenuVisible;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxBreadcrumbsVisible;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit showLanguageSelectionCheckEdit;
    }
}
