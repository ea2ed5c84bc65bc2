/*
 * Edits one shop category in a dialog whose four sub-controls (core data, image, Google and
 * articles) each sit on a tab page picked from a side list box. Initialize must run before the
 * form loads: it keeps the model and hands it to every sub-control. Loading fills the lists and
 * then copies model values into the controls, and OK copies them back into the model. A
 * NeedUpdateUI event from any sub-control triggers a UI update that enables OK only when all four
 * report CanStore.
 */
using System;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.Main.Shop.Helper;

namespace NorvoFen.Main.Shop.Categories
{
	public class ShopCategoryEditForm : ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		/// <summary>
		/// The one model shared with all sub-controls; checkNeedCanStoreCategory reads its Id to
		/// tell whether it has been stored yet.
		/// </summary>
		ShopCategoryModel _model;
		private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
		private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
		private ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl selectorControl;
		private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
		private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage categoryTabPage;
		private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
		private ShopCategoryCoreEditControl categoryControl;
		private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage imageTabPage;
		private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs2;
		private ShopCategoryImageEditControl imageControl;
		private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage articlesTabPage;
		private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs3;
		private ShopCategoryArticlesEditControl articlesControl;
		private ShopLimitedInfoControl shopLimitedInfoControl1;
		private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;

		private ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage seoTabPage;

		private ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
		private ShopCategoryGoogleControl shopCategoryGoogleControl;

		private System.ComponentModel.IContainer components = null;

		#region Constructors

		public ShopCategoryEditForm()
		{
			InitializeComponent();
		}


		public void Initialize(ShopCategoryModel model)
		{
			_model = model;
			categoryControl.Initialize(model);
			imageControl.Initialize(model);
			// The articles control gets checkNeedCanStoreCategory as a callback, so it can ask the
			// form to make sure the category is stored before it goes on.
			articlesControl.Initialize(model, checkNeedCanStoreCategory);
			shopCategoryGoogleControl.Initialize(model);
		}


		/// <summary>
		/// Returns true at once when the category has a positive Id. For a new category (Id null or
		/// zero or less), it stores the model only if OK is currently enabled and then returns
		/// true. Example: Id is null and the image control reports CanStore false, so OK stays
		/// disabled, nothing is stored and the result is false.
		/// </summary>
		bool checkNeedCanStoreCategory()
		{
			if (_model.Id == null || _model.Id <= 0) // wenn Kategorie verändert kann der Artikel-Tab erst aktiviert werden, wenn die Kategorie gespeichert wird.
			{
				// Recomputes CmdOK.Enabled first, so the test below reflects the current input
				// rather than a stale state.
				PerformUpdateUI(null);
				if (CmdOK.Enabled)
				{
					// kategorie kann gespeichert werden. wir tun es und die Id wird gesetzt:
					ShopStoreHelper.ProtectStore(() => new ShopCategoryController(MainHost.Instance.ShopContext).Store(_model));
					return true;
				}
				return false;
			}

			return true;
		}


		#endregion

		#region InitiallyFillLists
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// Links the side list box to the tab pages so that picking an entry switches the tab.
			selectorControl.EffectiveListBox.BindToTabControl(tabControl);

