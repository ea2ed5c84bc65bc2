namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.Category
{
	partial class ShopCategoryWidgetEditForm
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
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopCategoryWidgetEditForm));
            this.contentPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.localTempControl = new System.Windows.Forms.Panel();
            this.detailsPageControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.UrlEnterUserControl();
            this.categorySelectControl = new ShopCategorySelectControl();
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.itemTemplateControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControlWithImage();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.globalTempControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
            this.advancedArticleSettingsControl = new NorvoFen.Main.PageContent.Articles.Core.AdvancedArticleSettingsUserControl();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.symlinkInfoControl1 = new NorvoFen.Main.PageContent.Symlink.SymlinkInfoControl();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.localTempControl.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.separatorLine);
            this.contentPanel.Controls.Add(this.localTempControl);
            this.contentPanel.Controls.Add(this.globalTempControl);
            this.contentPanel.Controls.Add(this.advancedArticleSettingsControl);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 33);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
            this.contentPanel.Size = new System.Drawing.Size(521, 360);
            this.contentPanel.TabIndex = 0;
            // 
            // separatorLine
            // 
            this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.separatorLine.Location = new System.Drawing.Point(-26, 234);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(584, 1);
            this.separatorLine.TabIndex = 1;
            // 
            // localTempControl
            // 
            this.localTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.localTempControl.Controls.Add(this.detailsPageControl);
            this.localTempControl.Controls.Add(this.categorySelectControl);
            this.localTempControl.Controls.Add(this.myLabelControl2);
            this.localTempControl.Controls.Add(this.myLabelControl1);
            this.localTempControl.Controls.Add(this.itemTemplateControl);
            this.localTempControl.Controls.Add(this.myLabelControl3);
            this.localTempControl.Location = new System.Drawing.Point(19, 19);
            this.localTempControl.Name = "localTempControl";
            this.localTempControl.Size = new System.Drawing.Size(483, 198);
            this.localTempControl.TabIndex = 0;
            // 
            // detailsPageControl
            // 
            this.detailsPageControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.detailsPageControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.detailsPageControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.detailsPageControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.detailsPageControl.Appearance.Options.UseBackColor = true;
            this.detailsPageControl.Appearance.Options.UseFont = true;
            this.detailsPageControl.Appearance.Options.UseForeColor = true;
            this.detailsPageControl.AutoScrollPositionX = 0;
            this.detailsPageControl.AutoScrollPositionY = 0;
            this.detailsPageControl.CueText = "Klick zum URL auswählen";
            this.detailsPageControl.IsModified = true;
            this.detailsPageControl.Location = new System.Drawing.Point(0, 82);
            this.detailsPageControl.Margin = new System.Windows.Forms.Padding(0);
            this.detailsPageControl.Name = "detailsPageControl";
            this.detailsPageControl.Size = new System.Drawing.Size(483, 30);
            this.detailsPageControl.TabIndex = 3;
            this.detailsPageControl.ValueChanged += new System.EventHandler(this.detailsPageControl_ValueChanged);
            // 
            // categorySelectControl
            // 
            this.categorySelectControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.categorySelectControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.categorySelectControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.categorySelectControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.categorySelectControl.Appearance.Options.UseBackColor = true;
            this.categorySelectControl.Appearance.Options.UseFont = true;
            this.categorySelectControl.Appearance.Options.UseForeColor = true;
            this.categorySelectControl.AutoScrollPositionX = 0;
            this.categorySelectControl.AutoScrollPositionY = 0;
            this.categorySelectControl.IsModified = false;
            this.categorySelectControl.Location = new System.Drawing.Point(0, 22);
            this.categorySelectControl.Name = "categorySelectControl";
            this.categorySelectControl.Size = new System.Drawing.Size(483, 30);
            this.categorySelectControl.TabIndex = 1;
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(0, 0);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(156, 19);
            this.myLabelControl2.TabIndex = 0;
            this.myLabelControl2.Text = "Diese Kategorie anzeigen:";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 62);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(111, 19);
            this.myLabelControl1.TabIndex = 2;
            this.myLabelControl1.Text = "Artikel-Detailseite:";
            // 
            // itemTemplateControl
            // 
            this.itemTemplateControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.itemTemplateControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.itemTemplateControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.itemTemplateControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.itemTemplateControl.Appearance.Options.UseBackColor = true;
            this.itemTemplateControl.Appearance.Options.UseFont = true;
            this.itemTemplateControl.Appearance.Options.UseForeColor = true;
            this.itemTemplateControl.AutoScrollPositionX = 0;
            this.itemTemplateControl.AutoScrollPositionY = 0;
            this.itemTemplateControl.ControlValue = null;
            this.itemTemplateControl.IsModified = false;
            this.itemTemplateControl.Location = new System.Drawing.Point(0, 145);
            this.itemTemplateControl.Name = "itemTemplateControl";
            this.itemTemplateControl.Size = new System.Drawing.Size(483, 50);
            this.itemTemplateControl.TabIndex = 5;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(0, 124);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(73, 19);
            this.myLabelControl3.TabIndex = 4;
            this.myLabelControl3.Text = "Darstellung:";
            // 
            // globalTempControl
            // 
            this.globalTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.globalTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.globalTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.globalTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.globalTempControl.Appearance.Options.UseBackColor = true;
            this.globalTempControl.Appearance.Options.UseFont = true;
            this.globalTempControl.Appearance.Options.UseForeColor = true;
            this.globalTempControl.AutoScrollPositionX = 0;
            this.globalTempControl.AutoScrollPositionY = 0;
            this.globalTempControl.Location = new System.Drawing.Point(19, 250);
            this.globalTempControl.Margin = new System.Windows.Forms.Padding(0);
            this.globalTempControl.Name = "globalTempControl";
            this.globalTempControl.Size = new System.Drawing.Size(481, 62);
            this.globalTempControl.TabIndex = 2;
            // 
            // advancedArticleSettingsControl
            // 
            this.advancedArticleSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedArticleSettingsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.advancedArticleSettingsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.advancedArticleSettingsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            this.advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            this.advancedArticleSettingsControl.AutoScrollPositionX = 0;
            this.advancedArticleSettingsControl.AutoScrollPositionY = 0;
            this.advancedArticleSettingsControl.Location = new System.Drawing.Point(19, 324);
            this.advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            this.advancedArticleSettingsControl.Size = new System.Drawing.Size(483, 20);
            this.advancedArticleSettingsControl.TabIndex = 3;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 393);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(521, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(308, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonOptions.ImageOptions.SvgImage")));
            this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.Location = new System.Drawing.Point(15, 9);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOptions.Size = new System.Drawing.Size(26, 26);
            this.buttonOptions.TabIndex = 2;
            this.buttonOptions.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(407, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(521, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // symlinkInfoControl1
            // 
            this.symlinkInfoControl1.BackColor = System.Drawing.Color.White;
            this.symlinkInfoControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.symlinkInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.symlinkInfoControl1.Location = new System.Drawing.Point(0, 1);
            this.symlinkInfoControl1.Name = "symlinkInfoControl1";
            this.symlinkInfoControl1.Size = new System.Drawing.Size(521, 32);
            this.symlinkInfoControl1.TabIndex = 2;
            this.symlinkInfoControl1.TabStop = false;
            // 
            // ShopCategoryWidgetEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(521, 437);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.symlinkInfoControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopCategoryWidgetEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kategorie";
            this.Load += new System.EventHandler(this.ShopCategoryWidgetEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.localTempControl.ResumeLayout(false);
            this.localTempControl.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl contentPanel;
		private NorvoFen.Main.PageContent.Articles.Core.AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private System.Windows.Forms.Panel localTempControl;
		private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControlWithImage itemTemplateControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private ShopCategorySelectControl categorySelectControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
		private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.UrlEnterUserControl detailsPageControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
		private NorvoFen.Main.PageContent.Symlink.SymlinkInfoControl symlinkInfoControl1;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl separatorLine;
		private NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl globalTempControl;
	}
}
