/*
 * Warns before pages, articles, images, files or forms are deleted by listing the page items that
 * still refer to them. A caller invokes one `SetElement` overload, then `ShowDialog`. `SetElement`
 * collects object ID strings into `_objectIDs` (or keeps the image collection in `_images`), sets
 * the label text and the singular and plural nouns, and then runs `GetReferences`. `GetReferences`
 * fills either `_usages` from the asset manager or `_table` from a SQL query. `ShowDialog` shows a
 * plain yes/no question when neither holds anything; otherwise it opens the form, whose `Load`
 * handler binds `Wrapper` rows to the grid. The Goto button stores the selected row's page item
 * ID, which callers read through `PageItemID`, `PageID` or `Goto`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Properties;



namespace NorvoFen.Main.UI.Tools {
	public partial class DeleteUsedElementForm : DevExpressXtraFormBase {
		/// <summary>
		/// Grid row shape; `ID` is a page item ID, taken from an image usage or from the query's
		/// `ID2` column.
		/// </summary>
		private class Wrapper {
			public int ID { get; set; }
			public string PageName { get; set; }
			public string PageItemName { get; set; }
		}

		/// <summary>
		/// Object ID strings of everything being deleted; they build the LIKE filter and choose
		/// between singular and plural texts. Nothing here clears the list, so a second
		/// `SetElement` call adds to it.
		/// </summary>
		private readonly List<string> _objectIDs = new List<string>();
		/// <summary>
		/// Reference query result; stays null in the image path or when no IDs were collected.
		/// </summary>
		private DataTable _table;
		/// <summary>
		/// Zero until the Goto button takes the ID from the selected row.
		/// </summary>
		private int _pageItemID;
		/// <summary>
		/// Non-null only after the image overload, which switches `GetReferences` and `Load` to the
		/// asset manager's usage list instead of SQL.
		/// </summary>
		private WebImageAssetCollection _images;
		private ImageAssetUsage[] _usages;
		/// <summary>
		/// Nouns formatted into the confirmation question by `ShowDialog`.
		/// </summary>
		private string _singular;
		private string _plural;

		public DeleteUsedElementForm() {
			InitializeComponent();
		}

		/// <summary>
		/// Collects the page and, recursively, its non-hidden child pages, so references to any
		/// descendant are listed too.
		/// </summary>
		public void SetElement(WebPage to) {
			getAffectedOiDs(to);

			infoLabel.Text = _objectIDs.Count == 1
				                 ? Resources.Str_UIMain_TheFollowingElementsContainAReferenceToThePageAboutToDelete
				                 : Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToThePagesAboutToDelete;
			// Pages use the same noun for one or many.
			_singular = _plural = Resources.DeleteUsedElementForm_Page;
			GetReferences();
		}

		public void SetElement(WebPageItemCollection to) {
			getAffectedOiDs(to);

			infoLabel.Text = _objectIDs.Count == 1
				                 ? Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheArticleAboutToDelete
				                 : Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheArticlesAboutToDelete;
			_singular = Resources.DeleteUsedElementForm_Article;
			_plural = Resources.DeleteUsedElementForm_Articles;
			GetReferences();
		}

		/// <summary>
		/// Counts the collection itself because the image path leaves `_objectIDs` empty.
		/// </summary>
		public void SetElement(WebImageAssetCollection to) {
			getAffectedOiDs(to);

			infoLabel.Text = to.Count == 1
				                 ? Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheImageAboutToDelete
				                 : Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheImagesAboutToDelete;
			_singular = Resources.DeleteUsedElementForm_Image;
			_plural = Resources.DeleteUsedElementForm_Images;
			GetReferences();
		}

		public void SetElement(WebFileAssetCollection to) {
			getAffectedOiDs(to);

			infoLabel.Text = _objectIDs.Count == 1
				                 ? Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheFileAboutToDelete
				                 : Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheFilesAboutToDelete;
			_singular = Resources.DeleteUsedElementForm_File;
			_plural = Resources.DeleteUsedElementForm_Files;
			GetReferences();
		}

		public void SetElement(WebFormAssetCollection to) {
			getAffectedOiDs(to);

			infoLabel.Text = _objectIDs.Count == 1
				                 ? Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheFormAboutToDelete
				                 : Resources.
					                   Str_UIMain_TheFollowingElementsContainAReferenceToTheFormsAboutToDelete;
			_singular = Resources.DeleteUsedElementForm_Form;
			_plural = Resources.DeleteUsedElementForm_Forms;
			GetReferences();
		}

		/// <summary>
		/// Navigates to the page item picked with the Goto button; does nothing while none is
		/// picked, since both IDs are then 0.
		/// </summary>
		public void Goto() {
			Goto(PageID, _pageItemID);
		}

		public override void DoUpdateUI(UpdateUIInformation information) {
			// Skips refreshing in the designer or while the application exits.
			if (DesignMode == false &&
				MainHost.Current.IsExiting == false &&
				UuiController.ShouldProcess(information)) {
				base.DoUpdateUI(information);

				buttonOK.Enabled = true;

				// Goto needs the first selected row to be a data row, so a grouping row leaves it
				// disabled.
				buttonGoto.Enabled = elementsGridView.SelectedRowsCount > 0 &&
				                     elementsGridView.IsDataRow(elementsGridView.GetSelectedRows()[0]);
			}
		}

		/// <summary>
		/// With no references found, the form is not shown; a Yes/No question defaulting to No
		/// stands in, and Yes maps to OK so callers treat it like confirming in the form. Example:
		/// one page with no referencing items gives `_objectIDs.Count` 1 and the singular question.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner) {
			if ((_usages == null || _usages.Length == 0) &&
				(_table == null || _table.Rows.Count == 0)) {
				string text = _objectIDs.Count == 1
					              ? string.Format(Resources.Str_UIMain_ConfirmDeleteSingular, _singular)
					              : string.Format(Resources.Str_UIMain_ConfirmDeletePlural, _plural);
				return MainHost.Current.MessageBoxShow(this,
				                                       text,
				                                       RuntimeBaseConfiguration.ApplicationTitle,
				                                       MessageBoxButtons.YesNo,
				                                       MessageBoxIcon.Question,
				                                       MessageBoxDefaultButton.Button2) ==
					   DialogResult.Yes
					       ? DialogResult.OK
					       : DialogResult.Cancel;
			}
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Counts SQL result rows only; image usages are not counted here.
		/// </summary>
		public int ReferencedItemsCount {
			get {
				if (_objectIDs.Count > 0 && _table != null) {
					return _table.Rows.Count;
				}
				return 0;
			}
		}

		public int PageItemID {
			get { return _pageItemID; }
		}

		/// <summary>
		/// Looked up again on every read; 0 when no item was picked or the item no longer exists.
		/// </summary>
		public int PageID {
			get {
				if (_pageItemID == 0) {
					return 0;
				}

				WebPageItem item = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_pageItemID);
				if (item == null) {
					return 0;
				}

				return item.PageID;
			}
		}

		/// <summary>
		/// Selects the page in the page tree with a locus effect, then the item's tab. When only
		/// the item ID is given, the page comes from the item: `Goto(0, 42)` uses item 42's
		/// `PageID`, and if item 42 is not found `pageID` stays 0 and nothing is selected.
		/// </summary>
		public static void Goto(int pageID, int pageItemID) {
			if (pageID == 0 && pageItemID == 0) {
				return;
			}

			var main = (MainForm) MainHost.Current.ApplicationContext.MainForm;
			WebProject project = MainHost.Current.WebProject;
			WebPageItem item = project.PageItemManager.GetPageItemByID(pageItemID);

			if (item != null && pageID == 0) {
				pageID = item.PageID;
			}

			if (pageID != 0) {
				PageSelectInformation information = new PageSelectInformation();
				information.PageID = pageID;
				information.ShowLocusEffect = true;
				information.Source = PageSelectSource.Dialog;
				main.PageTreeControl.TreeView.SelectPage(information);

				if (pageItemID != 0) {
					main.AreaTabControl.SelectPageItemByID(pageItemID, true);
				}
			}
		}

		public static void Goto(int pageID) {
			Goto(pageID, 0);
		}

		private void getAffectedOiDs(WebPage page) {
			if (page == null) {
				return;
			}

			// Children are fetched whether active or not, but hidden pages are left out and so are
			// not searched for references.
			WebPageCollection allPages = page.WebProject.PageManager.GetPageChildPages(page,
			                                                                           PageRetrieveActiveMode.
				                                                                           ReturnBoth,
			                                                                           PageRetrieveVisibilityMode.
				                                                                           NotReturnHidden);
			// Pages without an ObjectID add nothing but are still walked for their children.
			if (string.IsNullOrEmpty(page.ObjectID) == false) {
				_objectIDs.Add(WebHelper.BuildObjectIDString(page));
			}

			if (allPages != null) {
				foreach (WebPage p in allPages) {
					getAffectedOiDs(p);
				}
			}
		}

		/// <summary>
		/// Images are not turned into ID strings; their references come from the asset manager
		/// instead.
		/// </summary>
		private void getAffectedOiDs(WebImageAssetCollection images) {
			_images = images;
		}

		private void getAffectedOiDs(IEnumerable<WebFileAsset> files) {
			if (files != null) {
				foreach (WebFileAsset file in files) {
					if (string.IsNullOrEmpty(file.ObjectID) == false) {
						_objectIDs.Add(WebHelper.BuildObjectIDString(file));
					}
				}
			}
		}

		private void getAffectedOiDs(IEnumerable<WebPageItem> items) {
			if (items != null) {
				foreach (WebPageItem item in items) {
					if (string.IsNullOrEmpty(item.ObjectID) == false) {
						// Articles build their ID string inline from a fixed prefix and the
						// ObjectID.
						string text = "oid://article/" + item.ObjectID;
						_objectIDs.Add(text);
					}
				}
			}
		}

		private void getAffectedOiDs(IEnumerable<WebFormAsset> forms) {
			if (forms != null) {
				foreach (WebFormAsset form in forms) {
					if (string.IsNullOrEmpty(form.ObjectID) == false) {
						_objectIDs.Add(WebHelper.BuildObjectIDString(form));
					}
				}
			}
		}

		/// <summary>
		/// Either asks the asset manager for image usages or builds a SQL query that ORs one LIKE
		/// test per ID against `FieldValues`.
		/// </summary>
		private void GetReferences() {
			if (_images != null) {
				_usages = MainHost.Current.WebProject.AssetManager.GetImageAssetsUsages(_images);
			} else if (_objectIDs.Count > 0) {
				string likeStatement = string.Empty;
				int count = 0;

				foreach (string oid in _objectIDs) {
					if (string.IsNullOrEmpty(likeStatement) == false) {
						likeStatement += " OR ";
					}

					// Single quotes are doubled so an ID stays inside the SQL literal, e.g. `a'b`
					// becomes `a''b`.
					likeStatement += $"[PageItem].[FieldValues] LIKE '%{oid.Replace("'", "''")}%' ";

					count++;
					// `count` is raised after each condition is added, so the loop stops after the
					// 26th ID; later IDs are not searched.
					if (count > 25) {
						break;
					}
				}

				// Although the join is an outer join, the WHERE tests `PageItem` columns, so only
				// pages with a matching item come back. At most 50 rows, aliased
				// `Name1`/`Name2`/`ID1`/`ID2` for the `Load` handler.
				string sql = "SELECT TOP 50 " +
				             "[Page].[Name] AS Name1, " +
				             "[PageItem].[Name] AS Name2, " +
				             "[Page].[ID] as ID1, " +
				             "[PageItem].[ID] as ID2 " +
				             "FROM [Page] " +
				             "LEFT OUTER JOIN [PageItem] " +
				             "ON [Page].[ID] = [PageItem].[PageID] " +
				             "WHERE " + likeStatement;

				// Passes the `Page` and `PageItem` table names as data cache information with the
				// query.
				_table = MainHost.Current.WebProject.DataQuerier.ExecuteTable(sql,
				                                                              new Zeta.EnterpriseLibrary.Data.
					                                                              Caching.DataCacheInformation("Page",
				                                                                                           "PageItem"));
			}
		}

		/// <summary>
		/// Builds grid rows from whichever source `GetReferences` filled; with neither, the grid
		/// gets an empty array.
		/// </summary>
		private void DeleteUsedElementForm_Load(object sender, EventArgs e) {
			if (DesignMode == false) {
				CenterToParent();

				var list = new List<Wrapper>();
				if (_images != null && _usages != null) {
					foreach (ImageAssetUsage usage in _usages) {
						list.Add(new Wrapper {ID = usage.PageItemID, PageName = usage.PageName, PageItemName = usage.PageItemName});
					}
				} else if (_objectIDs.Count > 0 && _table != null) {
					foreach (DataRow row in _table.Rows) {
						list.Add(new Wrapper {
						                     	ID = Zeta.EnterpriseLibrary.Data.DBHelper.ReadFieldInteger(row["ID2"]),
						                     	PageName = Zeta.EnterpriseLibrary.Data.DBHelper.ReadFieldString(row["Name1"]),
						                     	PageItemName = Zeta.EnterpriseLibrary.Data.DBHelper.ReadFieldString(row["Name2"])
						                     });
					}
				}

				elementsGridControl.DataSource = list.ToArray();

				// Refreshes the button state once the grid has data.
				PerformUpdateUI(null);
			}
		}

		private void DeleteUsedElementForm_FormClosing(object sender, FormClosingEventArgs e) {
		}

		#region Event Handling

		/// <summary>
		/// Refreshes first so the Goto button's enabled state matches the double-clicked row before
		/// it is clicked.
		/// </summary>
		private void sortingListViewControl1_DoubleClick(object sender, EventArgs e) {
			PerformUpdateUI(null);

			if (buttonGoto.Enabled) {
				buttonGoto.PerformClick();
			}
		}

		/// <summary>
		/// Only records the selected row's page item ID; this handler itself neither closes the
		/// form nor navigates.
		/// </summary>
		private void buttonGoto_Click(object sender, EventArgs e) {
			if (elementsGridView.SelectedRowsCount > 0 &&
				elementsGridView.IsDataRow(elementsGridView.GetSelectedRows()[0])) {
				var wrapper = (Wrapper) elementsGridView.GetRow(elementsGridView.GetSelectedRows()[0]);
				_pageItemID = wrapper.ID;
			}
		}

		/// <summary>
		/// Closing with OK is what confirms the deletion to the caller.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Focus and selection changes both re-check whether Goto may be enabled.
		/// </summary>
		private void elementsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			PerformUpdateUI(null);
		}

		private void elementsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
			PerformUpdateUI(null);
		}

		#endregion
	}
}
