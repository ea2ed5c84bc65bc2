namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.SearchResults
{
    partial class ShopSearchResultsWidgetEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl contentPanel;
        private NorvoFen.Main.PageContent.Articles.Core.AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline.SingleHeadlineUserControlNew headlineControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private System.Windows.Forms.Panel tempControl;
        private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControl itemTemplateControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private Symlink.SymlinkInfoControl symlinkInfoControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopSearchResultsWidgetEditForm));
            contentPanel = new ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            tempControl = new System.Windows.Forms.Panel();
            itemTemplateControl = new ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControl();
            myLabelControl3 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            advancedArticleSettingsControl = new Core.AdvancedArticleSettingsUserControl();
            headlineControl = new ArticleDataInputs.Headline.SingleHeadlineUserControlNew();
            formBottomPanel1 = new ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            buttonOK = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonOptions = new ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            buttonCancel = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            formTopHorizontalLine = new ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            symlinkInfoControl1 = new Symlink.SymlinkInfoControl();
            ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            tempControl.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // contentPanel
            // 
            contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            contentPanel.Appearance.Options.UseBackColor = true;
            contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            contentPanel.Controls.Add(tempControl);
            contentPanel.Controls.Add(advancedArticleSettingsControl);
            contentPanel.Controls.Add(headlineControl);
            contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            contentPanel.Location = new System.Drawing.Point(0, 33);
            contentPanel.Name = "contentPanel";
            contentPanel.Padding = new System.Windows.Forms.Padding(16);
            contentPanel.Size = new System.Drawing.Size(490, 166);
            contentPanel.TabIndex = 0;
            // 
            // tempControl
            // 
            tempControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tempControl.Controls.Add(itemTemplateControl);
            tempControl.Controls.Add(myLabelControl3);
            tempControl.Location = new System.Drawing.Point(19, 65);
            tempControl.Name = "tempControl";
            tempControl.Size = new System.Drawing.Size(452, 53);
            tempControl.TabIndex = 1;
            // 
            // itemTemplateControl
            // 
            itemTemplateControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            itemTemplateControl.Location = new System.Drawing.Point(0, 21);
            itemTemplateControl.Name = "itemTemplateControl";
            itemTemplateControl.Size = new System.Drawing.Size(452, 30);
            itemTemplateControl.TabIndex = 1;
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            myLabelControl3.Appearance.Options.UseFont = true;
            myLabelControl3.Appearance.Options.UseForeColor = true;
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new System.Drawing.Point(0, 0);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new System.Drawing.Size(73, 19);
            myLabelControl3.TabIndex = 0;
            myLabelControl3.Text = "Darstellung:";
            // 
            // advancedArticleSettingsControl
            // 
            advancedArticleSettingsControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            advancedArticleSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            advancedArticleSettingsControl.AutoScrollPositionX = 0;
            advancedArticleSettingsControl.AutoScrollPositionY = 0;
            advancedArticleSettingsControl.Location = new System.Drawing.Point(19, 130);
            advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            advancedArticleSettingsControl.Size = new System.Drawing.Size(452, 20);
            advancedArticleSettingsControl.TabIndex = 2;
            // 
            // headlineControl
            // 
            headlineControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            headlineControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            headlineControl.Appearance.BackColor2 = System.Drawing.Color.FromArgb(206, 206, 206);
            headlineControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headlineControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            headlineControl.Appearance.Options.UseBackColor = true;
            headlineControl.Appearance.Options.UseFont = true;
            headlineControl.Appearance.Options.UseForeColor = true;
            headlineControl.AutoScrollPositionX = 0;
            headlineControl.AutoScrollPositionY = 0;
            headlineControl.CueText = "Überschrift";
            headlineControl.Location = new System.Drawing.Point(19, 19);
            headlineControl.Name = "headlineControl";
            headlineControl.Size = new System.Drawing.Size(452, 30);
            headlineControl.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 199);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(490, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOK.Location = new System.Drawing.Point(277, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonOptions
            // 
            buttonOptions.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            buttonOptions.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonOptions.ImageOptions.SvgImage");
            buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOptions.Location = new System.Drawing.Point(15, 9);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            buttonOptions.Size = new System.Drawing.Size(26, 26);
            buttonOptions.TabIndex = 2;
            buttonOptions.TabStop = false;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCancel.Location = new System.Drawing.Point(376, 9);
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
            formTopHorizontalLine.Size = new System.Drawing.Size(490, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // symlinkInfoControl1
            // 
            symlinkInfoControl1.BackColor = System.Drawing.Color.White;
            symlinkInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
            symlinkInfoControl1.Name = "symlinkInfoControl";
            symlinkInfoControl1.Size = new System.Drawing.Size(490, 32);
            symlinkInfoControl1.TabIndex = 13;
            symlinkInfoControl1.TabStop = false;
            symlinkInfoControl1.Text = "";
            // 
            // ShopSearchResultsWidgetEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(490, 243);
            Controls.Add(contentPanel);
            Controls.Add(symlinkInfoControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShopSearchResultsWidgetEditForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Suchergebnisse";
            Load += ShopSearchResultsWidgetEditForm_Load;
            ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            tempControl.ResumeLayout(false);
            tempControl.PerformLayout();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
