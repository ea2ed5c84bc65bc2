/*
 * Shows a dialog for choosing the article style to insert into one named area of a web page.
 * Initialize stores the page, area and filter flag, then InitiallyFillLists asks the selection
 * cache for the style names allowed there. An empty result leaves the lists empty, and a single
 * specific name is preselected. Any other result fills the root-category tabs. Picking a tab fills
 * the gallery with that category's allowed styles grouped by category, and OK or a double-click
 * records the choice in the selection history and closes. Callers can use the two Get… checks to
 * skip the dialog, since Load throws in the zero- and one-name cases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MoreLinq;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBase.Images;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Specialized.NewArticle.Infos;
using SolsaRel.Specialized.TextTabs;
using SolsaRel.General.UIUpdating;
using StylesCachingArticleSelectionCacheManager = NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching.ArticleSelectionCacheManager;

namespace NorvoFen.Main.Articles.Selection
{
	public class SelectArticleToInsertForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Pairs a root category with its tab caption; ToString returns the caption so controls
		/// that display the object show that text.
		/// </summary>
		class RootCategoryInfo
		{
			private readonly WebStyleRootCategory _rootCategory;
			private readonly string _text;

			public RootCategoryInfo(string text, WebStyleRootCategory rootCategory)
			{
				_text = text;
				_rootCategory = rootCategory;
			}

			public WebStyleRootCategory RootCategory
			{
				get { return _rootCategory; }
			}

			public string GetText()
			{
				return _text;
			}

			public override string ToString()
			{
				return _text;
			}
		}

		string _allCategoryName;
		private string _areaName;
		private string _beautifiedAreaName;
		/// <summary>
		/// When true, styles whose ArticleStyle is marked IsExplicitInlineEditingStyle are left out
		/// of both the gallery and the single-style check.
		/// </summary>
		private bool _ignoreMarked;
		private readonly ArticleSelectHistoryController _historyController = new ArticleSelectHistoryController(false, "pageItemSelectForm");
		/// <summary>
		/// Holds the gallery images created in doHandleStyleToAdd; it is disposed when the form
		/// closes.
		/// </summary>
		private readonly MemoryStreamImageHolderCollection _imageHolders = new MemoryStreamImageHolderCollection();
		private WebPage _page;
		/// <summary>
		/// Set when only one style can be chosen, either by InitiallyFillLists or by
		/// GetHasOnlyOneStyleToSelect; it then takes priority over the gallery.
		/// </summary>
		private ArticleSelectElementInformation _preSelected;
		/// <summary>
		/// Allowed names for the page area; "*" or the lower-cased all-category name admits every
		/// style, and any other entry must equal a style name exactly.
		/// </summary>
		private string[] _validArticleStyleNames;

		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControl styleListView;
		private SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControlClient myArticleSelectGalleryControlClient1;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private SolsaRel.Specialized.TextTabs.TextTabsLargeControl rootCategoriesListView;
		private SolsaRel.Specialized.NewArticle.SelectGallery.MyArticleSelectGalleryControlClient myArticleSelectGalleryControlClient2;

		public SelectArticleToInsertForm()
		{
			InitializeComponent();
		}

		public WebArticleStyle ArticleStyleToInsert
		{
			// Returns the preselected style if there is one. Otherwise it returns null unless a
			// gallery item is checked, in which case it returns the style behind the selected
			// item.
			get
			{
				if (_preSelected != null)
				{
					return _preSelected.ArticleStyle;
				}

				if (styleListView.Gallery.GetCheckedItems().Count <= 0)
				{
					return null;
				}

				return ((ArticleSelectElementInformation) styleListView.GetSelectedItem().Tag).ArticleStyle;
			}
		}

		private static StylesCachingArticleSelectionCacheManager SelectionCacheManager
		{
			get
			{
				return MainHost.Instance.WebProject.ArticleSelectionCacheManager;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectArticleToInsertForm));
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
			// SelectArticleToInsertForm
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
			this.Name = "SelectArticleToInsertForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectPageItemToInsertForm_FormClosing);
			this.Load += new System.EventHandler(this.SelectPageItemToInsertForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.styleListView)).EndInit();
			this.styleListView.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Must run before the form loads, because Load reads _validArticleStyleNames, which is
		/// only assigned here through InitiallyFillLists.
		/// </summary>
		public void Initialize(WebPage page, string areaName, bool ignoreMarked)
		{
			_page = page;
			_areaName = areaName;
			_ignoreMarked = ignoreMarked;
			_beautifiedAreaName = WebArticle.BeautifyAreaName(_areaName);
			InitiallyFillLists();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips work in the designer and while the host is exiting; OK is enabled only while
			// some gallery item is checked.
			if (DesignMode || MainHost.Instance.IsExiting)
				return;
			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);
			buttonOK.Enabled = styleListView.Gallery.GetCheckedItems().Count > 0;
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			
			_validArticleStyleNames = SelectionCacheManager
				.GetArticleStyleNamesAllowedForPageInArea(_page, _areaName, false);

			if (_validArticleStyleNames.Length == 0)
			{
				// Should not really happen.
				return;
			}

			// A lone "*" still allows every style, so only a single specific name, such as
			// ["Foo"], takes the preselect path; ["*"] goes on to build the tabs.
			if (_validArticleStyleNames.Length == 1 && _validArticleStyleNames[0] != "*")
			{
				_preSelected = SelectionCacheManager.GetStyleByName(_validArticleStyleNames[0]);
				return;
			}

			// Lower-cased because entries are compared with == against this value; an all-category
			// entry with different casing would not match it.
			_allCategoryName = WebStyleManager.AllCategoryName.ToLowerInvariant();
			IEnumerable<WebStyleRootCategory> rootStyleCategories = SelectionCacheManager.GetAllRootStyleCategories();

			var availableCategories = new List<RootCategoryInfo>();
			foreach (var category in rootStyleCategories)
			{
				// Root categories with no style passing the name filter get no tab, so every tab
				// built here is tagged with a RootCategoryInfo.
				if (!SelectionCacheManager.HasValidArticleStylesInRootCategory(category, _validArticleStyleNames))
					continue;

				availableCategories.Add(new RootCategoryInfo(category.UIName, category));
			}

			// The second argument is presumably the index of the initially selected tab.
			rootCategoriesListView.Initialize(
				availableCategories.Select(cat => new TextTabElement {Tag = cat, Text = cat.GetText()}).ToArray(), 0);
		}

		void handleOK()
		{
			// Nothing is recorded if no gallery item is checked.
			if (styleListView.Gallery.GetCheckedItems().Count <= 0)
				return;

			var info = (ArticleSelectElementInformation) styleListView.GetSelectedItem().Tag;
			_historyController.AddNewHistoryItem(StylesCachingArticleSelectionCacheManager.SerializeToString(info));
			_historyController.Save();
		}

		/// <summary>
		/// Builds one group per category from the root category's allowed styles, passing an empty
		/// list when the root category is null. Each group is ordered by the CompareItem of the
		/// category with the matching internal name, or 0 if no category matches.
		/// </summary>
		private void fillStylesDetailList(WebStyleRootCategory categoryInfo)
		{
			var categoriesToAdd = new List<BaseCategoryInfo>();
			if (categoryInfo != null)
			{
				SelectionCacheManager.GetStylesForRootCategory(categoryInfo)
					.ForEach(s => doHandleStyleToAdd(categoriesToAdd, s));
			}

			var allCategories = SelectionCacheManager.GetAllCategories();
			categoriesToAdd.ForEach(c =>
				{
					var info = (ArticleSelectElementInformation) c.Tag;
					var category = allCategories.FirstOrDefault(cat => cat.CategoryInternalName == info.CategoryInternalName);
					c.OrderPosition = category == null ? 0 : category.CompareItem;
				});

			styleListView.AddArticles(categoriesToAdd.ToArray());
		}

		/// <summary>
		/// Uses the same name, area and inline-editing filter as doHandleStyleToAdd; change both
		/// together or the single-style check and the gallery will disagree.
		/// </summary>
		private ArticleSelectElementInformation[] getEffectiveStylesThatAreAllowed(IEnumerable<ArticleSelectElementInformation> styles)
		{
			return
				styles
					.Where(
						style =>
						_validArticleStyleNames.Any(
							it => (it == "*" || it == _allCategoryName || style.Name == it) && style.IsAllowedForArea(_beautifiedAreaName)))
					.Where(style => !_ignoreMarked || style.ArticleStyle == null || !style.ArticleStyle.IsExplicitInlineEditingStyle)
					.ToArray();
		}

		private void doHandleStyleToAdd(ICollection<BaseCategoryInfo> categoriesToAdd, ArticleSelectElementInformation articleStyle)
		{
			if (_validArticleStyleNames.Any(
				it => (it == "*" || it == _allCategoryName || articleStyle.Name == it) && articleStyle.IsAllowedForArea(_beautifiedAreaName)))
			{
				if (!_ignoreMarked || articleStyle.ArticleStyle == null ||
				    !articleStyle.ArticleStyle.IsExplicitInlineEditingStyle)
				{
					// The first style seen in a category creates the group, and its Tag supplies
					// the CategoryInternalName that later styles are matched against.
					BaseCategoryInfo category = categoriesToAdd
						.FirstOrDefault(
						     c => ((ArticleSelectElementInformation) c.Tag).CategoryInternalName == articleStyle.CategoryInternalName);
					if (category == null)
					{
						category = new BaseCategoryInfo
						           	{
						           		Tag = articleStyle,
						           		Text = articleStyle.CategoryUIName
						           	};

						categoriesToAdd.Add(category);

						category.Items = new BaseItemInfo[0];
					}

					// Items is an array, so each added style copies it to a list, appends the new
					// item and stores a new array.
					var items = category.Items.ToList();
					items.Add(new BaseItemInfo
					          	{
					          		Text = articleStyle.UIName,
					          		Image = _imageHolders.Add(articleStyle.LargeImage),
					          		Tag = articleStyle,
					          		OrderPosition = articleStyle.OrderPosition
					          	});

					category.Items = items.ToArray();
				}
			}
		}

		private void highLevelHandleOK()
		{
			// Clearing the result first means that if handleOK throws, the dialog does not close
			// with OK; the result is set to OK only after the history has been saved.
			DialogResult = DialogResult.None;

			handleOK();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void SelectPageItemToInsertForm_Load(object sender, EventArgs e)
		{
			CenterToParent();
			FillItemToControls();

			// Callers are expected to test GetHasNoArticleStylesToSelect and
			// GetHasOnlyOneStyleToSelect first; in those cases the dialog must not be shown.
			if (_validArticleStyleNames.Length == 0 || (_validArticleStyleNames.Length == 1 && _validArticleStyleNames[0] != "*"))
			{
				throw new Exception("Article style dialog not available when only 0 or 1 article styles are selectable.");
			}

			this.styleListView.Focus();
			this.styleListView.Select();
			// Called directly so the OK button state is refreshed once the gallery is filled,
			// before the user selects anything.
			styleListView_SelectedIndexChanged(null, null);
			PerformUpdateUI(null);
		}

		private void SelectPageItemToInsertForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			_imageHolders.Dispose();
		}

		private void styleListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void styleListView_DoubleClick(object sender, EventArgs e)
		{
			// Refreshes first so buttonOK.Enabled reflects the current check state before it
			// decides whether the double-click accepts.
			this.PerformUpdateUI(null);

			if (this.buttonOK.Enabled)
				highLevelHandleOK();
		}

		private void rootCategoriesListView_SelectedRootCategoryChanged(object sender, EventArgs eventArgs)
		{
			int selectedRootCategoryIndex = this.rootCategoriesListView.SelectedIndex;
			var categoryInfo = this.rootCategoriesListView.GetElementAt(selectedRootCategoryIndex).Tag as RootCategoryInfo;
			if (categoryInfo == null)
			{
				// A tab whose tag is not a RootCategoryInfo clears the gallery.
				styleListView.AddArticles(null);
			}
			else
			{
				WebStyleRootCategory rootCategory = categoryInfo.RootCategory;
				fillStylesDetailList(rootCategory);
			}

			this.PerformUpdateUI(null);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			highLevelHandleOK();
		}

		// ReSharper disable once InconsistentNaming
		public bool GetHasNoArticleStylesToSelect()
		{
			return (_validArticleStyleNames.Length == 0);
		}

		// ReSharper disable once InconsistentNaming
		public bool GetHasOnlyOneStyleToSelect()
		{
			if (_validArticleStyleNames.Length == 1 && _validArticleStyleNames[0] != "*")
			{
				return true;
			}

			if (rootCategoriesListView.ElementCount == 1)
			{
				var categoryInfo = this.rootCategoriesListView.GetElementAt(0).Tag as RootCategoryInfo;
				if (categoryInfo == null)
					return false;

				ArticleSelectElementInformation[] elements = SelectionCacheManager.GetStylesForRootCategory(categoryInfo.RootCategory);

				ArticleSelectElementInformation[] effectiveStylesThatAreAllowed = getEffectiveStylesThatAreAllowed(elements);
				if (effectiveStylesThatAreAllowed.Length == 1)
				{
					this._preSelected = effectiveStylesThatAreAllowed[0];
					return true;
				}

				return false;
			}

			// With two tabs, only the case where the first tab has no root category is examined,
			// using the second tab; three or more tabs always give false.
			if (rootCategoriesListView.ElementCount == 2)
			{
				var categoryInfo = this.rootCategoriesListView.GetElementAt(0).Tag as RootCategoryInfo;
				if (categoryInfo == null || categoryInfo.RootCategory == null)
				{
					// Take the common other one.
					categoryInfo = this.rootCategoriesListView.GetElementAt(1).Tag as RootCategoryInfo;
					if (categoryInfo == null)
						return false;

					ArticleSelectElementInformation[] elements = SelectionCacheManager.GetStylesForRootCategory(categoryInfo.RootCategory);

					ArticleSelectElementInformation[] effectiveStylesThatAreAllowed = getEffectiveStylesThatAreAllowed(elements);
					if (effectiveStylesThatAreAllowed.Length == 1)
					{
						this._preSelected = effectiveStylesThatAreAllowed[0];
						return true;
					}

					return false;
				}

				return false;
			}

			return false;
		}
	}
}
