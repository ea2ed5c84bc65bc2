/*
 * Dialog for picking an article style, database style or form to insert into one area of a web
 * page. Initialize must be called first; Load restores window and splitter state, fills the
 * category list from the project's page item selection cache, and reselects the last used
 * category. Selecting a category rebuilds the style list and restores the style index last saved
 * for that category. Each style item's Tag holds a PageItemSelectElementInformation, which the
 * public properties read. OK checks a license limit for active objects, saves the category and
 * style index, then closes; the context menu switches and saves the list view mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Licensing;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using Convert=Zeta.EnterpriseLibrary.Common.ConvertHelper;
using View = System.Windows.Forms.View;

namespace NorvoFen.Main.UI.PageItems
{
	public partial class SelectPageItemToInsertForm : DevExpressXtraFormBase
	{
		#region Variables: General

		/// <summary>
		/// Starts at -2, which the category handler never produces (it yields -1 or a real index),
		/// so the first call always rebuilds the style list, even when no category is selected.
		/// </summary>
		int _previousCategoryIndex = -2;

		WebPage _page;
		string _areaName;
		string _lastCategoryName;
		/// <summary>
		/// Checked by the category handler so that no style index is saved while InitiallyFillLists
		/// runs.
		/// </summary>
		bool _isDuringFill;
		PageItemSelectCategoryType _allowedTypes;

		/// <summary>
		/// Owns the images added to the style list's image lists; disposed only when the form
		/// closes.
		/// </summary>
		readonly MemoryStreamImageHolderCollection _imageHolders = new MemoryStreamImageHolderCollection();

		#endregion

		#region Constructors and initializers

		public SelectPageItemToInsertForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must run before Load: InitiallyFillLists uses the page and area name to look up valid
		/// styles, and allowedTypes limits which categories are listed.
		/// </summary>
		public void Initialize(WebPage page, string areaName, PageItemSelectCategoryType allowedTypes)
		{
			_page = page;
			_areaName = areaName;
			_allowedTypes = allowedTypes;
		}

		#endregion

		#region PerformFormUpdateUI

		/// <summary>
		/// OK is enabled only while a style is selected; the OK-button and double-click paths rely
		/// on this before reading SelectedItems[0].
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (MainHost.Current.IsExiting) {
				return;
			}
			if (!UuiController.ShouldProcess(information)) {
				return;
			}
			base.DoUpdateUI(information);

			buttonOK.Enabled = styleListView.SelectedItems.Count > 0;
		}

		#endregion

		#region last selected styles handling

		/// <summary>
		/// One key per category, e.g. category "standard" gives
		/// "last_selected_articlestyle_standard".
		/// </summary>
		static string getLastSelectedRegEntryName(string categoryName)
		{
			return string.Format("last_selected_articlestyle_{0}", categoryName);
		}

		/// <summary>
		/// Saves the current category and its selected style index; fillStylesDetailList reads the
		/// index back on the next open. Assumes a selection exists.
		/// </summary>
		void handleOK()
		{
			PersistanceHelper.SaveValue(lastSelectedRegEntryCategory, _lastCategoryName);
			var entryName = getLastSelectedRegEntryName(_lastCategoryName);
			PersistanceHelper.SaveValue(entryName, styleListView.SelectedIndices[0]);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Checks article, database, then form; the first non-null one decides, and all three read
		/// from the same selected item.
		/// </summary>
		public PageItemSelectElementType ElementToInsertType
		{
			get
			{
				if (ArticleStyleToInsert != null) {
					return PageItemSelectElementType.ArticleStyle;
				}
				if (DatabaseStyleToInsert != null) {
					return PageItemSelectElementType.DataBaseStyle;
				}
				if (FormToInsert != null) {
					return PageItemSelectElementType.Form;
				}
				return PageItemSelectElementType.Undefined;
			}
		}

		public WebArticleStyle ArticleStyleToInsert
		{
			get
			{
				if (styleListView.SelectedItems.Count > 0) {
					return ((PageItemSelectElementInformation) styleListView.SelectedItems[0].Tag).ArticleStyle;
				}
				return null;
			}
		}

		public WebDatabaseStyle DatabaseStyleToInsert
		{
			get
			{
				if (styleListView.SelectedItems.Count <= 0) {
					return null;
				}
				return ((PageItemSelectElementInformation) styleListView.SelectedItems[0].Tag).DatabaseStyle;
			}
		}

		public WebFormAsset FormToInsert
		{
			get
			{
				if (styleListView.SelectedItems.Count <= 0) {
					return null;
				}
				return ((PageItemSelectElementInformation) styleListView.SelectedItems[0].Tag).Form;
			}
		}

		#endregion

		#region fill lists

		static string lastSelectedRegEntryCategory
		{
			get { return "last_selected_articlestyle_category"; }
		}

		// element-specific data:
		string[] _validArticleStyleNames;
		/// <summary>
		/// Lowercase form of the "all" category name; if it appears among the valid names,
		/// fillStylesDetailList keeps every article style.
		/// </summary>
		string _allCategoryName;

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			_isDuringFill = true;
			try {
				var info = MainHost.Current.WebProject.PrimaryTemplateProject.GetAreaInfos(_page);
				_validArticleStyleNames = info.AreaInfos[_areaName].ValidArticleStyles.ToArray();

				var validStyles = new List<string>();
				// An area that lists no valid article styles allows every article style.
				if (_validArticleStyleNames.Length <= 0) {
					validStyles.AddRange(MainHost.Current.WebProject.PageItemSelectionCacheManager.GetAllArticleStyleNames());
				} else {
					validStyles.AddRange(_validArticleStyleNames);
				}
				// Database style names are added in every case, so the valid-name list always
				// holds both kinds.
				validStyles.AddRange(MainHost.Current.WebProject.PageItemSelectionCacheManager.GetAllDatabaseStyleNames());
				_validArticleStyleNames = validStyles.ToArray();
				_allCategoryName = WebStyleManager.AllCategoryName.ToLowerInvariant();

				var cacheManager = MainHost.Current.WebProject.PageItemSelectionCacheManager;
				var categories = cacheManager.GetAllCategories(_allowedTypes);
				foreach (var category in categories) {
					categoriesListView.Items.Add(category);
				}
			} finally {
				_isDuringFill = false;
			}
		}

		#endregion

		#region create, init, cleanup

		#region Load

		void SelectPageItemToInsertForm_Load(object sender, EventArgs e)
		{
			PersistanceHelper.RestoreState(this);
			RestoreState(splitContainerControl1);
			CenterToParent();

			// Categories must be filled before the last category can be reselected below.
			InitiallyFillLists();
			FillItemToControls();

			// The view is stored as an int; if nothing is stored, the current view (Tile, set by
			// the designer) is kept.
			styleListView.View = (View) Convert.ToInt32(PersistanceHelper.RestoreValue("SelectPageItemToInsertForm.styleListView.View"), (int) styleListView.View);

			_lastCategoryName = Convert.ToString(PersistanceHelper.RestoreValue(lastSelectedRegEntryCategory, WebStyleManager.StandardCategoryName));

			var foundLast = false;
			var idx = 0;
			foreach (PageItemSelectCategoryInformation catInfo in categoriesListView.Items) {
				// Case-insensitive match on the item's text; if nothing matches, the first
				// category is selected instead.
				if (string.Compare(catInfo.ToString(), _lastCategoryName, true) == 0) {
					foundLast = true;
					categoriesListView.SetSelected(idx, true);
					break;
				}
				idx++;
			}
			if (!foundLast && categoriesListView.Items.Count > 0) {
				categoriesListView.SetSelected(0, true);
			}

			// must do,text will otherwise not be auto-focused when opening the UI
			styleListView.Focus();
			styleListView.Select();

			// These calls also cover an empty category list, where no selection event fires; the
			// _previousCategoryIndex check stops a second rebuild if SetSelected already ran the
			// handler.
			categoriesListView_SelectedIndexChanged(null, null);
			styleListView_SelectedIndexChanged(null, null);
			styleListView_SizeChanged(null, null);

			PerformUpdateUI();
		}

		#endregion

		/// <summary>
		/// Runs on every close, whether through OK, Cancel or the window's close box.
		/// </summary>
		void SelectPageItemToInsertForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveState(this);
			SaveState(splitContainerControl1);
			_imageHolders.Dispose();
		}

		#endregion

		#region list view event handling

		void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			var selectedIndex = categoriesListView.SelectedIndices.Count > 0 ? categoriesListView.SelectedIndices[0] : -1;
			if (_previousCategoryIndex != selectedIndex) {
				_previousCategoryIndex = selectedIndex;

				// _lastCategoryName still names the category being left, so its selected style
				// index is saved before the list is cleared.
				if (!_isDuringFill) {
					if (styleListView.SelectedItems.Count > 0) {
						if (!string.IsNullOrEmpty(_lastCategoryName)) {
							var entryName = getLastSelectedRegEntryName(_lastCategoryName);
							PersistanceHelper.SaveValue(entryName, styleListView.SelectedIndices[0]);
						}
					}
				}

				// Both image lists are cleared with the items so each new item's image index
				// matches its position.
				using (new TemporaryRedrawPauser(styleListView)) {
					styleListView.Items.Clear();
					styleListView.SmallImageList.Images.Clear();
					styleListView.LargeImageList.Images.Clear();

					if (categoriesListView.SelectedItems.Count == 1) {
						var sel = categoriesListView.SelectedItems[0];
						var catInfo = (PageItemSelectCategoryInformation) sel;
						fillStylesDetailList(catInfo);
						// Set only after filling, so it now names the newly shown category for the
						// next save.
						_lastCategoryName = catInfo.EntryName;
					}
				}

				styleListView_SelectedIndexChanged(null, null);
			}
		}

		void fillStylesDetailList(PageItemSelectCategoryInformation categoryInfo)
		{
			var cacheManager = MainHost.Current.WebProject.PageItemSelectionCacheManager;
			var elements = cacheManager.GetStylesForCategory(categoryInfo);
			foreach (var element in elements) {
				var include = false;
				// Database and form categories are not filtered; other categories keep only
				// elements whose Name exactly equals a valid name, unless the all-category name is
				// among them.
				if (categoryInfo.CategoryType == PageItemSelectCategoryType.DatabaseStyle
					|| categoryInfo.CategoryType == PageItemSelectCategoryType.Form) {
					include = true;
				} else {
					foreach (var validName in _validArticleStyleNames) {
						if (validName == _allCategoryName || element.Name == validName) {
							include = true;
							break;
						}
					}
				}
				if (!include) {
					continue;
				}
				// Small and large lists grow together, so the one ImageIndex below points to the
				// same element's image in both.
				styleListView.SmallImageList.Images.Add(_imageHolders.Add(element.SmallImage));
				styleListView.LargeImageList.Images.Add(_imageHolders.Add(element.LargeImage));
				var li = new ListViewItem {
					Text = element.UIName,
					ToolTipText = element.Description,
					Tag = element,
					ImageIndex = styleListView.SmallImageList.Images.Count - 1
				};
				styleListView.Items.Add(li);
			}

			var lastSelectedEntryName = getLastSelectedRegEntryName(categoryInfo.EntryName);
			var lastSelectedData = PersistanceHelper.RestoreValue(lastSelectedEntryName);
			var lastSelectedIndex = Convert.ToString(lastSelectedData);
			// With no saved index the first item is selected. Otherwise the saved index is
			// clamped: 7 with three items gives min(7,2)=2, and a negative value becomes 0.
			if (string.IsNullOrEmpty(lastSelectedIndex)) {
				if (styleListView.Items.Count > 0) {
					styleListView.Items[0].Selected = true;
					styleListView.Items[0].EnsureVisible();
				}
			} else {
				if (styleListView.Items.Count > 0) {
					styleListView.SelectedIndices.Clear();
					var idx = Math.Min(Convert.ToInt32(lastSelectedIndex), styleListView.Items.Count - 1);
					idx = Math.Max(idx, 0);
					styleListView.Items[idx].Selected = true;
					styleListView.Items[idx].EnsureVisible();
				}
			}
			// Ensures an item is selected whenever the list has items.
			if (styleListView.SelectedItems.Count <= 0) {
				if (styleListView.Items.Count > 0) {
					styleListView.Items[0].Selected = true;
					styleListView.Items[0].EnsureVisible();
				}
			}
		}

		void buttonOK_Click(object sender, EventArgs e)
		{
			highLevelHandleOK();
		}

		void highLevelHandleOK()
		{
			// buttonOK has DialogResult.OK, which would close the form after Click; resetting to
			// None keeps the dialog open if the license check fails.
			DialogResult = DialogResult.None;

			if (getIsActiveObjectSelected()) {
				if (!MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.MaxApplets)) {
					DialogResult = DialogResult.None;
					return;
				}
			}
			handleOK();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Reads SelectedItems[0], so callers must ensure a style is selected.
		/// </summary>
		bool getIsActiveObjectSelected()
		{
			var elemInfo = (PageItemSelectElementInformation) styleListView.SelectedItems[0].Tag;
			return elemInfo.IsActiveObject;
		}

		void styleListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (styleListView.SelectedItems.Count == 1) {
				var sel = styleListView.SelectedItems[0];
				var info = (PageItemSelectElementInformation) sel.Tag;
				layoutNameLabel.Text = info.UIName;
				layoutDescriptionLabel.Text = info.Description;
			} else {
				layoutNameLabel.Text = null;
				layoutDescriptionLabel.Text = null;
			}
			// Refreshes the OK button's enabled state for the new selection.
			PerformUpdateUI();
		}

		void styleListView_SizeChanged(object sender, EventArgs e)
		{
			// A single column filling 99% of the list width.
			const double widthFraction = 0.99;
			var columnSizes = new[] {widthFraction};

			FormHelper.ResizeListViewColumns(styleListView, columnSizes);
		}

		void styleListView_DoubleClick(object sender, EventArgs e)
		{
			// Updates OK's enabled state first so a double-click with nothing selected does
			// nothing.
			PerformUpdateUI();
			if (buttonOK.Enabled) {
				highLevelHandleOK();
			}
		}

		#endregion

		#region listview tab

		/// <summary>
		/// The five view items act as a radio group: each click handler clears all, then checks its
		/// own.
		/// </summary>
		void uncheckAll()
		{
			largeIconsToolStripMenuItem.Checked = false;
			smallIconsToolStripMenuItem.Checked = false;
			detailsToolStripMenuItem.Checked = false;
			listToolStripMenuItem.Checked = false;
			tileToolStripMenuItem.Checked = false;
		}

		void largeIconsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			uncheckAll();
			largeIconsToolStripMenuItem.Checked = true;
			saveStyle(View.LargeIcon);
		}

		void smallIconsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			uncheckAll();
			smallIconsToolStripMenuItem.Checked = true;
			saveStyle(View.SmallIcon);
		}

		void detailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			uncheckAll();
			detailsToolStripMenuItem.Checked = true;
			saveStyle(View.Details);
		}

		void listToolStripMenuItem_Click(object sender, EventArgs e)
		{
			uncheckAll();
			listToolStripMenuItem.Checked = true;
			saveStyle(View.List);
		}

		void tileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			uncheckAll();
			tileToolStripMenuItem.Checked = true;
			saveStyle(View.Tile);
		}

		void saveStyle(View view)
		{
			// Changes and saves only when the view differs, so the Opening handler's calls just
			// sync check marks without writing anything.
			if (styleListView.View != view) {
				styleListView.View = view;
				styleListView_SizeChanged(null, null);
				PersistanceHelper.SaveValue("SelectPageItemToInsertForm.styleListView.View", (int) styleListView.View);
			}
		}

		/// <summary>
		/// Syncs the menu check marks to the current view each time the menu opens; a view not in
		/// the menu throws.
		/// </summary>
		void stylesListViewContextMenu_Opening(object sender, CancelEventArgs e)
		{
			switch (styleListView.View) {
				case View.LargeIcon:
					largeIconsToolStripMenuItem_Click(null, null);
					break;
				case View.Details:
					detailsToolStripMenuItem_Click(null, null);
					break;
				case View.SmallIcon:
					smallIconsToolStripMenuItem_Click(null, null);
					break;
				case View.List:
					listToolStripMenuItem_Click(null, null);
					break;
				case View.Tile:
					tileToolStripMenuItem_Click(null, null);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		#endregion
	}
}
