namespace NorvoFen.Main.Shop.Articles {
    partial class ShopArticleEditForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.shopTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.articleTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.editControl = new NorvoFen.Main.Shop.Articles.ShopArticleCoreEditControl();
            this.imagesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.imagesControl = new NorvoFen.Main.Shop.Articles.ShopArticleImagesControl();
            this.seoTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.shopArticleGoogleControl = new NorvoFen.Main.Shop.Articles.ShopArticleGoogleControl();
            this.categoriesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.categoriesControl = new NorvoFen.Main.Shop.Articles.ShopArticleCategoriesControl();
            this.variantsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl9 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.variantsControl = new NorvoFen.Main.Shop.ArticleVariants.MainShopArticleVariantsControl();
            this.optionsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.articleOptionsControl = new NorvoFen.Main.Shop.Articles.ShopArticleOptionsControl();
            this.shopLimitedInfoControl1 = new NorvoFen.Main.Shop.Helper.ShopLimitedInfoControl();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shopTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.articleTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.imagesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs4)).BeginInit();
            this.myGroupControlForArrowDialogs4.SuspendLayout();
            this.seoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs3)).BeginInit();
            this.myGroupControlForArrowDialogs3.SuspendLayout();
            this.categoriesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
            this.myGroupControlForArrowDialogs1.SuspendLayout();
            this.variantsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
            this.groupControl9.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).BeginInit();
            this.myGroupControlForArrowDialogs2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 659);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(934, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(820, 9);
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
            this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(721, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // shopTabPageSelectorControl
            // 
            this.shopTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.shopTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.shopTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.shopTabPageSelectorControl.Name = "shopTabPageSelectorControl";
            this.shopTabPageSelectorControl.Size = new System.Drawing.Size(171, 626);
            this.shopTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(171, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.articleTabPage;
            this.tabControl.Size = new System.Drawing.Size(763, 626);
            this.tabControl.TabIndex = 22;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.articleTabPage,
            this.imagesTabPage,
            this.seoTabPage,
            this.categoriesTabPage,
            this.variantsTabPage,
            this.optionsTabPage});
            // 
            // articleTabPage
            // 
            this.articleTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.articleTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.articleTabPage.Controls.Add(this.groupControl1);
            this.articleTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.articleTabPage.Name = "articleTabPage";
            this.articleTabPage.Size = new System.Drawing.Size(761, 601);
            this.articleTabPage.Text = "Artikel";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.editControl);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(761, 601);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Artikel";
            // 
            // editControl
            // 
            this.editControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.editControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.editControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.editControl.Appearance.Options.UseBackColor = true;
            this.editControl.Appearance.Options.UseFont = true;
            this.editControl.Appearance.Options.UseForeColor = true;
            this.editControl.AutoScrollPositionX = 0;
            this.editControl.AutoScrollPositionY = 0;
            this.editControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editControl.Location = new System.Drawing.Point(40, 40);
            this.editControl.Name = "editControl";
            this.editControl.Size = new System.Drawing.Size(680, 520);
            this.editControl.TabIndex = 0;
            this.editControl.NeedUpdateUI += new System.EventHandler(this.editControl_NeedUpdateUI);
            // 
            // imagesTabPage
            // 
            this.imagesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.imagesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.imagesTabPage.Controls.Add(this.myGroupControlForArrowDialogs4);
            this.imagesTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.imagesTabPage.Name = "imagesTabPage";
            this.imagesTabPage.Size = new System.Drawing.Size(761, 641);
            this.imagesTabPage.Text = "Bilder";
            // 
            // myGroupControlForArrowDialogs4
            // 
            this.myGroupControlForArrowDialogs4.Controls.Add(this.imagesControl);
            this.myGroupControlForArrowDialogs4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs4.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs4.Name = "myGroupControlForArrowDialogs4";
            this.myGroupControlForArrowDialogs4.Size = new System.Drawing.Size(761, 641);
            this.myGroupControlForArrowDialogs4.TabIndex = 1;
            this.myGroupControlForArrowDialogs4.Text = "Bilder";
            // 
            // imagesControl
            // 
            this.imagesControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.imagesControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.imagesControl.Appearance.Options.UseBackColor = true;
            this.imagesControl.Appearance.Options.UseFont = true;
            this.imagesControl.Appearance.Options.UseForeColor = true;
            this.imagesControl.AutoScrollPositionX = 0;
            this.imagesControl.AutoScrollPositionY = 0;
            this.imagesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagesControl.Location = new System.Drawing.Point(40, 40);
            this.imagesControl.Name = "imagesControl";
            this.imagesControl.Size = new System.Drawing.Size(680, 560);
            this.imagesControl.TabIndex = 0;
            this.imagesControl.NeedUpdateUI += new System.EventHandler(this.imagesControl_NeedUpdateUI);
            // 
            // seoTabPage
            // 
            this.seoTabPage.Controls.Add(this.myGroupControlForArrowDialogs3);
            this.seoTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.seoTabPage.Name = "seoTabPage";
            this.seoTabPage.Size = new System.Drawing.Size(761, 641);
            this.seoTabPage.Text = "Google";
            // 
            // myGroupControlForArrowDialogs3
            // 
            this.myGroupControlForArrowDialogs3.Controls.Add(this.shopArticleGoogleControl);
            this.myGroupControlForArrowDialogs3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs3.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs3.Name = "myGroupControlForArrowDialogs3";
            this.myGroupControlForArrowDialogs3.Size = new System.Drawing.Size(761, 641);
            this.myGroupControlForArrowDialogs3.TabIndex = 2;
            this.myGroupControlForArrowDialogs3.Text = "Google";
            // 
            // shopArticleGoogleControl
            // 
            this.shopArticleGoogleControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.shopArticleGoogleControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shopArticleGoogleControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.shopArticleGoogleControl.Appearance.Options.UseBackColor = true;
            this.shopArticleGoogleControl.Appearance.Options.UseFont = true;
            this.shopArticleGoogleControl.Appearance.Options.UseForeColor = true;
            this.shopArticleGoogleControl.AutoScrollPositionX = 0;
            this.shopArticleGoogleControl.AutoScrollPositionY = 0;
            this.shopArticleGoogleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shopArticleGoogleControl.Location = new System.Drawing.Point(40, 40);
            this.shopArticleGoogleControl.Name = "shopArticleGoogleControl";
            this.shopArticleGoogleControl.Size = new System.Drawing.Size(680, 560);
            this.shopArticleGoogleControl.TabIndex = 0;
            this.shopArticleGoogleControl.NeedUpdateUI += new System.EventHandler(this.shopArticleGoogleControl_NeedUpdateUI);
            // 
            // categoriesTabPage
            // 
            this.categoriesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.categoriesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.categoriesTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
            this.categoriesTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.categoriesTabPage.Name = "categoriesTabPage";
            this.categoriesTabPage.Size = new System.Drawing.Size(761, 641);
            this.categoriesTabPage.Text = "Kategorien";
            // 
            // myGroupControlForArrowDialogs1
            // 
            this.myGroupControlForArrowDialogs1.Controls.Add(this.categoriesControl);
            this.myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
            this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(761, 641);
            this.myGroupControlForArrowDialogs1.TabIndex = 1;
            this.myGroupControlForArrowDialogs1.Text = "Kategorien";
            // 
            // categoriesControl
            // 
            this.categoriesControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.categoriesControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.categoriesControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.categoriesControl.Appearance.Options.UseBackColor = true;
            this.categoriesControl.Appearance.Options.UseFont = true;
            this.categoriesControl.Appearance.Options.UseForeColor = true;
            this.categoriesControl.AutoScrollPositionX = 0;
            this.categoriesControl.AutoScrollPositionY = 0;
            this.categoriesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoriesControl.Location = new System.Drawing.Point(40, 40);
            this.categoriesControl.Name = "categoriesControl";
            this.categoriesControl.Size = new System.Drawing.Size(680, 560);
            this.categoriesControl.TabIndex = 0;
            this.categoriesControl.NeedUpdateUI += new System.EventHandler(this.shopArticleCategoriesControl1_NeedUpdateUI);
            // 
            // variantsTabPage
            // 
            this.variantsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.variantsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.variantsTabPage.Controls.Add(this.groupControl9);
            this.variantsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.variantsTabPage.Name = "variantsTabPage";
            this.variantsTabPage.Size = new System.Drawing.Size(761, 641);
            this.variantsTabPage.Text = "Kodierung";
            // 
            // groupControl9
            // 
            this.groupControl9.Controls.Add(this.variantsControl);
            this.groupControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl9.Location = new System.Drawing.Point(0, 0);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(761, 641);
            this.groupControl9.TabIndex = 0;
            this.groupControl9.Text = "Varianten";
            // 
            // variantsControl
            // 
            this.variantsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.variantsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.variantsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.variantsControl.Appearance.Options.UseBackColor = true;
            this.variantsControl.Appearance.Options.UseFont = true;
            this.variantsControl.Appearance.Options.UseForeColor = true;
            this.variantsControl.AutoScrollPositionX = 0;
            this.variantsControl.AutoScrollPositionY = 0;
            this.variantsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variantsControl.Location = new System.Drawing.Point(40, 40);
            this.variantsControl.Name = "variantsControl";
            this.variantsControl.Size = new System.Drawing.Size(680, 560);
            this.variantsControl.TabIndex = 0;
            this.variantsControl.CountChanged += new System.EventHandler(this.variantsControl_CountChanged);
            this.variantsControl.NeedUpdateUI += new System.EventHandler(this.variantsControl_NeedUpdateUI);
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.optionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.optionsTabPage.Controls.Add(this.myGroupControlForArrowDialogs2);
            this.optionsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.Size = new System.Drawing.Size(761, 641);
            this.optionsTabPage.Text = "Optionen";
            // 
            // myGroupControlForArrowDialogs2
            // 
            this.myGroupControlForArrowDialogs2.Controls.Add(this.articleOptionsControl);
            this.myGroupControlForArrowDialogs2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs2.Name = "myGroupControlForArrowDialogs2";
            this.myGroupControlForArrowDialogs2.Size = new System.Drawing.Size(761, 641);
            this.myGroupControlForArrowDialogs2.TabIndex = 0;
            this.myGroupControlForArrowDialogs2.Text = "Optionen";
            // 
            // articleOptionsControl
            // 
            this.articleOptionsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.articleOptionsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleOptionsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.articleOptionsControl.Appearance.Options.UseBackColor = true;
            this.articleOptionsControl.Appearance.Options.UseFont = true;
            this.articleOptionsControl.Appearance.Options.UseForeColor = true;
            this.articleOptionsControl.AutoScrollPositionX = 0;
            this.articleOptionsControl.AutoScrollPositionY = 0;
            this.articleOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.articleOptionsControl.Location = new System.Drawing.Point(40, 40);
            this.articleOptionsControl.Name = "articleOptionsControl";
            this.articleOptionsControl.Size = new System.Drawing.Size(680, 560);
            this.articleOptionsControl.TabIndex = 0;
            this.articleOptionsControl.NeedUpdateUI += new System.EventHandler(this.articleOptionsControl_NeedUpdateUI);
            // 
            // shopLimitedInfoControl1
            // 
            this.shopLimitedInfoControl1.BackColor = System.Drawing.Color.White;
            this.shopLimitedInfoControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shopLimitedInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.shopLimitedInfoControl1.Location = new System.Drawing.Point(0, 1);
            this.shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
            this.shopLimitedInfoControl1.Size = new System.Drawing.Size(934, 32);
            this.shopLimitedInfoControl1.TabIndex = 0;
            this.shopLimitedInfoControl1.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tabControl);
            this.panelControl1.Controls.Add(this.shopTabPageSelectorControl);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 33);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(934, 626);
            this.panelControl1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(934, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ShopArticleEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(934, 703);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.shopLimitedInfoControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(936, 735);
            this.Name = "ShopArticleEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Artikel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShopArticleEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ShopArticleEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shopTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.articleTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.imagesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs4)).EndInit();
            this.myGroupControlForArrowDialogs4.ResumeLayout(false);
            this.seoTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs3)).EndInit();
            this.myGroupControlForArrowDialogs3.ResumeLayout(false);
            this.categoriesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
            this.myGroupControlForArrowDialogs1.ResumeLayout(false);
            this.variantsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
            this.groupControl9.ResumeLayout(false);
            this.optionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).EndInit();
            this.myGroupControlForArrowDialogs2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl shopTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage articleTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage variantsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl9;
        private NorvoFen.Main.Shop.ArticleVariants.MainShopArticleVariantsControl variantsControl;
        private ShopArticleCoreEditControl editControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage categoriesTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
        private ShopArticleCategoriesControl categoriesControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage imagesTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs4;
        private ShopArticleImagesControl imagesControl;
        private NorvoFen.Main.Shop.Helper.ShopLimitedInfoControl shopLimitedInfoControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage optionsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs2;
        private ShopArticleOptionsControl articleOptionsControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage seoTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs3;
        private ShopArticleGoogleControl shopArticleGoogleControl;
    }
}