			categoryControl.InitiallyFillLists();
			imageControl.InitiallyFillLists();
			articlesControl.InitiallyFillLists();
			shopCategoryGoogleControl.InitiallyFillLists();
		}
		#endregion

		#region FillItemToControls
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			categoryControl.FillItemToControls();
			imageControl.FillItemToControls();
			articlesControl.FillItemToControls();
			shopCategoryGoogleControl.FillItemToControls();
		}
		#endregion

		#region FillControlsToItem
		/// <summary>
		/// FillsControlsToItem
		/// </summary>
		/// <exception cref="NorvoFen.RuntimeBase.App.ValidationException"></exception>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			categoryControl.FillControlsToItem();
			imageControl.FillControlsToItem();
			articlesControl.FillControlsToItem();
			shopCategoryGoogleControl.FillControlsToItem();
		}
		#endregion

		#region DoUpdateUI
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips all work in the designer, while the application is exiting, or when
			// UuiController declines this update.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				// A single sub-control that cannot store keeps OK disabled. This value is also the
				// storability test used by checkNeedCanStoreCategory.
				CmdOK.Enabled = categoryControl.CanStore && imageControl.CanStore && articlesControl.CanStore && shopCategoryGoogleControl.CanStore;
			}
		}
		#endregion

		#region Control-Events
		private void ShopCategoryEditForm_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				CenterToParent();

				// Lists are filled before values are copied in, and the UI update runs last so
				// that OK's state matches the loaded values.
				InitiallyFillLists();
				FillItemToControls();

				PerformUpdateUI(null);
			}
		}

		private void CmdOK_Click(object sender, EventArgs e)
		{
			try
			{
				FillControlsToItem();
			}
			catch (ValidationException)
			{
				// CmdOK carries DialogResult.OK and would otherwise close the dialog. Resetting it
				// to None keeps the form open when validation fails, and the exception is then
				// rethrown to the caller.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				throw;
			}
		}
		#endregion

		private void categoryControl_NeedUpdateUI(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void imageControl_NeedUpdateUI(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void articlesControl_NeedUpdateUI(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Delegates to the articles control; the form keeps no article list of its own.
		/// </summary>
		public int[] GetArticleIds()
		{
			return articlesControl.GetArticleIds();
		}

		private void shopCategoryGoogleControl_NeedUpdateUI(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      // The component container is disposed only on an explicit dispose, not from a finalizer, and
      // only when it exists.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			CmdCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			selectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
			tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
			categoryTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			categoryControl = new ShopCategoryCoreEditControl();
			imageTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			myGroupControlForArrowDialogs2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			imageControl = new ShopCategoryImageEditControl();
			articlesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			myGroupControlForArrowDialogs3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			articlesControl = new ShopCategoryArticlesEditControl();
			shopLimitedInfoControl1 = new ShopLimitedInfoControl();
			panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			seoTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			shopCategoryGoogleControl = new ShopCategoryGoogleControl();
			formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(selectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
			tabControl.SuspendLayout();
			categoryTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
			groupControl1.SuspendLayout();
			imageTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(myGroupControlForArrowDialogs2)).BeginInit();
			myGroupControlForArrowDialogs2.SuspendLayout();
			articlesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(myGroupControlForArrowDialogs3)).BeginInit();
			myGroupControlForArrowDialogs3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
			panelControl1.SuspendLayout();
			seoTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(myGroupControlForArrowDialogs1)).BeginInit();
			myGroupControlForArrowDialogs1.SuspendLayout();
			SuspendLayout();
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(CmdCancel);
			formBottomPanel1.Controls.Add(CmdOK);
			formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formBottomPanel1.Location = new System.Drawing.Point(0, 437);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new System.Drawing.Size(692, 44);
			formBottomPanel1.TabIndex = 2;
			// 
			// CmdCancel
			// 
			CmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			CmdCancel.Appearance.Options.UseFont = true;
			CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
			CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			CmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			CmdCancel.Location = new System.Drawing.Point(578, 9);
			CmdCancel.Name = "CmdCancel";
			CmdCancel.Size = new System.Drawing.Size(93, 26);
			CmdCancel.TabIndex = 1;
			CmdCancel.Text = "ABBRECHEN";
			CmdCancel.WantDrawFocusRectangle = true;
			// 
			// CmdOK
			// 
			CmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			CmdOK.Appearance.Options.UseFont = true;
			CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			CmdOK.AppearanceDisabled.Options.UseForeColor = true;
			CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			CmdOK.Location = new System.Drawing.Point(479, 9);
			CmdOK.Name = "CmdOK";
			CmdOK.Size = new System.Drawing.Size(93, 26);
			CmdOK.TabIndex = 0;
			CmdOK.Text = "OK";
			CmdOK.WantDrawFocusRectangle = true;
			CmdOK.Click += CmdOK_Click;
			// 
			// selectorControl
			// 
			selectorControl.Dock = System.Windows.Forms.DockStyle.Left;
			selectorControl.Location = new System.Drawing.Point(0, 0);
			selectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
			selectorControl.Name = "selectorControl";
			selectorControl.Size = new System.Drawing.Size(140, 404);
			selectorControl.TabIndex = 2;
			// 
			// tabControl
			// 
			tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl.Location = new System.Drawing.Point(140, 0);
			tabControl.Name = "tabControl";
			tabControl.SelectedTabPage = categoryTabPage;
			tabControl.Size = new System.Drawing.Size(552, 404);
			tabControl.TabIndex = 23;
			tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { categoryTabPage, imageTabPage, seoTabPage, articlesTabPage });
			// 
			// categoryTabPage
			// 
			categoryTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			categoryTabPage.Appearance.PageClient.Options.UseBackColor = true;
			categoryTabPage.Controls.Add(groupControl1);
			categoryTabPage.Margin = new System.Windows.Forms.Padding(0);
			categoryTabPage.Name = "categoryTabPage";
			categoryTabPage.Size = new System.Drawing.Size(552, 404);
			// 
			// groupControl1
			// 
			groupControl1.Controls.Add(categoryControl);
			groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			groupControl1.Location = new System.Drawing.Point(0, 0);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new System.Drawing.Size(552, 404);
			groupControl1.TabIndex = 0;
			groupControl1.Text = "Kategorie";
			// 
			// categoryControl
			// 
			categoryControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			categoryControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			categoryControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			categoryControl.Appearance.Options.UseBackColor = true;
			categoryControl.Appearance.Options.UseFont = true;
			categoryControl.Appearance.Options.UseForeColor = true;
			categoryControl.AutoScrollPositionX = 0;
			categoryControl.AutoScrollPositionY = 0;
			categoryControl.Dock = System.Windows.Forms.DockStyle.Fill;
			categoryControl.Location = new System.Drawing.Point(40, 37);
			categoryControl.Name = "categoryControl";
			categoryControl.Size = new System.Drawing.Size(471, 326);
			categoryControl.TabIndex = 0;
			categoryControl.NeedUpdateUI += new EventHandler(categoryControl_NeedUpdateUI);
			// 
			// imageTabPage
			// 
			imageTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			imageTabPage.Appearance.PageClient.Options.UseBackColor = true;
			imageTabPage.Controls.Add(myGroupControlForArrowDialogs2);
			imageTabPage.Margin = new System.Windows.Forms.Padding(0);
			imageTabPage.Name = "imageTabPage";
			imageTabPage.Size = new System.Drawing.Size(552, 404);
			imageTabPage.Text = "myHelperXtraTabPage1";
			// 
			// myGroupControlForArrowDialogs2
			// 
			myGroupControlForArrowDialogs2.Controls.Add(imageControl);
			myGroupControlForArrowDialogs2.Dock = System.Windows.Forms.DockStyle.Fill;
			myGroupControlForArrowDialogs2.Location = new System.Drawing.Point(0, 0);
			myGroupControlForArrowDialogs2.Name = "myGroupControlForArrowDialogs2";
			myGroupControlForArrowDialogs2.Size = new System.Drawing.Size(552, 404);
			myGroupControlForArrowDialogs2.TabIndex = 2;
			myGroupControlForArrowDialogs2.Text = "Bild";
			// 
			// imageControl
			// 
			imageControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			imageControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			imageControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			imageControl.Appearance.Options.UseBackColor = true;
			imageControl.Appearance.Options.UseFont = true;
			imageControl.Appearance.Options.UseForeColor = true;
			imageControl.AutoScrollPositionX = 0;
			imageControl.AutoScrollPositionY = 0;
			imageControl.Dock = System.Windows.Forms.DockStyle.Fill;
			imageControl.Location = new System.Drawing.Point(40, 37);
			imageControl.Name = "imageControl";
			imageControl.Size = new System.Drawing.Size(471, 326);
			imageControl.TabIndex = 0;
			imageControl.NeedUpdateUI += new EventHandler(imageControl_NeedUpdateUI);
			// 
			// articlesTabPage
			// 
			articlesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			articlesTabPage.Appearance.PageClient.Options.UseBackColor = true;
			articlesTabPage.Controls.Add(myGroupControlForArrowDialogs3);
			articlesTabPage.Margin = new System.Windows.Forms.Padding(0);
			articlesTabPage.Name = "articlesTabPage";
			articlesTabPage.Size = new System.Drawing.Size(552, 404);
			// 
			// myGroupControlForArrowDialogs3
			// 
			myGroupControlForArrowDialogs3.Controls.Add(articlesControl);
			myGroupControlForArrowDialogs3.Dock = System.Windows.Forms.DockStyle.Fill;
			myGroupControlForArrowDialogs3.Location = new System.Drawing.Point(0, 0);
			myGroupControlForArrowDialogs3.Name = "myGroupControlForArrowDialogs3";
			myGroupControlForArrowDialogs3.Size = new System.Drawing.Size(552, 404);
			myGroupControlForArrowDialogs3.TabIndex = 1;
			myGroupControlForArrowDialogs3.Text = "Artikel";
			// 
			// articlesControl
			// 
			articlesControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			articlesControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			articlesControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			articlesControl.Appearance.Options.UseBackColor = true;
			articlesControl.Appearance.Options.UseFont = true;
			articlesControl.Appearance.Options.UseForeColor = true;
			articlesControl.AutoScrollPositionX = 0;
			articlesControl.AutoScrollPositionY = 0;
			articlesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			articlesControl.Location = new System.Drawing.Point(40, 37);
			articlesControl.Name = "articlesControl";
			articlesControl.Size = new System.Drawing.Size(471, 326);
			articlesControl.TabIndex = 0;
			articlesControl.NeedUpdateUI += new EventHandler(articlesControl_NeedUpdateUI);
			// 
			// shopLimitedInfoControl1
			// 
			shopLimitedInfoControl1.BackColor = System.Drawing.Color.White;
			shopLimitedInfoControl1.Cursor = System.Windows.Forms.Cursors.Hand;
			shopLimitedInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
			shopLimitedInfoControl1.Location = new System.Drawing.Point(0, 1);
			shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
			shopLimitedInfoControl1.Size = new System.Drawing.Size(692, 32);
			shopLimitedInfoControl1.TabIndex = 0;
			shopLimitedInfoControl1.TabStop = false;
			// 
			// panelControl1
			// 
			panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(tabControl);
			panelControl1.Controls.Add(selectorControl);
			panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			panelControl1.Location = new System.Drawing.Point(0, 33);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new System.Drawing.Size(692, 404);
			panelControl1.TabIndex = 1;
			// 
			// formTopHorizontalLine
			// 
			formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			formTopHorizontalLine.Name = "formTopHorizontalLine";
			formTopHorizontalLine.Size = new System.Drawing.Size(692, 1);
			formTopHorizontalLine.TabIndex = 3;
			// 
			// seoTabPage
			// 
			seoTabPage.Controls.Add(myGroupControlForArrowDialogs1);
			seoTabPage.Name = "seoTabPage";
			seoTabPage.Size = new System.Drawing.Size(552, 404);
			seoTabPage.Text = "Google";
			// 
			// myGroupControlForArrowDialogs1
			// 
			myGroupControlForArrowDialogs1.Controls.Add(shopCategoryGoogleControl);
			myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
			myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
			myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
			myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(552, 404);
			myGroupControlForArrowDialogs1.TabIndex = 1;
			myGroupControlForArrowDialogs1.Text = "Google";
			// 
			// shopCategoryGoogleControl
			// 
			shopCategoryGoogleControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			shopCategoryGoogleControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			shopCategoryGoogleControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			shopCategoryGoogleControl.Appearance.Options.UseBackColor = true;
			shopCategoryGoogleControl.Appearance.Options.UseFont = true;
			shopCategoryGoogleControl.Appearance.Options.UseForeColor = true;
			shopCategoryGoogleControl.AutoScrollPositionX = 0;
			shopCategoryGoogleControl.AutoScrollPositionY = 0;
			shopCategoryGoogleControl.Dock = System.Windows.Forms.DockStyle.Fill;
			shopCategoryGoogleControl.Location = new System.Drawing.Point(40, 37);
			shopCategoryGoogleControl.Name = "shopCategoryGoogleControl";
			shopCategoryGoogleControl.Size = new System.Drawing.Size(471, 326);
			shopCategoryGoogleControl.TabIndex = 0;
			shopCategoryGoogleControl.NeedUpdateUI += new EventHandler(shopCategoryGoogleControl_NeedUpdateUI);
			// 
			// ShopCategoryEditForm
			// 
			AcceptButton = CmdOK;
			Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			CancelButton = CmdCancel;
			ClientSize = new System.Drawing.Size(692, 481);
			Controls.Add(panelControl1);
			Controls.Add(shopLimitedInfoControl1);
			Controls.Add(formBottomPanel1);
			Controls.Add(formTopHorizontalLine);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ShopCategoryEditForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Kategorie";
			Load += ShopCategoryEditForm_Load;
			formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(selectorControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
			tabControl.ResumeLayout(false);
			categoryTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
			groupControl1.ResumeLayout(false);
			imageTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(myGroupControlForArrowDialogs2)).EndInit();
			myGroupControlForArrowDialogs2.ResumeLayout(false);
			articlesTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(myGroupControlForArrowDialogs3)).EndInit();
			myGroupControlForArrowDialogs3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
			panelControl1.ResumeLayout(false);
			seoTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(myGroupControlForArrowDialogs1)).EndInit();
			myGroupControlForArrowDialogs1.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion
	}
}
