/*
 * Shows article styles in two tabs, internal and own, chosen through a side list box that is bound
 * to the tab control. StyleWrapper turns a WebArticleStyle into display values: its name, its
 * scope text, and the names and order positions of its root and child categories, all looked up
 * through the current web project's style manager. On load the form clears the project caches,
 * restores the last tab and window state, and fills its controls. On closing it saves state and
 * the tab index, and once closed it clears the caches again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomForm.ButtonPanel;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomListBox.ArrowImage;
using SolsaRel.Skinning.CustomTabControl;
using EltaTor.WinForms.Persistance;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Column;
using DevExpress.XtraGrid.Columns;
using System.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
using SolsaRel.General;
using System.ComponentModel.Design;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using SolsaRel.Skinning.CustomToolTip;
using NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineHelper;
using EltaTor.Common;

namespace NorvoFen.Main.Articles.Styles.Overview {
	/// <summary>
	/// Every property here recomputes its value on each read through MainHost.Instance.WebProject,
	/// so it shows the current category settings rather than a copy taken when the wrapper was
	/// created.
	/// </summary>
	internal class StyleWrapper  {
		private readonly WebArticleStyle _style;

		public StyleWrapper(WebArticleStyle style) {
			_style = style;
		}

		public WebArticleStyle Style {
			get { return _style; }
		}

		public string Name {
			get {
				// Uses UINameIntelligent when it has text; if it is null or "", the plain Name is
				// used.
				if (!string.IsNullOrEmpty(_style.UINameIntelligent)) {
					return _style.UINameIntelligent;
				}
				return _style.Name;
			}
		}

		public string Scope {
			get {
				var mainHost = MainHost.Instance;
				var webProject = mainHost.WebProject;
				return StringHelper.GetEnumDescription(_style.GetScopeIntelligentForUIOnly(webProject), true);
			}
		}

		public string CategoryName {
			get {
				// Returns the child category's UIName only when both the root and the child
				// resolve; otherwise it returns WebStyleChildCategory.DefaultName.
				var styleChild = getChildCategoryByInternalName(_style);
				if (styleChild != null) {
					return styleChild.UIName;
				}
				return WebStyleChildCategory.DefaultName;
			}
		}


		public string RootCategoryName {
			get {
				var styleChild = getRootCategoryByInternalName(_style);
				if (styleChild != null) {
					return styleChild.UIName;
				}
				return WebStyleRootCategory.DefaultName;
			}
		}

		public int CategoryOrderPosition {
			get {
				var styleChild = getChildCategoryByInternalName(_style);
				// A style whose category cannot be resolved reports position 0.
				return styleChild?.OrderPosition ?? 0;
			}
		}

		public int RootCategoryOrderPosition {
			get {
				var styleChild = getRootCategoryByInternalName(_style);
				return styleChild?.OrderPosition ?? 0;
			}
		}

		public int OrderPosition {
			get { return _style.OrderPosition; }
		}

		/// <summary>
		/// If either side's root category cannot be resolved, the two compare as equal (0) and are
		/// not ordered by the categories' own CompareTo.
		/// </summary>
		public int CompareRootCategory(StyleWrapper o) {
			IComparable thisStyleChild = getRootCategoryByInternalName(_style);
			IComparable otherStyleChild = getRootCategoryByInternalName(o._style);
			if (thisStyleChild != null && otherStyleChild != null)
				return thisStyleChild.CompareTo(otherStyleChild);
			return 0;
		}

		public int CompareCategory(StyleWrapper o) {
			IComparable thisStyleChild = getChildCategoryByInternalName(_style);
			IComparable otherStyleChild = getChildCategoryByInternalName(o._style);
			if (thisStyleChild != null && otherStyleChild != null)
				return thisStyleChild.CompareTo(otherStyleChild);
			return 0;
		}

		public int CompareStyle(StyleWrapper o) {
			// Returns 0 unless the style object implements IComparable.
			if ((_style as IComparable) != null && (o._style as IComparable) != null) {
				return (_style as IComparable).CompareTo(o._style);
			}
			return 0;
		}

		private static WebStyleRootCategory getRootCategoryByInternalName(WebArticleStyle style) {
			var settings = MainHost.Instance.WebProject.StyleManager.GetCategories();
			return settings.GetByInternalName(style.RootCategoryInternalName);
		}

		/// <summary>
		/// The child is searched only inside the style's own root category, so a matching internal
		/// name under another root is not found.
		/// </summary>
		private static WebStyleChildCategory getChildCategoryByInternalName(WebArticleStyle style) {
			var rootCategory = getRootCategoryByInternalName(style);
			return rootCategory?.ChildCategories.GetByInternalName(style.ChildCategoryInternalName);
		}
	}

	public class ArticleStylesForm : DevExpressXtraFormBase {

		private readonly MyToolTipController _toolTipController;

		public ArticleStylesForm() {
			InitializeComponent();
			// At design time _toolTipController stays null.
			if (DesignMode == false) {
				_toolTipController = new MyToolTipController {
					NormalToolTipMaxWidth = 300
				};
			}
		}

		/// <summary>
		/// Used in Shown to delay the first-use hint until the form has appeared.
		/// </summary>
		private readonly OneShotTimerController _timerController = new OneShotTimerController();

		/// <summary>
		/// Every open instance switches to the own tab (index 1) and refills it without selecting a
		/// style, because null is passed.
		/// </summary>
		public static void RefreshIfOpen() {
			var forms = Application.OpenForms;
			foreach (var form in forms) {
				var myForm = form as ArticleStylesForm;
				myForm?.NotifyRefreshOwnTab(null);
			}
		}

		#region DoUpdateUI

		/// <summary>
		/// Returns early in the designer, while the application is exiting, or when UuiController
		/// rejects this update; only otherwise does the base update run.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information) {
			if (DesignMode)
				return;
			if (MainHost.Instance.IsExiting)
				return;
			if (UuiController.ShouldProcess(information) == false)
				return;
			base.DoUpdateUI(information);
		}

		#endregion

		#region Load / Shown etc.

		private void ArticleStylesForm_Load(object sender, EventArgs e) {
			if (DesignMode)
				return;
			ClearCaches(false);
			tabSelectControl.EffectiveListBox.BindToTabControl(tabControl);
			// Must follow BindToTabControl so that setting the index also switches the tab page;
			// the current index is passed as the fallback for the stored value.
			tabSelectControl.EffectiveListBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("ArticleStylesForm.tabSelectControl.SelectedIndex"), tabSelectControl.EffectiveListBox.SelectedIndex);

			var info = new RestoreInformation {
				RespectWindowRatio = false,
				SuggestZoomPercent = 80,
				ZoomOrientation = ZoomOrientation.Vertical
			};

			var restoreResult = WinFormsPersistanceHelper.RestoreState(this, info);
			// Centers on the parent only when the restored state did not move the form.
			if (restoreResult.DidMoveForm == false) {
				CenterToParent();
			}

			InitiallyFillLists();
			FillItemToControls();
			PerformUpdateUI();
		}

		/// <summary>
		/// A modal form returns false and leaves the flag unchanged. Otherwise the result is true
		/// if the config force setting is true or no false flag is stored yet. The flag is then
		/// saved as false, so later non-modal openings return false unless forced.
		/// </summary>
		private bool checkGetSetIsFirstTimeNonModal() {
			if (Modal)
				return false;
			var result = ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["articleStylesForm.isFirstTimeNonModal.force"]) ||
				ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("articleStylesForm.isFirstTimeNonModal"), true);
			PersistanceHelper.SaveValue("articleStylesForm.isFirstTimeNonModal", false);
			return result;
		}

		/// <summary>
		/// Both cache managers may be null and are then skipped; the widget selection cache is
		/// refilled afterwards, and sync is passed through to Refill.
		/// </summary>
		public static void ClearCaches(bool sync = false) {
			var webProject = MainHost.Instance.WebProject;
			webProject.Context.CachingEnvironment.SqlCacheManager?.InvalidateData();
			webProject.Context.CachingEnvironment.MemCacheManager?.InvalidateData();
			webProject.WidgetSelectionCacheManager.Refill(sync);
		}

		private void ArticleStylesForm_FormClosed(object sender, FormClosedEventArgs e) {
			ClearCaches();
		}

		private void ArticleStylesForm_Shown(object sender, EventArgs e) {
			if (checkGetSetIsFirstTimeNonModal()) {
				// The hint is anchored 16 px right of and 8 px below the close button's top-left
				// corner, in screen coordinates.
				_timerController.RunDelayed(11, 200, () => {
					_toolTipController.NormalToolTipMaxWidth = 300;
					_toolTipController.AutoPopDelay = 20000;
					_toolTipController.ShowBeak = true;
					_toolTipController.CloseOnClick = DefaultBoolean.True;
					var point = buttonClose.Parent.PointToScreen(buttonClose.Location);
					point.Offset(16, 8);
					_toolTipController.ShowHint("Sie können dieses Fenster ständig geöffnet lassen und im Hauptfenster weiter arbeiten", ToolTipLocation.TopLeft, point);
				});
			}
		}

		#endregion

		private void buttonClose_Click(object sender, EventArgs e) {
			Close();
		}

		private void ArticleStylesForm_FormClosing(object sender, FormClosingEventArgs e) {
			WinFormsPersistanceHelper.SaveState(this);
			// This key must match the one Load reads back.
			PersistanceHelper.SaveValue("ArticleStylesForm.tabSelectControl.SelectedIndex", tabSelectControl.EffectiveListBox.SelectedIndex);
		}

		public void NotifyRefreshInternalTab(WebArticleStyle style) {
			// Index 0 is the internal tab, matching the order of pages added to tabControl.
			tabSelectControl.EffectiveListBox.SelectedIndex = 0;
			internalControl.FillGridAndSelect(style);
		}

		public void NotifyRefreshOwnTab(WebArticleStyle style) {
			// Index 1 is the own tab.
			tabSelectControl.EffectiveListBox.SelectedIndex = 1;
			ownControl.FillGridAndSelect(style);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer

		/// <summary>
		/// Because buttonClose is set as CancelButton with DialogResult OK, pressing Escape closes
		/// the form through the same path as clicking the button.
		/// </summary>
		private void InitializeComponent() {
			this.buttonClose = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			this.tabSelectControl = new SolsaRel.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
			this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
			this.internalTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.internalControl = new NorvoFen.Main.Articles.Styles.Overview.ArticlesStylesInternalUserControl();
			this.ownTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl7 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.ownControl = new NorvoFen.Main.Articles.Styles.Overview.ArticlesStylesOwnUserControl();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabSelectControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.internalTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.ownTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			this.SuspendLayout();
			//
			// buttonClose
			//
			this.buttonClose.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonClose.Appearance.Options.UseFont = true;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonClose.Location = new System.Drawing.Point(627, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(93, 28);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "Schließen";
			this.buttonClose.WantDrawFocusRectangle = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			//
			// formBottomPanel1
			//
			this.formBottomPanel1.Controls.Add(this.buttonClose);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 467);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(734, 44);
			this.formBottomPanel1.TabIndex = 2;
			//
			// tabSelectControl
			//
			this.tabSelectControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.tabSelectControl.Location = new System.Drawing.Point(0, 0);
			this.tabSelectControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
			this.tabSelectControl.Name = "tabSelectControl";
			this.tabSelectControl.Size = new System.Drawing.Size(150, 467);
			this.tabSelectControl.TabIndex = 0;
			//
			// tabControl
			//
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(150, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.internalTabPage;
			this.tabControl.Size = new System.Drawing.Size(584, 467);
			this.tabControl.TabIndex = 1;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.internalTabPage,
			this.ownTabPage});
			//
			// internalTabPage
			//
			this.internalTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.internalTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.internalTabPage.Controls.Add(this.groupControl1);
			this.internalTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.internalTabPage.Name = "internalTabPage";
			this.internalTabPage.Size = new System.Drawing.Size(584, 467);
			//
			// groupControl1
			//
			this.groupControl1.Controls.Add(this.internalControl);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(584, 467);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Interne";
			//
			// internalControl
			//
			this.internalControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.internalControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.internalControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.internalControl.Appearance.Options.UseBackColor = true;
			this.internalControl.Appearance.Options.UseFont = true;
			this.internalControl.Appearance.Options.UseForeColor = true;
			this.internalControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.internalControl.Location = new System.Drawing.Point(31, 63);
			this.internalControl.Name = "internalControl";
			this.internalControl.Size = new System.Drawing.Size(521, 372);
			this.internalControl.TabIndex = 0;
			//
			// ownTabPage
			//
			this.ownTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.ownTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.ownTabPage.Controls.Add(this.groupControl7);
			this.ownTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.ownTabPage.Name = "ownTabPage";
			this.ownTabPage.Size = new System.Drawing.Size(584, 467);
			//
			// groupControl7
			//
			this.groupControl7.Controls.Add(this.ownControl);
			this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl7.Location = new System.Drawing.Point(0, 0);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(584, 467);
			this.groupControl7.TabIndex = 0;
			this.groupControl7.Text = "Eigene";
			//
			// ownControl
			//
			this.ownControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.ownControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.ownControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.ownControl.Appearance.Options.UseBackColor = true;
			this.ownControl.Appearance.Options.UseFont = true;
			this.ownControl.Appearance.Options.UseForeColor = true;
			this.ownControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ownControl.Location = new System.Drawing.Point(31, 63);
			this.ownControl.Name = "ownControl";
			this.ownControl.Size = new System.Drawing.Size(521, 372);
			this.ownControl.TabIndex = 0;
			//
			// ArticleStylesForm
			//
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(734, 511);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.tabSelectControl);
			this.Controls.Add(this.formBottomPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(750, 550);
			this.Name = "ArticleStylesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Widgets";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleStylesForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ArticleStylesForm_FormClosed);
			this.Load += new System.EventHandler(this.ArticleStylesForm_Load);
			this.Shown += new System.EventHandler(this.ArticleStylesForm_Shown);
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabSelectControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.internalTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.ownTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private IContainer components;
		private MySimpleButton buttonClose;
		private FormBottomPanel formBottomPanel1;
		private MyArrowImageListBoxWithPaddingControl tabSelectControl;
		private MyHelperXtraTabControl tabControl;
		private MyHelperXtraTabPage internalTabPage;
		private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
		private MyHelperXtraTabPage ownTabPage;
		private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl7;
		private ArticlesStylesInternalUserControl internalControl;
		private ArticlesStylesOwnUserControl ownControl;

		#endregion

	}
	
}
