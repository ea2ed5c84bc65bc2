namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.PromotedArticle
{
    partial class ShopArticleSelectSummaryControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.pictureBox1.Image = null;
                this._imageInfo?.NormalImage?.Dispose();
                this._imageInfo?.HoverImage?.Dispose();
                this._imageInfo = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyPictureBox();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonSelectArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleManagement = new DevExpress.XtraBars.BarButtonItem();
            this.imagePopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(511, 123);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonSelectArticle,
            this.buttonEditArticle,
            this.buttonArticleManagement});
            this.barManager.MaxItemId = 9;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(511, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 123);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(511, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 123);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(511, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 123);
            // 
            // buttonSelectArticle
            // 
            this.buttonSelectArticle.Caption = "Anderer Artikel";
            this.buttonSelectArticle.Id = 5;
            this.buttonSelectArticle.Name = "buttonSelectArticle";
            this.buttonSelectArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSelectArticle_ItemClick);
            // 
            // buttonEditArticle
            // 
            this.buttonEditArticle.Caption = "Bearbeiten";
            this.buttonEditArticle.Id = 7;
            this.buttonEditArticle.Name = "buttonEditArticle";
            this.buttonEditArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditArticle_ItemClick);
            // 
            // buttonArticleManagement
            // 
            this.buttonArticleManagement.Caption = "In Artikelverwaltung anzeigen";
            this.buttonArticleManagement.Id = 8;
            this.buttonArticleManagement.Name = "buttonArticleManagement";
            this.buttonArticleManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleManagement_ItemClick);
            // 
            // imagePopupMenu
            // 
            this.imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectArticle, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleManagement)});
            this.imagePopupMenu.Manager = this.barManager;
            this.imagePopupMenu.Name = "imagePopupMenu";
            // 
            // ShopArticleSelectSummaryControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ShopArticleSelectSummaryControl";
            this.Size = new System.Drawing.Size(511, 123);
            this.Load += new System.EventHandler(this.ShopArticleSelectSummaryControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyPictureBox pictureBox1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonSelectArticle;
        private DevExpress.XtraBars.BarButtonItem buttonEditArticle;
        private DevExpress.XtraBars.BarButtonItem buttonArticleManagement;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu imagePopupMenu;
    }
}
