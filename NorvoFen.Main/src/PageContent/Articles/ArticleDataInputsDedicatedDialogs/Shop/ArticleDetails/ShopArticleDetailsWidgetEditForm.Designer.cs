namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.ArticleDetails
{
    partial class ShopArticleDetailsWidgetEditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopArticleDetailsWidgetEditForm));
            contentPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            localTempControl = new System.Windows.Forms.Panel();
            itemTemplateControl = new Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControlWithImage();
            myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            advancedArticleSettingsControl = new Articles.Core.AdvancedArticleSettingsUserControl();
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            symlinkInfoControl1 = new Symlink.SymlinkInfoControl();
            separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            globalTempControl = new Articles.Common.Main.ArticleSurfaceEditorUserControl();
            ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            localTempControl.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // contentPanel
            // 
            contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            contentPanel.Appearance.Options.UseBackColor = true;
            contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            contentPanel.Controls.Add(separatorLine);
            contentPanel.Controls.Add(globalTempControl);
            contentPanel.Controls.Add(localTempControl);
            contentPanel.Controls.Add(advancedArticleSettingsControl);
            contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            contentPanel.Location = new System.Drawing.Point(0, 33);
            contentPanel.Name = "contentPanel";
            contentPanel.Padding = new System.Windows.Forms.Padding(16);
            contentPanel.Size = new System.Drawing.Size(498, 287);
            contentPanel.TabIndex = 0;
            // 
            // localTempControl
            // 
            localTempControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            localTempControl.Controls.Add(itemTemplateControl);
            localTempControl.Controls.Add(myLabelControl1);
            localTempControl.Controls.Add(myLabelControl3);
            localTempControl.Location = new System.Drawing.Point(19, 19);
            localTempControl.Name = "localTempControl";
            localTempControl.Size = new System.Drawing.Size(460, 123);
            localTempControl.TabIndex = 0;
            // 
            // itemTemplateControl
            // 
            itemTemplateControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            itemTemplateControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            itemTemplateControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemTemplateControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            itemTemplateControl.Appearance.Options.UseBackColor = true;
            itemTemplateControl.Appearance.Options.UseFont = true;
            itemTemplateControl.Appearance.Options.UseForeColor = true;
            itemTemplateControl.AutoScrollPositionX = 0;
            itemTemplateControl.AutoScrollPositionY = 0;
            itemTemplateControl.ControlValue = null;
            itemTemplateControl.IsModified = false;
            itemTemplateControl.Location = new System.Drawing.Point(0, 70);
            itemTemplateControl.Name = "itemTemplateControl";
            itemTemplateControl.Size = new System.Drawing.Size(460, 50);
            itemTemplateControl.TabIndex = 2;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            myLabelControl1.Appearance.Options.UseFont = true;
            myLabelControl1.Appearance.Options.UseForeColor = true;
            myLabelControl1.Appearance.Options.UseTextOptions = true;
            myLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            myLabelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            myLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new System.Drawing.Point(0, 0);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new System.Drawing.Size(460, 40);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Konfigurieren Sie hier den Platzhalter, an dessen Stelle später Details der einzelnen Artikel angezeigt werden.";
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            myLabelControl3.Appearance.Options.UseFont = true;
            myLabelControl3.Appearance.Options.UseForeColor = true;
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new System.Drawing.Point(0, 49);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new System.Drawing.Size(73, 19);
            myLabelControl3.TabIndex = 1;
            myLabelControl3.Text = "Darstellung:";
            // 
            // advancedArticleSettingsControl
            // 
            advancedArticleSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            advancedArticleSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            advancedArticleSettingsControl.AutoScrollPositionX = 0;
            advancedArticleSettingsControl.AutoScrollPositionY = 0;
            advancedArticleSettingsControl.Location = new System.Drawing.Point(19, 251);
            advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            advancedArticleSettingsControl.Size = new System.Drawing.Size(460, 20);
            advancedArticleSettingsControl.TabIndex = 3;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 320);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(498, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOK.Location = new System.Drawing.Point(285, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonOptions
            // 
            buttonOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonOptions.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonOptions.ImageOptions.SvgImage");
            buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOptions.Location = new System.Drawing.Point(15, 9);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonOptions.Size = new System.Drawing.Size(26, 26);
            buttonOptions.TabIndex = 2;
            buttonOptions.TabStop = false;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCancel.Location = new System.Drawing.Point(384, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(498, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // symlinkInfoControl1
            // 
            symlinkInfoControl1.BackColor = System.Drawing.Color.White;
            symlinkInfoControl1.Cursor = System.Windows.Forms.Cursors.Default;
            symlinkInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
            symlinkInfoControl1.Name = "symlinkInfoControl1";
            symlinkInfoControl1.Size = new System.Drawing.Size(498, 32);
            symlinkInfoControl1.TabIndex = 2;
            symlinkInfoControl1.TabStop = false;
            // 
            // separatorLine
            // 
            separatorLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            separatorLine.Location = new System.Drawing.Point(-26, 160);
            separatorLine.Margin = new System.Windows.Forms.Padding(0);
            separatorLine.Name = "separatorLine";
            separatorLine.Size = new System.Drawing.Size(584, 1);
            separatorLine.TabIndex = 1;
            // 
            // globalTempControl
            // 
            globalTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            globalTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            globalTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            globalTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            globalTempControl.Appearance.Options.UseBackColor = true;
            globalTempControl.Appearance.Options.UseFont = true;
            globalTempControl.Appearance.Options.UseForeColor = true;
            globalTempControl.AutoScrollPositionX = 0;
            globalTempControl.AutoScrollPositionY = 0;
            globalTempControl.Location = new System.Drawing.Point(19, 177);
            globalTempControl.Margin = new System.Windows.Forms.Padding(0);
            globalTempControl.Name = "globalTempControl";
            globalTempControl.Size = new System.Drawing.Size(460, 62);
            globalTempControl.TabIndex = 2;
            // 
            // ShopArticleDetailsWidgetEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(498, 364);
            Controls.Add(contentPanel);
            Controls.Add(formBottomPanel1);
            Controls.Add(symlinkInfoControl1);
            Controls.Add(formTopHorizontalLine);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShopArticleDetailsWidgetEditForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Shop-Artikel";
            Load += ShopArticleDetailsWidgetEditForm_Load;
            ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            localTempControl.ResumeLayout(false);
            localTempControl.PerformLayout();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel localTempControl;
        private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
        private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private Symlink.SymlinkInfoControl symlinkInfoControl1;
        private Articles.Core.AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControlWithImage itemTemplateControl;
        private ExtendedControls.Core.General.LineUserControl separatorLine;
        private Articles.Common.Main.ArticleSurfaceEditorUserControl globalTempControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl contentPanel;
    }
}
