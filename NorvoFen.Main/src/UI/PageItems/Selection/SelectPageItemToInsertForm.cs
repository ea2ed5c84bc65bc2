/*
 * Lets the user pick an article style to insert into one named area of a web page, offering only
 * the style names the selection cache manager allows for that page and area. Initialize stores the
 * page and area and fills the root category strip; choosing a category fills the list view with
 * that category's styles grouped by child category, or with earlier choices for the
 * most-recently-used category. Confirming records the choice in a persisted history, and the
 * ToInsert properties then report either a preselected style or the list view's selected item.
 * Callers are expected to check GetHasNoArticleStylesToSelect and GetHasOnlyOneStyleToSelect after
 * Initialize, because Load throws when fewer than two style names are allowed. The list view's
 * display mode is saved and restored between sessions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.LicensingV11;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning;
using SolsaRel.Specialized.NewArticle;

namespace NorvoFen.Main.UI.PageItems.Selection {
	public partial class SelectPageItemToInsertForm : SolsaRel.General.Base.DevExpressXtraFormBase {
		/// <summary>
		/// Owns the image holders behind every style icon added to the image lists; they are
		/// disposed when the form closes.
		/// </summary>
		private readonly MemoryStreamImageHolderCollection _imageHolders = new MemoryStreamImageHolderCollection();
		/// <summary>
		/// History of confirmed choices as serialized strings under the key "pageItemSelectForm".
		/// It is read for the MRU category, appended and saved on OK, and cleared on a double-click
		/// of the background panel.
		/// </summary>
		private readonly PageItemSelectHistoryController _historyController = new PageItemSelectHistoryController("pageItemSelectForm");
		/// <summary>
		/// When set, this takes priority over the list view selection in all three ToInsert
		/// properties. It is set only when there is exactly one possible choice, so the dialog can
		/// be skipped.
		/// </summary>
		private PageItemSelectElementInformation _preSelected;
		private WebPage _page;
		private string _areaName;
		private string _beautifiedAreaName;
		/// <summary>
		/// Allowed style names for the page and area, filled by InitiallyFillLists, so it is null
		/// until Initialize runs. An entry equal to _allCategoryName matches every style.
		/// </summary>
		private string[] _validArticleStyleNames;
		/// <summary>
		/// Assigned only when more than one style name is allowed; otherwise it stays null.
		/// </summary>
		private string _allCategoryName;

		/// <summary>
		///     Initializes a new instance of the <see cref="SelectPageItemToInsertForm" /> class.
		/// </summary>
		public SelectPageItemToInsertForm() {
			this.InitializeComponent();
			if (base.DesignMode == false) {
				// At runtime this replaces the designer's Tile view; Load may then replace it
				// again with the persisted view.
				this.styleListView.View = View.LargeIcon;
			}
		}

		/// <summary>
		/// Must be called before the form is shown or queried. The beautified area name is what
		/// later decides IsAllowedForArea for each style.
		/// </summary>
		public void Initialize(WebPage page, string areaName) {
			this._page = page;
			this._areaName = areaName;
			this._beautifiedAreaName = WebPageItem.BeautifyAreaName(this._areaName);

			this.InitiallyFillLists();
		}

		/// <summary>
		/// Checks article, database, then form, and the first non-null result wins. NotInitialzed
		/// means neither a preselection nor a list selection exists.
		/// </summary>
		public PageItemSelectElementType ElementToInsertType {
			get {
				if (this.ArticleStyleToInsert != null) {
					return PageItemSelectElementType.Article;
				}
				if (this.DatabaseStyleToInsert != null) {
					return PageItemSelectElementType.Database;
				}
				if (this.FormToInsert != null) {
					return PageItemSelectElementType.Form;
				}
				return PageItemSelectElementType.NotInitialzed;
			}
		}

		/// <summary>
		/// The database and form properties below follow the same rule: the preselection first,
		/// otherwise the Tag of the first selected list item, which doHandleStyleToAdd always sets
		/// to the element information.
		/// </summary>
		public WebArticleStyle ArticleStyleToInsert {
			get {
				if (this._preSelected == null) {
					if (this.styleListView.SelectedItems.Count > 0) {
						return ((PageItemSelectElementInformation)this.styleListView.SelectedItems[0].Tag).ArticleStyle;
					}
					return null;
				}
				return this._preSelected.ArticleStyle;
			}
		}

		public WebDatabaseStyle DatabaseStyleToInsert {
			get {
				if (this._preSelected == null) {
					if (this.styleListView.SelectedItems.Count > 0) {
						return ((PageItemSelectElementInformation)this.styleListView.SelectedItems[0].Tag).DatabaseStyle;
					}
					return null;
				}
				return this._preSelected.DatabaseStyle;
			}
		}

		public NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebFormAsset FormToInsert {
			get {
				if (this._preSelected == null) {
					if (this.styleListView.SelectedItems.Count > 0) {
						return ((PageItemSelectElementInformation)this.styleListView.SelectedItems[0].Tag).Form;
					}
					return null;
				}
				return this._preSelected.Form;
			}
		}

		/// <summary>
		/// Resolved through the current host's web project on every access rather than cached.
		/// </summary>
		private static PageItemSelectionCacheManager selectionCacheManager {
			get { return MainHost.Current.WebProject.PageItemSelectionCacheManager; }
		}

		/// <summary>
		/// Returns early in design mode, while the application exits, or when the update controller
		/// declines. Otherwise OK is enabled only while a list item is selected.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information) {
			if ((base.DesignMode || MainHost.Current.IsExiting ||
				this.UuiController.ShouldProcess(information) == false)) {
				return;
			}

			base.DoUpdateUI(information);

			this.buttonOK.Enabled = this.styleListView.SelectedItems.Count > 0;
		}

		protected override void InitiallyFillLists() {
			base.InitiallyFillLists();

			// handle article styles list
			this._validArticleStyleNames = selectionCacheManager.GetArticleStyleNamesAllowedForPageInArea(this._page, this._areaName);
			// With no allowed names the category strip stays empty, and with exactly one the style
			// is preselected. In both cases _allCategoryName and the categories are never filled.
			if (this._validArticleStyleNames.Length <= 0) {
				return;
			}
			if (this._validArticleStyleNames.Length == 1) {
				this._preSelected = selectionCacheManager.GetStyleByName(this._validArticleStyleNames[0]);
				return;
			}
			this._allCategoryName = WebStyleManager.AllCategoryName.ToLowerInvariant();

			WebStyleRootCategory[] allStyleCategories = selectionCacheManager.GetAllRootStyleCategories();
			List<RootCategoryInfo> cats2Show = new List<RootCategoryInfo>();
			foreach (WebStyleRootCategory styleCat in allStyleCategories) {
				bool show;
				// The MRU category is shown only if the history holds an entry matching an allowed
				// name. Any other category is shown only if it contains at least one allowed
				// style.
				if (styleCat.IsMruCategory) {
					show = this._historyController.HasMatchingHistory(selectionCacheManager, this._validArticleStyleNames);
				} else {
					show = selectionCacheManager.HasValidArticleStylesInRootCategory(styleCat, this._validArticleStyleNames);
				}
				if (show) {

					cats2Show.Add(
						new RootCategoryInfo(
							styleCat.UIName,
							styleCat
						)
					);
				}
			}

			// The category control takes the base info type, so each entry is converted before
			// adding.
			this.rootCategoriesListView.AddCategories(Array.ConvertAll(
				cats2Show.ToArray(),
				x => (BaseRootCategoryInfo)x));
		}

		/// <summary>
		/// Does nothing without a selection. Otherwise it appends the serialized selection to the
		/// history and saves it, so the MRU category can offer it next time.
		/// </summary>
		private void handleOK() {
			if (this.styleListView.SelectedItems.Count <= 0) {
				return;
			}
			PageItemSelectElementInformation selectionInformation = (PageItemSelectElementInformation)this.styleListView.SelectedItems[0].Tag;

			this._historyController.AddNewHistoryItem(selectionCacheManager.SerializeToString(selectionInformation));
			this._historyController.Save();
		}

		/// <summary>
		/// Pairs a display text with its root category so the selection handler and
		/// GetHasOnlyOneStyleToSelect can get the category back from the control.
		/// </summary>
		private class RootCategoryInfo : BaseRootCategoryInfo {
			readonly string _text;
			readonly WebStyleRootCategory _rootCategory;

			public RootCategoryInfo(string text, WebStyleRootCategory rootCategory) {
				this._text = text;
				this._rootCategory = rootCategory;
			}

			public WebStyleRootCategory RootCategory {
				get {
					return this._rootCategory;
				}
			}

			public override string GetText() {
				return this._text;
			}
		}

		/// <summary>
		/// A null or MRU category lists history entries in history order. Entries are skipped when
		/// they fail to deserialize, are not article styles, are not LRU-capable, or repeat an
		/// earlier name. Any other category lists its styles, grouped by child category.
		/// </summary>
		private void fillStylesDetailList(WebStyleRootCategory categoryInfo) {
			this.styleListView.Groups.Clear();
			List<ListViewItem> itemsToAdd = new List<ListViewItem>();

			if (categoryInfo == null || categoryInfo.IsMruCategory) {
				string[] history = this._historyController.GetOrderedHistory();

				// handle dublicates
				Set<string> foundPageItemNames = new Set<string>();

				foreach (string pageItemSerializedString in history) {
					PageItemSelectElementInformation pageItems = selectionCacheManager.DeserializeFromString(pageItemSerializedString);
					if (pageItems == null || pageItems.ArticleStyle == null || pageItems.ArticleStyle.IsLruCapable == false) {
						continue;
					}

					if (foundPageItemNames.Contains(pageItems.Name)) {
						// skip, we alredy added this pageItems due to another history enty item
						continue;
					}

					this.doHandleStyleToAdd(itemsToAdd, pageItems, false);

					foundPageItemNames.Add(pageItems.Name);
				}

			} else {
				PageItemSelectElementInformation[] styles = selectionCacheManager.GetStylesForRootCategory(categoryInfo);
				if (styles.Length > 0) {
					WebStyleChildCategory[] childCategories = selectionCacheManager.GetChildCategories(styles);


					foreach (WebStyleChildCategory childCategory in childCategories) {
						// Groups are created first, in child category order, so the group order
						// follows the child categories rather than the order of the styles; the
						// returned group is not needed here.
						findListViewGroupByInternalName(styleListView, childCategory.InternalName, childCategory);
					}

					foreach (PageItemSelectElementInformation articleStyle in styles) {
						// filter and filter-ready
						this.doHandleStyleToAdd(itemsToAdd, articleStyle, true);
					}
				}
			}


			// Items are replaced in one batch. The image lists are only appended to, so image
			// indexes assigned in earlier fills stay valid.
			this.styleListView.Items.Clear();
			// add items
			this.styleListView.Items.AddRange(itemsToAdd.ToArray());

			string[] informations = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };

			#region select last item
			string lastSelected = informations[0];
			if (string.IsNullOrEmpty(lastSelected)) {
				if (this.styleListView.Items.Count > 0) {
					// Picks the item shown first on screen rather than simply Items[0], then
					// scrolls it into view.
					ListViewItem firstItem = getFirstItem(styleListView);
					if (firstItem != null) {
						firstItem.Selected = true;
						firstItem.EnsureVisible();
					}
				}
			} else if (this.styleListView.Items.Count > 0) {
				this.styleListView.SelectedIndices.Clear();
				int i = Math.Min(ConvertHelper.ToInt32(lastSelected), this.styleListView.Items.Count - 1);
				i = Math.Max(0, i);
				this.styleListView.Items[i].Selected = true;
				this.styleListView.Items[i].EnsureVisible();
			}

			// Fallback so that a non-empty list always ends with one item selected, which in turn
			// enables OK.
			if (this.styleListView.SelectedItems.Count <= 0
				&& this.styleListView.Items.Count > 0) {
				ListViewItem firstItem = getFirstItem(styleListView);
				if (firstItem != null) {
					firstItem.Selected = true;
					firstItem.EnsureVisible();
				}
			}

			#endregion
		}

		/// <summary>
		/// Returns null for a null or empty list view. When groups are shown, it returns the first
		/// item of the first non-empty group in group order, because the order of the Items
		/// collection can differ from the grouped display.
		/// </summary>
		private static ListViewItem getFirstItem(ListView listView) {
			if (listView == null) {
				return null;
			}
			if (listView.Items.Count <= 0) {
				return null;
			}

			if (listView.Items.Count == 1) {
				return listView.Items[0];
			}

			if (listView.ShowGroups && listView.Groups.Count > 0) {
				foreach (ListViewGroup group in listView.Groups) {
					if (group.Items.Count <= 0) {
						continue;
					}
					return group.Items[0];
				}
				return listView.Items[0];
			} else {
				return listView.Items[0];
			}
		}

		/// <summary>
		/// Uses the same name and area test as doHandleStyleToAdd but only collects the matches, so
		/// GetHasOnlyOneStyleToSelect can count them. The break adds each style at most once, even
		/// if several allowed names match it.
		/// </summary>
		private PageItemSelectElementInformation[] getEffectiveStylesThatAreAllowed(IEnumerable<PageItemSelectElementInformation> styles) {
			List<PageItemSelectElementInformation> itemsToAdd = new List<PageItemSelectElementInformation>();
			foreach (PageItemSelectElementInformation articleStyle in styles) {
				foreach (string validStyle in this._validArticleStyleNames) {
					if (validStyle == this._allCategoryName ||
						articleStyle.Name == validStyle) {
						if (articleStyle.IsAllowedForArea(this._beautifiedAreaName)) {
							itemsToAdd.Add(articleStyle);
							break;
						}
					}
				}
			}
			return itemsToAdd.ToArray();
		}

		/// <summary>
		/// A style is added only if its name matches an allowed name, or the all-category marker,
		/// and it is allowed for the area. The small and large images are added together so both
		/// lists keep equal counts. For example, the designer loads four images into each list, so
		/// the first added style gets ImageIndex 4 in both.
		/// </summary>
		private void doHandleStyleToAdd(List<ListViewItem> itemsToAdd, PageItemSelectElementInformation articleStyle, bool useListViewGroups) {
			bool addIt = false;

			foreach (string validStyle in this._validArticleStyleNames) {
				if (validStyle == this._allCategoryName ||
					articleStyle.Name == validStyle) {
					if (articleStyle.IsAllowedForArea(this._beautifiedAreaName)) {
						addIt = true;
						break;
					}
				}
			}

			if (addIt == false) {
				// skip
				return;
			}

			this.styleListView.SmallImageList.Images.Add(this._imageHolders.Add(articleStyle.SmallImage));
			this.styleListView.LargeImageList.Images.Add(this._imageHolders.Add(articleStyle.LargeImage));

			itemsToAdd.Add(new ListViewItem {
				Text = articleStyle.UIName,
				ToolTipText = articleStyle.Description,
				Tag = articleStyle,
				ImageIndex = this.styleListView.SmallImageList.Images.Count - 1,
				ForeColor = SkinHelper.FormElementTextColor,
				Group = useListViewGroups ? findListViewGroupByInternalName(this.styleListView, articleStyle.CategoryInternalName, null) : null
			});
		}

		/// <summary>
		/// Matching is case-insensitive on the InternalName of the child category stored in each
		/// group's Tag, so every group must carry such a Tag, as all groups created here do. When
		/// no group matches, a new one is created from createWith, or from a placeholder category
		/// whose internal and UI names are both the given name.
		/// </summary>
		private static ListViewGroup findListViewGroupByInternalName(ListView listView, string name, WebStyleChildCategory createWith = null) {
			foreach (ListViewGroup group in listView.Groups) {
				if (string.Compare(((WebStyleChildCategory)group.Tag).InternalName, name, true, CultureInfo.InvariantCulture) != 0) {
					continue;
				}

				return group;
			}

			if (createWith == null) {
				createWith = new WebStyleChildCategory { InternalName = name, UIName = name };
			}

			ListViewGroup newGroup = new ListViewGroup {
				Header = createWith.UIName,
				HeaderAlignment = HorizontalAlignment.Center,
				Tag = createWith
			};
			listView.Groups.Add(newGroup);
			return newGroup;
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			this.highLevelHandleOK();
		}

		/// <summary>
		/// Resetting to None first cancels the OK result the button carries, so the form stays open
		/// when a widget is selected and the license check for widgets fails. Only after the
		/// history is saved does it set OK and close.
		/// </summary>
		private void highLevelHandleOK() {
			this.DialogResult = DialogResult.None;
			if (this.getIsWidgetSelected() && MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.Widget) == false) {
				this.DialogResult = DialogResult.None;
				return;
			}

			this.handleOK();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Assumes an item is selected. Both callers reach this only when OK is enabled, which
		/// requires a selection.
		/// </summary>
		private bool getIsWidgetSelected() {
			PageItemSelectElementInformation articleStyle = (PageItemSelectElementInformation)this.styleListView.SelectedItems[0].Tag;
			return articleStyle.IsWidget;
		}

		private void uncheckAll() {
			this.largeIconsToolStripMenuItem.Checked = false;
			this.smallIconsToolStripMenuItem.Checked = false;
			this.detailsToolStripMenuItem.Checked = false;
			this.listToolStripMenuItem.Checked = false;
			this.tileToolStripMenuItem.Checked = false;
		}

		/// <summary>
		/// Order matters: fill, restore the saved view (falling back to the current one), then
		/// refuse to run with fewer than two allowed names. After that the list is focused, and the
		/// selection, column width and UI state are refreshed by hand.
		/// </summary>
		private void SelectPageItemToInsertForm_Load(object sender, EventArgs e) {
			this.CenterToParent();

			this.FillItemToControls();
			this.styleListView.View = (View)ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("SelectPageItemToInsertForm.styleListView.View"), (int)this.styleListView.View);

			if (this._validArticleStyleNames.Length <= 1) {
				throw new Exception("Article style dialog not available when only 0 or 1 article styles are selectable.");
			}

			this.styleListView.Focus();
			this.styleListView.Select();
			this.styleListView_SelectedIndexChanged(null, null);
			this.styleListView_SizeChanged(null, null);
			this.PerformUpdateUI(null);
		}

		/// <summary>
		/// Releases the icon image holders. The image lists may still reference their images until
		/// the form itself is disposed.
		/// </summary>
		private void SelectPageItemToInsertForm_FormClosing(object sender, FormClosingEventArgs e) {
			this._imageHolders.Dispose();
		}

		private void styleListView_SelectedIndexChanged(object sender, EventArgs e) {
			this.PerformUpdateUI(null);
		}

		private void styleListView_SizeChanged(object sender, EventArgs e) {
			// The single column is sized to 99 percent of the list width whenever the size or view
			// changes.
			FormHelper.ResizeListViewColumns(this.styleListView, new double[] { 0.99 } );
		}

		/// <summary>
		/// Refreshes the UI first so a double-click counts as OK only when an item is selected.
		/// </summary>
		private void styleListView_DoubleClick(object sender, EventArgs e) {
			this.PerformUpdateUI(null);

			if (this.buttonOK.Enabled == false) {
				return;
			}

			this.highLevelHandleOK();
		}

		#region displaying
		/// <summary>
		/// Does nothing if the view is unchanged. Otherwise it applies the view, resizes the
		/// column, and persists the value under the same key Load reads.
		/// </summary>
		private void saveStyle(View view) {
			if (this.styleListView.View == view)
				return;
			this.styleListView.View = view;
			this.styleListView_SizeChanged(null, null);
			PersistanceHelper.SaveValue("SelectPageItemToInsertForm.styleListView.View", (int)this.styleListView.View);
		}

		private void largeIconsToolStripMenuItem_Click(object sender, EventArgs e) {
			this.uncheckAll();
			this.largeIconsToolStripMenuItem.Checked = true;
			saveStyle(View.LargeIcon);
		}

		private void smallIconsToolStripMenuItem_Click(object sender, EventArgs e) {
			this.uncheckAll();
			this.smallIconsToolStripMenuItem.Checked = true;
			saveStyle(View.SmallIcon);
		}

		private void detailsToolStripMenuItem_Click(object sender, EventArgs e) {
			this.uncheckAll();
			this.detailsToolStripMenuItem.Checked = true;
			saveStyle(View.Details);
		}

		private void listToolStripMenuItem_Click(object sender, EventArgs e) {
			this.uncheckAll();
			this.listToolStripMenuItem.Checked = true;
			saveStyle(View.List);
		}

		private void tileToolStripMenuItem_Click(object sender, EventArgs e) {
			this.uncheckAll();
			this.tileToolStripMenuItem.Checked = true;
			saveStyle(View.Tile);
		}

		/// <summary>
		/// Syncs the check marks with the current view before the menu opens. Calling a click
		/// handler with the current view saves nothing, because saveStyle returns early on an
		/// unchanged view.
		/// </summary>
		private void stylesListViewContextMenu_Opening(object sender, CancelEventArgs e) {
			switch (this.styleListView.View) {
				case View.LargeIcon:
					this.largeIconsToolStripMenuItem_Click(null, null);
					break;
				case View.Details:
					this.detailsToolStripMenuItem_Click(null, null);
					break;
				case View.SmallIcon:
					this.smallIconsToolStripMenuItem_Click(null, null);
					break;
				case View.List:
					this.listToolStripMenuItem_Click(null, null);
					break;
				case View.Tile:
					this.tileToolStripMenuItem_Click(null, null);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
		#endregion

		/// <summary>
		/// A double-click on the background panel clears and saves the selection history.
		/// </summary>
		private void panelControl1_DoubleClick(object sender, EventArgs e) {
			// last history reset
			this._historyController.Clear();
			this._historyController.Save();
		}

		/// <summary>
		/// True when no style name is allowed for the page and area; valid only after Initialize.
		/// </summary>
		public bool GetHasNoArticleStylesToSelect() {
			return this._validArticleStyleNames.Length <= 0;
		}

		/// <summary>
		/// A recognized category refills the list; anything else empties both items and groups. In
		/// either case the UI is refreshed, so OK follows the new selection state.
		/// </summary>
		private void rootCategoriesListView_SelectedRootCategoryChanged(object sender, SolsaRel.Specialized.NewArticle.SelectedRootCategoryChangedEventArgs e) {
			BaseRootCategoryInfo infoBase = this.rootCategoriesListView.GetSelectedCategory();
			RootCategoryInfo info = infoBase as RootCategoryInfo;
			if (info != null) {
				WebStyleRootCategory ownInfo = info.RootCategory;
				this.fillStylesDetailList(ownInfo);
			} else {
				// no cat at all selected
				this.styleListView.Items.Clear();
				this.styleListView.Groups.Clear();
			}
			this.PerformUpdateUI(null);
		}

		/// <summary>
		/// Decides whether the dialog can be skipped, and may set _preSelected as a side effect so
		/// the ToInsert properties return the single style. With one category, it counts that
		/// category's allowed styles. With two, it checks the second whenever the first is the MRU
		/// category or unusable; for example, categories MRU and Text, with Text holding one
		/// allowed style, preselect that style and return true.
		/// </summary>
		public bool GetHasOnlyOneStyleToSelect() {
			if (this._validArticleStyleNames.Length == 1) {
				// only one article style allowed, so skip any selection
				return true;
			}

			if (this.rootCategoriesListView.CategoryCount == 1) {
				BaseRootCategoryInfo baseInfo = this.rootCategoriesListView.GetCategoryAt(0);
				RootCategoryInfo info = baseInfo as RootCategoryInfo;
				if (info == null) {
					// no root categtory information available?
					return false;
				}

				PageItemSelectElementInformation[] rawToDisplay = selectionCacheManager.GetStylesForRootCategory(info.RootCategory);

				PageItemSelectElementInformation[] effectedToDisplay = this.getEffectiveStylesThatAreAllowed(rawToDisplay);

				if (effectedToDisplay.Length == 1) {
					// only one style can be displayed in this root cat, so skip any selection
					this._preSelected = effectedToDisplay[0];
					return true;
				}

				return false;
			}
			// This branch expects any MRU entry to be in the first position; if the first category
			// is a regular one, it returns false without checking either.
			if (this.rootCategoriesListView.CategoryCount == 2) {
				BaseRootCategoryInfo baseInfo = this.rootCategoriesListView.GetCategoryAt(0);
				RootCategoryInfo info = baseInfo as RootCategoryInfo;
				if (info == null || info.RootCategory == null || info.RootCategory.IsMruCategory) {
					baseInfo = this.rootCategoriesListView.GetCategoryAt(1);
					info = baseInfo as RootCategoryInfo;
					if (info == null) {
						// no root category information available?
						return false;
					}

					PageItemSelectElementInformation[] rawToDisplay = selectionCacheManager.GetStylesForRootCategory(info.RootCategory);

					PageItemSelectElementInformation[] effectedToDisplay = this.getEffectiveStylesThatAreAllowed(rawToDisplay);

					if (effectedToDisplay.Length == 1) {
						// only one style can be displayed in this root cat, so skip any selection
						this._preSelected = effectedToDisplay[0];
						return true;
					}

					return false;
				} else {
					return false;
				}
			}
			return false;
		}

	}
}
