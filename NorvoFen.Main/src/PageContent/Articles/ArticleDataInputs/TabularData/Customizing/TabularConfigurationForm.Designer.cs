namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing
{

    partial class TabularConfigurationForm
    {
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
            if (disposing)
            {
                // Tab pages that were taken out of the tab control are no longer
                // owned by the form and must be released here.
                foreach (var page in new[] { this.columnsTabPage, this.stylesTabPage, this.htmlTabPage })
                {
                    if (page != null && page.Parent == null)
                    {
                        page.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.tabularDataColumnsEditControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.TabularDataColumnsEditUserControl();
            this.selectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.columnsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.columnsGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.stylesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.stylesGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.tabularDataStylesSimpleEditUserControl1 = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.TabularDataStylesSimpleEditUserControl();
            this.htmlTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.htmlGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.tabularDataStylesFullEditUserControl1 = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.TabularDataStylesFullEditUserControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.columnsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnsGroupControl)).BeginInit();
            this.columnsGroupControl.SuspendLayout();
            this.stylesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGroupControl)).BeginInit();
            this.stylesGroupControl.SuspendLayout();
            this.htmlTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.htmlGroupControl)).BeginInit();
            this.htmlGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 495);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(734, 44);
            this.formBottomPanel1.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (185)))), ((int) (((byte) (185)))), ((int) (((byte) (185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(620, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (185)))), ((int) (((byte) (185)))), ((int) (((byte) (185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(521, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // tabularDataColumnsEditControl
            // 
            this.tabularDataColumnsEditControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.tabularDataColumnsEditControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabularDataColumnsEditControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.tabularDataColumnsEditControl.Appearance.Options.UseBackColor = true;
            this.tabularDataColumnsEditControl.Appearance.Options.UseFont = true;
            this.tabularDataColumnsEditControl.Appearance.Options.UseForeColor = true;
            this.tabularDataColumnsEditControl.AutoScrollPositionX = 0;
            this.tabularDataColumnsEditControl.AutoScrollPositionY = 0;
            this.tabularDataColumnsEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabularDataColumnsEditControl.Location = new System.Drawing.Point(40, 37);
            this.tabularDataColumnsEditControl.Name = "tabularDataColumnsEditControl";
            this.tabularDataColumnsEditControl.Size = new System.Drawing.Size(490, 416);
            this.tabularDataColumnsEditControl.TabIndex = 0;
            this.tabularDataColumnsEditControl.NeedUpdatUI += new System.EventHandler(this.tabularDataColumnsEditControl_NeedUpdatUI);
            // 
            // selectorControl
            // 
            this.selectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.selectorControl.Location = new System.Drawing.Point(0, 1);
            this.selectorControl.Name = "selectorControl";
            this.selectorControl.Size = new System.Drawing.Size(163, 494);
            this.selectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(163, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.columnsTabPage;
            this.tabControl.Size = new System.Drawing.Size(571, 494);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.columnsTabPage,
            this.stylesTabPage,
            this.htmlTabPage});
            // 
            // columnsTabPage
            // 
            this.columnsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (236)))), ((int) (((byte) (239)))));
            this.columnsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.columnsTabPage.Controls.Add(this.columnsGroupControl);
            this.columnsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.columnsTabPage.Name = "columnsTabPage";
            this.columnsTabPage.Size = new System.Drawing.Size(571, 494);
            // 
            // columnsGroupControl
            // 
            this.columnsGroupControl.Controls.Add(this.tabularDataColumnsEditControl);
            this.columnsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.columnsGroupControl.Name = "columnsGroupControl";
            this.columnsGroupControl.Size = new System.Drawing.Size(571, 494);
            this.columnsGroupControl.TabIndex = 0;
            this.columnsGroupControl.Text = "Spalten";
            // 
            // stylesTabPage
            // 
            this.stylesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (236)))), ((int) (((byte) (239)))));
            this.stylesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.stylesTabPage.Controls.Add(this.stylesGroupControl);
            this.stylesTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.stylesTabPage.Name = "stylesTabPage";
            this.stylesTabPage.Size = new System.Drawing.Size(571, 494);
            // 
            // stylesGroupControl
            // 
            this.stylesGroupControl.Controls.Add(this.tabularDataStylesSimpleEditUserControl1);
            this.stylesGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stylesGroupControl.Location = new System.Drawing.Point(0, 0);
            this.stylesGroupControl.Name = "stylesGroupControl";
            this.stylesGroupControl.Size = new System.Drawing.Size(571, 494);
            this.stylesGroupControl.TabIndex = 0;
            this.stylesGroupControl.Text = "Stile";
            // 
            // tabularDataStylesSimpleEditUserControl1
            // 
            this.tabularDataStylesSimpleEditUserControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabularDataStylesSimpleEditUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Options.UseBackColor = true;
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Options.UseFont = true;
            this.tabularDataStylesSimpleEditUserControl1.Appearance.Options.UseForeColor = true;
            this.tabularDataStylesSimpleEditUserControl1.AutoScrollPositionX = 0;
            this.tabularDataStylesSimpleEditUserControl1.AutoScrollPositionY = 0;
            this.tabularDataStylesSimpleEditUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabularDataStylesSimpleEditUserControl1.Location = new System.Drawing.Point(40, 37);
            this.tabularDataStylesSimpleEditUserControl1.Name = "tabularDataStylesSimpleEditUserControl1";
            this.tabularDataStylesSimpleEditUserControl1.Size = new System.Drawing.Size(490, 416);
            this.tabularDataStylesSimpleEditUserControl1.TabIndex = 0;
            // 
            // htmlTabPage
            // 
            this.htmlTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.htmlTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.htmlTabPage.Controls.Add(this.htmlGroupControl);
            this.htmlTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.htmlTabPage.Name = "htmlTabPage";
            this.htmlTabPage.Size = new System.Drawing.Size(571, 494);
            // 
            // htmlGroupControl
            // 
            this.htmlGroupControl.Controls.Add(this.tabularDataStylesFullEditUserControl1);
            this.htmlGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlGroupControl.Location = new System.Drawing.Point(0, 0);
            this.htmlGroupControl.Name = "htmlGroupControl";
            this.htmlGroupControl.Size = new System.Drawing.Size(571, 494);
            this.htmlGroupControl.TabIndex = 1;
            this.htmlGroupControl.Tag = "HTML";
            this.htmlGroupControl.Text = "HTML-Attribute";
            // 
            // tabularDataStylesFullEditUserControl1
            // 
            this.tabularDataStylesFullEditUserControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.tabularDataStylesFullEditUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabularDataStylesFullEditUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.tabularDataStylesFullEditUserControl1.Appearance.Options.UseBackColor = true;
            this.tabularDataStylesFullEditUserControl1.Appearance.Options.UseFont = true;
            this.tabularDataStylesFullEditUserControl1.Appearance.Options.UseForeColor = true;
            this.tabularDataStylesFullEditUserControl1.AutoScrollPositionX = 0;
            this.tabularDataStylesFullEditUserControl1.AutoScrollPositionY = 0;
            this.tabularDataStylesFullEditUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabularDataStylesFullEditUserControl1.Location = new System.Drawing.Point(40, 37);
            this.tabularDataStylesFullEditUserControl1.Name = "tabularDataStylesFullEditUserControl1";
            this.tabularDataStylesFullEditUserControl1.Size = new System.Drawing.Size(490, 416);
            this.tabularDataStylesFullEditUserControl1.TabIndex = 0;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(734, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // TabularConfigurationForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(734, 539);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.selectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabularConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguration";
            this.Load += new System.EventHandler(this.TabularDataColumnsEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.columnsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnsGroupControl)).EndInit();
            this.columnsGroupControl.ResumeLayout(false);
            this.stylesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stylesGroupControl)).EndInit();
            this.stylesGroupControl.ResumeLayout(false);
            this.htmlTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.htmlGroupControl)).EndInit();
            this.htmlGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private TabularDataColumnsEditUserControl tabularDataColumnsEditControl;
        private ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl selectorControl;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage columnsTabPage;
        private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs columnsGroupControl;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage stylesTabPage;
        private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs stylesGroupControl;
        private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage htmlTabPage;
        private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs htmlGroupControl;
        private TabularDataStylesFullEditUserControl tabularDataStylesFullEditUserControl1;
        private TabularDataStylesSimpleEditUserControl tabularDataStylesSimpleEditUserControl1;
        private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
    }
}
