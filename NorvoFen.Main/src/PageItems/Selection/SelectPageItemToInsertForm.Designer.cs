namespace NorvoFen.Main.PageItems.Selection
{
	partial class SelectPageItemToInsertForm
	{
    private System.ComponentModel.IContainer components;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
    private SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControl styleListView;
    private SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControlClient myArticleSelectGalleryControlClient1;
    private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    private SolsaRel.Specialized.TextTabs.TextTabsLargeControl rootCategoriesListView;
    private SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControlClient myArticleSelectGalleryControlClient2;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPageItemToInsertForm));
      this.styleListView = new SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControl();
      this.myArticleSelectGalleryControlClient1 = new SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControlClient();
      this.myArticleSelectGalleryControlClient2 = new SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControlClient();
      this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
      this.rootCategoriesListView = new SolsaRel.Specialized.TextTabs.TextTabsLargeControl();
      ((System.ComponentModel.ISupportInitialize)(this.styleListView)).BeginInit();
      this.styleListView.SuspendLayout();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // styleListView
      // 
      this.styleListView.Controls.Add(this.myArticleSelectGalleryControlClient1);
      this.styleListView.DesignGalleryGroupIndex = 0;
      this.styleListView.DesignGalleryItemIndex = 0;
      resources.ApplyResources(this.styleListView, "styleListView");
      this.styleListView.Name = "styleListView";
      this.styleListView.SelectedIndexchanged += new System.EventHandler(this.styleListView_SelectedIndexChanged);
      this.styleListView.DoubleClick += new System.EventHandler(this.styleListView_DoubleClick);
      // 
      // myArticleSelectGalleryControlClient1
      // 
      this.myArticleSelectGalleryControlClient1.GalleryControl = this.styleListView;
      resources.ApplyResources(this.myArticleSelectGalleryControlClient1, "myArticleSelectGalleryControlClient1");
      // 
      // myArticleSelectGalleryControlClient2
      // 
      this.myArticleSelectGalleryControlClient2.GalleryControl = null;
      resources.ApplyResources(this.myArticleSelectGalleryControlClient2, "myArticleSelectGalleryControlClient2");
      // 
      // buttonCancel
      // 
      this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.WantDrawFocusRectangle = true;
      // 
      // buttonOK
      // 
      this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // formBottomPanel1
      // 
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
      this.formBottomPanel1.Name = "formBottomPanel1";
      // 
      // rootCategoriesListView
      // 
      resources.ApplyResources(this.rootCategoriesListView, "rootCategoriesListView");
      this.rootCategoriesListView.Name = "rootCategoriesListView";
      this.rootCategoriesListView.SelectedIndex = -1;
      this.rootCategoriesListView.SelectedIndexChanged += new System.EventHandler(this.rootCategoriesListView_SelectedRootCategoryChanged);
      // 
      // SelectPageItemToInsertForm
      // 
      this.AcceptButton = this.buttonOK;
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SelectPageItemToInsertForm.Appearance.BackColor")));
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SelectPageItemToInsertForm.Appearance.Font")));
      this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("SelectPageItemToInsertForm.Appearance.ForeColor")));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.styleListView);
      this.Controls.Add(this.formBottomPanel1);
      this.Controls.Add(this.rootCategoriesListView);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SelectPageItemToInsertForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectPageItemToInsertForm_FormClosing);
      this.Load += new System.EventHandler(this.SelectPageItemToInsertForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.styleListView)).EndInit();
      this.styleListView.ResumeLayout(false);
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
	}
}
