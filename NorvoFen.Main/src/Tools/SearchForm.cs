/*
 * Shows a dialog that searches pages and their items in the web project's database and lets the
 * user pick one result to jump to. Starting a search copies the dialog's options into a SearchInfo
 * and hands it to a background worker. The worker builds a SQL query limited to a folder, a page
 * subtree or a single page, runs it, can filter the rows with a regular expression, and reports up
 * to 50 result items back to the UI thread one at a time. A state field decides which controls are
 * enabled and lets one button both start and cancel a search. Static fields keep the collapsed
 * layout, the last results, and cached folder names and page paths across openings of the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Data;
using EltaTor.Data.Caching;
using EltaTor.Logging;
using EltaTor.Tools;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.Tools
{
	public class SearchForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		#region Consts

		/// <summary>
		/// Holds the result items of the dialog that was last closed, so the next instance can show
		/// them again in restoreHistory. Being static, it outlives each form instance.
		/// </summary>
		private static System.Collections.Generic.List<SearchResultItem> _lastSearchResultItems;
		/// <summary>
		/// Caches folder names by folder ID and page paths by page ID. Both maps are static, so
		/// every SearchResultItem in every form instance shares them.
		/// </summary>
		private static Dictionary<int, string> _projectFolderIDToNameMap = new Dictionary<int, string>();
		private static Dictionary<int, string> _pageIDToPathMap = new Dictionary<int, string>();
		/// <summary>
		/// Guards both caches. Their getters run on the worker thread through Calculate and on the
		/// UI thread through addResultListItem.
		/// </summary>
		private static readonly object _mapLock = new object();
		/// <summary>
		/// Remembers the collapsed or expanded layout between dialog instances. It starts as true,
		/// so the first dialog opens collapsed.
		/// </summary>
		private static bool _initiallyCollapsed = true;
		/// <summary>
		/// The grid's designer position, captured before any collapse. toggleExpand uses it to put
		/// the grid back when the dialog expands.
		/// </summary>
		private readonly int _initialGridTop;
		private WebPage _selectedPage;
		private WebProjectFolder _selectedProjectFolder;
		/// <summary>
		/// Defaults to Initial, the first enum member. It is written only on the UI thread: by
		/// buttonSearch_Click and by RunWorkerCompleted.
		/// </summary>
		private StateMachineState _state;
		/// <summary>
		/// The layout state is stored in the expand button's Tag. The designer sets it to
		/// "expanded" and toggleExpand switches it.
		/// </summary>
		bool isExpanded {
			get { return (this.buttonExpandCollapse.Tag as string) == "expanded"; }
		}

		#endregion

		#region Private

		/// <summary>
		/// A copy of the dialog's options, taken on the UI thread so the worker never reads
		/// controls. doSearchSubstring rewrites SearchFor in place after saving the original text.
		/// </summary>
		private class SearchInfo
		{
			public string SearchFor { get; set; }
			public SearchInType SearchIn { get; set; }
			public SearchWhatType SearchWhat { get; set; }
			public SearchWithType SearchWith { get; set; }
			public bool SearchCaseSensitive { get; set; }
			public bool SearchWholeWords { get; set; }
			public bool SearchMoreFields { get; set; }
		}

		/// <summary>
		/// One result row. The node's Tag holds this object, so the Goto action, cell styling and
		/// saveHistory can read it back.
		/// </summary>
		private class SearchResultItem
		{
			private string _precalculatedDisplayTextPath;
			private string _precalculatedDisplayTextProjectFolder;

			public bool PageIsActive { get; set; }

			public bool PageItemIsActive { get; set; }

			public bool PageIsVisible { get; set; }

			public int PageID { get; set; }

			public int PageItemID { get; set; }

			public string DisplayTextPage { get; set; }

			public string DisplayTextPageItem { get; set; }

			/// <summary>
			/// Returns the name of the page's folder. It first looks in the shared folder map by
			/// the page's folder ID. An empty or null hit falls through to loading the folder and
			/// caching its name.
			/// </summary>
			public string DisplayTextProjectFolder
			{
				get
				{
					lock (_mapLock)
					{
						WebProjectFolder pf = null;
						// If the map is null, a fresh one is created and pf stays null. The lookup
						// below then loads the folder itself.
						if (_projectFolderIDToNameMap == null)
							_projectFolderIDToNameMap = new Dictionary<int, string>();
						else
						{
							var p = MainHost.Instance.WebProject.PageManager.GetPageByID(PageID);
							pf = p.ProjectFolder;
							_precalculatedDisplayTextProjectFolder = CollectionHelper.GetDictionaryString(_projectFolderIDToNameMap, pf.ID);
						}

						if (string.IsNullOrEmpty(_precalculatedDisplayTextProjectFolder))
						{
							if (pf == null)
								pf = MainHost.Instance.WebProject.PageManager.GetPageByID(PageID).ProjectFolder;
							_precalculatedDisplayTextProjectFolder = pf.Name;
							_projectFolderIDToNameMap[pf.ID] = pf.Name;
						}

						return _precalculatedDisplayTextProjectFolder;
					}
				}
			}

			/// <summary>
			/// Joins the page names returned by GetPathToRootPagesIgnoreProjectFolders with "/", in
			/// the list's order, and caches the result by page ID. Returned pages named Home,
			/// Products and Shoes give "Home/Products/Shoes".
			/// </summary>
			public string DisplayTextPath
			{
				get
				{
					lock (_mapLock)
					{
						if (_pageIDToPathMap == null)
							_pageIDToPathMap = new Dictionary<int, string>();
						else
							_precalculatedDisplayTextPath = CollectionHelper.GetDictionaryString(_pageIDToPathMap, PageID);

						// An empty cached path counts as a miss here, so a page with an empty path
						// is rebuilt on every read.
						if (string.IsNullOrEmpty(_precalculatedDisplayTextPath))
						{
							var l = MainHost.Instance.WebProject.PageManager.GetPathToRootPagesIgnoreProjectFolders(PageID);

							var s = string.Empty;
							if (l != null)
							{
								foreach (var p in l)
								{
									if (!string.IsNullOrEmpty(s))
										s += "/";
									s += p.Name;
								}
							}

							_precalculatedDisplayTextPath = s;
							_pageIDToPathMap[PageID] = s;
						}

						return _precalculatedDisplayTextPath;
					}
				}
			}

			#region Public methods

			/// <summary>
			/// The values are thrown away. Reading both getters fills the shared caches on the
			/// worker thread, so later reads on the UI thread in addResultListItem hit the cache.
			/// </summary>
			public void Calculate()
			{
				var dtp = DisplayTextPath;
				var dtpf = DisplayTextProjectFolder;
			}

			#endregion
		}

		/// <summary>
		/// Moves from Initial, Cancelled or Finished to Running when a search starts, then to
		/// Finished when the worker completes. A stop request goes from Running to Canceling, then
		/// to Cancelled once the worker is idle.
		/// </summary>
		private enum StateMachineState
		{
			Initial,
			Running,
			Canceling,
			Cancelled,
			Finished
		}

		private enum SearchInType
		{
			Globally,

			CurrentProjectFolder,

			CurrentPageAndChilds,

			CurrentPage
		}

		private enum SearchWhatType
		{
			ArticlesAndPages,

			Pages,

			Articles
		}

		private enum SearchWithType
		{
			Substring,

			RegEx
		}

		#endregion

		#region Public class properties

		/// <summary>
		/// Set only by the Goto handler from the selected row. It stays 0 otherwise, and also when
		/// the row is a page-only result.
		/// </summary>
		public int SelectedPageItemID { get; private set; }

		public int SelectedPageID { get; private set; }

		#endregion

		#region Contructors & Destructors

		/// <summary>
		/// Runs after InitializeComponent, so the grid's Top still has its designer value when it
		/// is captured, before searchForm_Load can collapse the layout.
		/// </summary>
		public SearchForm()
		{
			InitializeComponent();

			if (!(this.DesignMode))
				this._initialGridTop = this.resultListView.Top;
		}

		#endregion

		#region Private class properties

		private bool isProjectFolderSelected
		{
			get { return this._selectedProjectFolder != null; }
		}

		private bool isPageSelected
		{
			get { return this._selectedPage != null; }
		}

		private int currentPageID
		{
			get
			{
				if (this._selectedPage != null)
					return this._selectedPage.ID;
				return 0;
			}
		}

		/// <summary>
		/// With a folder set, returns every page below that folder. With only a page set, returns
		/// the page's descendants plus the page itself. A folder takes precedence when both are
		/// set.
		/// </summary>
		IEnumerable<int> currentPageAndChildIDs
		{
			get
			{
				var l = new IntCollection();
				if (this._selectedProjectFolder != null)
				{
					var b = MainHost.Instance.WebProject.PageManager.GetAllChildPageIDsDeep(
						this._selectedProjectFolder.ID,
						PageRetrieveActiveMode.IgnoreActiveAndInactive,
						PageRetrieveDirtyMode.DirtyAndNotDirty,
						StoreInformation.All);
					if (b != null && b.Count > 0)
						l.AddRange(b);
				}
				else if (this._selectedPage != null)
				{
					var b = MainHost.Instance.WebProject.PageManager.GetAllChildPageIDsDeep(
						this._selectedPage.ID,
						PageRetrieveActiveMode.IgnoreActiveAndInactive,
						PageRetrieveDirtyMode.DirtyAndNotDirty,
						StoreInformation.All);
					if (b != null && b.Count > 0)
						l.AddRange(b);
					l.Add(this._selectedPage.ID);
				}
				return l;
			}
		}

		/// <summary>
		/// Falls back to the selected page's folder, and to 0 when neither a folder nor a page is
		/// set.
		/// </summary>
		private int currentProjectFolderID
		{
			get
			{
				if (this._selectedProjectFolder != null)
					return this._selectedProjectFolder.ID;
				if (this._selectedPage != null)
					return this._selectedPage.ProjectFolderID;
				return 0;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Hides the option rows and stretches the grid up into their space, or does the reverse.
		/// With the designer values (grid Top 210, search-in combo Top 88), collapsing gives h =
		/// 122: the grid moves to 88 and grows by 122. Expanding computes 210 − 88 = 122 and moves
		/// it back.
		/// </summary>
		private void toggleExpand()
		{
			if (isExpanded)
			{
				_initiallyCollapsed = true;

				this.buttonExpandCollapse.Image = ResourcesHolder.MiniPlus;
				this.buttonExpandCollapse.Tag = "collapsed";
				this.label2.Visible = false;
				this.label3.Visible = false;
				this.label4.Visible = false;
				this.searchInComboBox.Visible = false;
				this.searchWhatComboBox.Visible = false;
				this.searchWithComboBox.Visible = false;
				this.caseSensitiveCheckBox.Visible = false;
				this.wholeWordsCheckBox.Visible = false;
				this.searchMoreFieldsCheckBox.Visible = false;

				int h = this.resultListView.Top - this.searchInComboBox.Top;
				this.resultListView.Top = this.searchInComboBox.Top;
				this.resultListView.Height += h;
			}
			else
			{
				_initiallyCollapsed = false;
				this.buttonExpandCollapse.Image = ResourcesHolder.MiniMinus;
				this.buttonExpandCollapse.Tag = "expanded";
				this.label2.Visible = true;
				this.label3.Visible = true;
				this.label4.Visible = true;
				this.searchInComboBox.Visible = true;
				this.searchWhatComboBox.Visible = true;
				this.searchWithComboBox.Visible = true;
				this.caseSensitiveCheckBox.Visible = true;
				this.wholeWordsCheckBox.Visible = true;
				this.searchMoreFieldsCheckBox.Visible = true;

				int h = this._initialGridTop - this.resultListView.Top;
				this.resultListView.Top = this._initialGridTop;
				this.resultListView.Height -= h;
			}
		}

		/// <summary>
		/// Recomputes which controls are enabled from _state. It does nothing in the designer,
		/// while the application is exiting, or when the UI update controller rejects the
		/// information.
		/// </summary>
		public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
		{
			if (this.DesignMode == false && MainHost.Instance.IsExiting == false)
			{
				if (UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);

					this.buttonGoto.Enabled = true;

					switch (this._state)
					{
						case StateMachineState.Initial:
						case StateMachineState.Cancelled:
						case StateMachineState.Finished:
							setEnabled(true);
							this.buttonSearch.Text = Resources.Str_UITools_SearchButtonSearchText;
							this.myLoadingDarkSmallPictureBox1.Visible = false;
							// A search can start only once the search text has non-blank content.
							this.buttonSearch.Enabled = this.searchForComboBox.Text.Trim().Length > 0;
							this.buttonClose.Enabled = true;
							this.buttonGoto.Visible = this.resultListView.Nodes.Count > 0;
							this.buttonGoto.Enabled = true;
							this.searchForComboBox.Enabled = true;
							break;

						// While running, the search button stays enabled as a stop button. Close
						// and Goto are disabled, so neither the dialog nor a result choice can
						// interrupt the worker.
						case StateMachineState.Running:
							setEnabled(false);
							this.buttonSearch.Text = Resources.Str_UITools_SearchButtonSearchTextStop;
							this.myLoadingDarkSmallPictureBox1.Visible = true;
							this.buttonSearch.Enabled = true;
							this.buttonClose.Enabled = false;
							this.buttonGoto.Visible = false;
							this.buttonGoto.Enabled = false;
							this.searchForComboBox.Enabled = false;
							break;

						// The button text is left unchanged here, so it still shows the stop
						// caption while the cancel is pending.
						case StateMachineState.Canceling:
							setEnabled(false);
							this.myLoadingDarkSmallPictureBox1.Visible = false;
							this.buttonSearch.Enabled = false;
							this.buttonClose.Enabled = false;
							this.buttonGoto.Visible = false;
							this.buttonGoto.Enabled = false;
							this.searchForComboBox.Enabled = false;
							break;

						default:
							throw new Exception(string.Format("Unknown state '{0}'.", this._state));
					}
					// Applied after every state branch: Goto additionally requires exactly one
					// selected result row.
					this.buttonGoto.Enabled = buttonGoto.Enabled && this.resultListView.Selection.Count == 1;
				}
			}
		}

		private void setEnabled(bool enabled)
		{
			// Uses one chained assignment, so all option labels, combos and check boxes always
			// share the same enabled state.
			this.label2.Enabled =
			this.label3.Enabled =
			this.label4.Enabled =
			this.searchInComboBox.Enabled =
			this.searchWhatComboBox.Enabled =
			this.searchWithComboBox.Enabled =
			this.caseSensitiveCheckBox.Enabled =
			this.wholeWordsCheckBox.Enabled =
			this.searchMoreFieldsCheckBox.Enabled =
			enabled;
		}

		/// <summary>
		/// Runs in searchForm_Load, so InitializeWithProjectFolder or InitializeWithPage must be
		/// called before the form loads. The scope choices offered depend on what was selected:
		/// Globally always appears, folder scope needs a folder or a page, and the page scopes need
		/// a page.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			this.searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Resources.Str_UITools_SearchGlobally, SearchInType.Globally));
			if (isProjectFolderSelected || isPageSelected)
				this.searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Resources.Str_UITools_SearchCurrentProjectFolder, SearchInType.CurrentProjectFolder));
			if (isPageSelected)
			{
				this.searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Resources.Str_UITools_SearchCurrentPageAndChildPages, SearchInType.CurrentPageAndChilds));
				this.searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Resources.Str_UITools_SearchCurrentPageOnly, SearchInType.CurrentPage));
			}

			this.searchWhatComboBox.Properties.Items.Add(new MyTuple<string, SearchWhatType>(Resources.Str_UITools_SearchArticlesAndPages, SearchWhatType.ArticlesAndPages));
			this.searchWhatComboBox.Properties.Items.Add(new MyTuple<string, SearchWhatType>(Resources.Str_UITools_SearchArticlesOnly, SearchWhatType.Articles));
			this.searchWhatComboBox.Properties.Items.Add(new MyTuple<string, SearchWhatType>(Resources.Str_UITools_SearchPagesOnly, SearchWhatType.Pages));

			this.searchWithComboBox.Properties.Items.Add(new MyTuple<string, SearchWithType>(Resources.Str_UITools_SearchSubstringMatch, SearchWithType.Substring));
			this.searchWithComboBox.Properties.Items.Add(new MyTuple<string, SearchWithType>(Resources.Str_UITools_SearchRegularExpressions, SearchWithType.RegEx));

			// When the main page tree is not in Normal root mode, the folder column is removed.
			// addResultListItem then supplies three values instead of four to match.
			if (((NorvoFen.Main.Main.MainWindow.Core.MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode != TreeRootMode.Normal)
				this.resultListView.Columns.Remove(this.projectFolderTreeListColumn);
		}

		/// <summary>
		/// Must be called before the form loads, because the scope list and the folder ID used by
		/// queries are read from this field.
		/// </summary>
		public void InitializeWithProjectFolder(WebProjectFolder pf)
		{
			this._selectedProjectFolder = pf;
		}

		public void InitializeWithPage(WebPage page)
		{
			this._selectedPage = page;
		}

		/// <summary>
		/// Runs on the UI thread. It reads every option into SearchInfo, records the text in the
		/// combo's history, and clears old results before starting the worker. The casts need a
		/// selected item in each combo, which restoreHistory guarantees by clamping their indices
		/// to at least 0.
		/// </summary>
		void doSearch()
		{
			var searchInfo = new SearchInfo()
			{
				SearchFor = this.searchForComboBox.Text,
				SearchIn = ((MyTuple<string, SearchInType>)this.searchInComboBox.SelectedItem).Item2,
				SearchWhat = ((MyTuple<string, SearchWhatType>)this.searchWhatComboBox.SelectedItem).Item2,
				SearchWith = ((MyTuple<string, SearchWithType>)this.searchWithComboBox.SelectedItem).Item2,
				SearchCaseSensitive = this.caseSensitiveCheckBox.Checked,
				SearchWholeWords = this.wholeWordsCheckBox.Checked,
				SearchMoreFields = this.searchMoreFieldsCheckBox.Checked
			};

			this.searchForComboBox.AddHistoryItem();

			this.resultListView.Nodes.Clear();

			this.scanningBackgroundWorker.RunWorkerAsync(searchInfo);
		}

		/// <summary>
		/// Chooses between SQL text matching and regex filtering. Both end in
		/// fillTableToResultList, which reports the items.
		/// </summary>
		private void doSearch(BackgroundWorker bw, SearchInfo searchInfo)
		{
			if (searchInfo.SearchWith == SearchWithType.Substring)
				doSearchSubstring(bw, searchInfo);
			else
				doSearchRegEx(bw, searchInfo);
		}

		/// <summary>
		/// The values follow the grid's column order (folder, page, item, path), with the folder
		/// value left out when that column was removed. The item is stored as the node's Tag.
		/// </summary>
		void addResultListItem(SearchResultItem item)
		{
			this.resultListView.AppendNode(((NorvoFen.Main.Main.MainWindow.Core.MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal
				? new object[] { item.DisplayTextProjectFolder, item.DisplayTextPage, item.DisplayTextPageItem, item.DisplayTextPath }
				: new object[] { item.DisplayTextPage, item.DisplayTextPageItem, item.DisplayTextPath }, null, item);
		}

		/// <summary>
		/// Joins the IDs with the separator in invariant culture, so no group separators appear.
		/// IDs 5, 7 and 9 with "," give "5,7,9", ready for the SQL IN list.
		/// </summary>
		private static string combine(IEnumerable<int> l, string separator)
		{
			var s = string.Empty;
			foreach (int ito in l)
			{
				if (string.IsNullOrEmpty(s) == false)
					s += separator;
				s += ito.ToString(CultureInfo.InvariantCulture);
			}

			return s;
		}

		/// <summary>
		/// Builds the query from the what and in choices. Each query tests the text with LIKE
		/// '%text%' against name, description, title and item fields, adds ID equality when the
		/// text is an integer, and adds file and URL fields when more fields is checked. Scoped
		/// variants open "AND (" and close it only after the optional clauses, so the scope limits
		/// every OR.
		/// </summary>
		private void doSearchSubstring(BackgroundWorker bw, SearchInfo searchInfo)
		{
			// The raw text is kept for the regex step, since SearchFor is rewritten below for SQL
			// literals.
			string originalSearchFor = searchInfo.SearchFor;

			// Quotes are doubled because the text goes into a single-quoted literal. Percent and
			// underscore are put in brackets so LIKE matches them literally. For example, 50%_a
			// becomes 50[%][_]a.
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("'", "''");
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("%", "[%]");
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("_", "[_]");

			// Tested after escaping. Digits are not changed by the escaping, so "42" still counts
			// as an integer and adds [Page].[ID]=42.
			bool haveInteger = ConvertHelper.IsInteger(searchInfo.SearchFor);
			string sql = null;
			if (searchInfo.SearchWhat == SearchWhatType.ArticlesAndPages)
			{
				if (searchInfo.SearchIn == SearchInType.Globally)
				{
					// Doubled braces survive string.Format as {PageItem.RealTableName}, which
					// prepareSql then swaps for the table name. The LEFT OUTER JOIN returns one
					// row per page and item pair, and pages without items still appear.
					sql = string.Format(@"SELECT TOP 50 
									
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						[Page].[Active] AS PageIsActive_, 
						[Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_,
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
							[Page].[Name] LIKE '%{0}%' 
						 OR [Page].[Description] LIKE '%{0}%' 
						 OR [Page].[Title] LIKE '%{0}%' 
						 OR [{{PageItem.RealTableName}}].[Name] LIKE '%{0}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{0}%' 
						", searchInfo.SearchFor);

					// Extends the OR chain of the WHERE clause, so an exact page or item ID match
					// counts as a hit.
					if (haveInteger)
					{
						var s = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ProjectFolderID]={0} 
						AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						", currentProjectFolderID, searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}

					// Closes the "AND (" opened in the template, after the optional OR clauses.
					sql += " ) ";
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ID] IN ({0}) 
						AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						", combine(currentPageAndChildIDs, ","), searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [Page].[ID]={0} 
							OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}

					sql += " ) ";
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					// This template closes its parenthesis itself, so no ID or extra-field clauses
					// are appended in this branch.
					sql = string.Format(@"SELECT TOP 50

						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_

						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON 
						[{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 

						WHERE 
						[Page].[ID]={0} 
						AND 
						( 
							[Page].[Name] LIKE '%{1}%' 
							OR [Page].[Description] LIKE '%{1}%' 
							OR [Page].[Title] LIKE '%{1}%' 
							OR [{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
							OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						) 
						", currentPageID, searchInfo.SearchFor);
				}
				else
					throw new Exception();
			}
			else if (searchInfo.SearchWhat == SearchWhatType.Pages)
			{
				if (searchInfo.SearchIn == SearchInType.Globally)
				{
					// Page-only queries have no join. They alias Page.Active as PageItemIsActive_
					// so the reader finds that column, and they number the searched columns only
					// up to 08.
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						[Page].[Active] AS PageIsActive_, 
						[Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						
						WHERE 
							[Page].[Name] LIKE '%{0}%' 
						 OR [Page].[Title] LIKE '%{0}%' 
						 OR [Page].[Description] LIKE '%{0}%' 
						", searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [Page].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						
						WHERE 
						[Page].[ProjectFolderID]={0} 
						AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						", currentProjectFolderID, searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [Page].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}

					sql += " ) ";
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
				
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						
						WHERE 
						[Page].[ID] IN ({0}) 
						AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						", combine(currentPageAndChildIDs, ","), searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [Page].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}

					sql += " ) ";
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					// Like the combined single-page branch, this template closes its own
					// parenthesis and gets no appended clauses.
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						
						WHERE 
						[Page].[ID]={0} 
						AND ( 
							[Page].[Name] LIKE '%{1}%' 
						 OR [Page].[Title] LIKE '%{1}%' 
						 OR [Page].[Description] LIKE '%{1}%' 
						 ) 
						", currentPageID, searchInfo.SearchFor);
				}
				else
					throw new Exception();
			}
			else if (searchInfo.SearchWhat == SearchWhatType.Articles)
			{
				if (searchInfo.SearchIn == SearchInType.Globally)
				{
					// Matches only item name and index. A page row without items has NULL item
					// columns, which LIKE does not match, so such a row can only come through the
					// appended page-field clauses.
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{0}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{0}%' 
						", searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ProjectFolderID]={0} 
						AND ( 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						", currentProjectFolderID, searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}

					sql += " ) ";
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
				
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_,
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ID] IN ({0}) 
						AND ( 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						", combine(currentPageAndChildIDs, ","), searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}

					sql += " ) ";
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ID]={0} 
						AND ( 
							[{{PageItem.RealTableName}}].[Name] LIKE '%{1}%' 
						 OR [{{PageItem.RealTableName}}].[Index] LIKE '%{1}%' 
						", currentPageID, searchInfo.SearchFor);

					if (haveInteger)
					{
						var s = string.Format(@"OR [{{PageItem.RealTableName}}].[ID]={0} ", searchInfo.SearchFor);
						sql += s;
					}

					if (searchInfo.SearchMoreFields)
					{
						var s = string.Format(@"OR [Page].[FileName] LIKE '%{0}%' 
							OR [Page].[TargetUrl] LIKE '%{0}%'  
							OR [Page].[Folder] LIKE '%{0}%'  
							OR [Page].[FileType] LIKE '%{0}%'  ", searchInfo.SearchFor);
						sql += s;
					}

					sql += " ) ";
				}
				else
					throw new Exception();
			}
			else
				throw new Exception();

			// These options are checked later by regex in fillTableToResultList, and a row that
			// passes LIKE may fail that check. The TOP 50 cap is therefore dropped, and the client
			// stops after 50 regex matches.
			if (searchInfo.SearchCaseSensitive || searchInfo.SearchWholeWords)
				sql = sql.Replace("SELECT TOP 50", "SELECT");

			if (string.IsNullOrEmpty(sql))
				throw new Exception();

			// The table names passed with the query tell the data querier which tables the cached
			// result depends on.
			var searchResultsTable = MainHost.Instance.WebProject.DataQuerier.ExecuteTable(prepareSql(sql),
				new DataCacheInformation(new string[] { "Page", "PageItem" }));
			fillTableToResultList(bw, searchResultsTable, originalSearchFor, searchInfo); // -V3069
		}

		/// <summary>
		/// Builds the same query shapes as the substring search but without any text test, so SQL
		/// only limits the scope. The regex in fillTableToResultList does all the matching. The
		/// search text never goes into the SQL, so it is not escaped.
		/// </summary>
		private void doSearchRegEx(BackgroundWorker bw, SearchInfo searchInfo)
		{
			string originalSearchFor = searchInfo.SearchFor;

			string sql = null;
			if (searchInfo.SearchWhat == SearchWhatType.ArticlesAndPages)
			{
				if (searchInfo.SearchIn == SearchInType.Globally)
				{
					// string.Format has no arguments here. It only turns the doubled braces into
					// single ones for prepareSql.
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						[Page].[Active] AS PageIsActive_, 
						[Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_,
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_

						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						");
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 

						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ProjectFolderID]={0} 
						", currentProjectFolderID);
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ID] IN ({0}) 
						", combine(currentPageAndChildIDs, ","));
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					sql = string.Format(@"SELECT TOP 50 
				
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						[Page].[Active] AS PageIsActive_, 
						[Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 

						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn05_, 
						[{{PageItem.RealTableName}}].[Name] AS SearchIn06_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn07_, 
						[Page].[FileName] AS SearchIn08_, 
						[Page].[TargetUrl] AS SearchIn09_, 
						[Page].[Folder] AS SearchIn10_, 
						[Page].[FileType] AS SearchIn11_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ID]={0} 
						", currentPageID);
				}
				else
					throw (new Exception());
			}
			else if (searchInfo.SearchWhat == SearchWhatType.Pages)
			{
				if (searchInfo.SearchIn == SearchInType.Globally)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						[Page].[Active] AS PageIsActive_, 
						[Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						");
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						
						WHERE 
						[Page].[ProjectFolderID]={0} 
						", currentProjectFolderID);
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						
						WHERE 
						[Page].[ID] IN ({0}) 
						", combine(currentPageAndChildIDs, ","));
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [Page].[Active] AS PageItemIsActive_, 
						
						[Page].[Name] AS SearchIn01_, 
						[Page].[Description] AS SearchIn02_, 
						[Page].[Title] AS SearchIn03_, 
						[Page].[ID] AS SearchIn04_, 
						[Page].[FileName] AS SearchIn05_, 
						[Page].[TargetUrl] AS SearchIn06_, 
						[Page].[Folder] AS SearchIn07_, 
						[Page].[FileType] AS SearchIn08_
						
						FROM [Page] 
						
						WHERE 
						[Page].[ID]={0} 
						", currentPageID);
				}
				else
					throw new Exception();
			}
			else if (searchInfo.SearchWhat == SearchWhatType.Articles)
			{
				if (searchInfo.SearchIn == SearchInType.Globally)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						");
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentProjectFolder)
				{
					sql = string.Format(@"SELECT TOP 50
						 
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ProjectFolderID]={0} 
						", currentProjectFolderID);
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPageAndChilds)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_,
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ID] IN ({0}) 
						", combine(currentPageAndChildIDs, ","));
				}
				else if (searchInfo.SearchIn == SearchInType.CurrentPage)
				{
					sql = string.Format(@"SELECT TOP 50 
						
						[Page].[ID] AS PageID_, 
						[Page].[Name] AS PageName_, 
						 [Page].[Active] AS PageIsActive_, 
						 [Page].[Visible] AS PageIsVisible_, 
						 [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, 
						[{{PageItem.RealTableName}}].[Name] AS PageItemName_, 
						[{{PageItem.RealTableName}}].[ID] AS PageItemID_, 
						
						[{{PageItem.RealTableName}}].[Name] AS SearchIn01_, 
						[{{PageItem.RealTableName}}].[Index] AS SearchIn02_, 
						[{{PageItem.RealTableName}}].[ID] AS SearchIn03_, 
						[Page].[FileName] AS SearchIn04_, 
						[Page].[TargetUrl] AS SearchIn05_, 
						[Page].[Folder] AS SearchIn06_, 
						[Page].[FileType] AS SearchIn07_
						
						FROM [Page] 
						LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] 
						
						WHERE 
						[Page].[ID]={0} 
						", currentPageID);
				}
				else
					throw new Exception();
			}
			else
				throw new Exception();

			// Always removed in regex mode. Every row in scope must reach the regex, which then
			// keeps the first 50 matches.
			sql = sql.Replace("SELECT TOP 50", "SELECT");

			if (string.IsNullOrEmpty(sql))
				throw new Exception();

			var searchResultsTable = MainHost.Instance.WebProject.DataQuerier.ExecuteTable(prepareSql(sql),
				new DataCacheInformation(new string[] { "Page", "PageItem" }));
			fillTableToResultList(bw, searchResultsTable, originalSearchFor, searchInfo); // -V3069
		}

		/// <summary>
		/// Maps the placeholder left by string.Format to the real PageItem table name just before
		/// execution. Empty or null input is returned unchanged.
		/// </summary>
		private static string prepareSql(string sql)
		{
			if (string.IsNullOrEmpty(sql))
				return sql;
			else
				return sql.Replace("{PageItem.RealTableName}", "PageItem");
		}

		/// <summary>
		/// Runs on the worker thread and talks to the UI only through ReportProgress. When regex,
		/// case-sensitive or whole-words mode is on, it joins a row's SearchInNN_ columns and tests
		/// them with one regex. Otherwise every row counts as a hit, since SQL has already
		/// filtered.
		/// </summary>
		static void fillTableToResultList(BackgroundWorker bw, System.Data.DataTable table, string originalSearchFor, SearchInfo searchInfo)
		{
			string s = string.Empty;
			System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None;
			bool isRegEx = searchInfo.SearchWith == SearchWithType.RegEx;
			bool useRx = isRegEx || searchInfo.SearchCaseSensitive || searchInfo.SearchWholeWords;
			int matchCount = 0;
			if (useRx)
			{
				// User regex text is wrapped in a non-capturing group so that word boundaries
				// enclose the whole pattern. With whole words, a|b becomes \b(?:a|b)\b and not
				// \ba|b\b. Substring text is escaped by the helper so it matches literally.
				string p = isRegEx ? "(?:" + originalSearchFor + ")" : StringHelper.EscapeRXPattern(originalSearchFor);
				if (searchInfo.SearchWholeWords)
					s = @"\b" + p + @"\b";
				else
					s = p;
				// Singleline makes "." match newlines inside multi-line fields. Case sensitivity
				// comes only from leaving out IgnoreCase.
				if (searchInfo.SearchCaseSensitive)
					options = System.Text.RegularExpressions.RegexOptions.Singleline;
				else
					options = System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline;
			}

			// When useRx is false the pattern is empty and the regex is never consulted.
			var rx = new System.Text.RegularExpressions.Regex(s, options);

			if (table != null)
			{
				foreach (System.Data.DataRow dr in table.Rows)
				{
					// Checked once per row, so a cancel takes effect before the next row is
					// matched or reported.
					CancelHelper.CheckThrowCancel(bw);

					bool isMatch = true;
					if (useRx)
					{
						string ss = string.Empty;
						// Collects up to 11 columns and stops at the first missing name. A
						// page-only query has columns 01 to 08, so the loop ends at i = 9. The
						// leading spaces keep a match from joining the end of one field to the
						// start of the next.
						for (int i = 1; i <= 11; i++)
						{
							var k = string.Format("SearchIn{0:00}_", i);
							if (table.Columns.Contains(k) == false)
								break;
							ss += " " + DBHelper.ReadFieldString(dr[k]);
						}
						if (rx.IsMatch(ss) == false)
							isMatch = false;
					}

					if (isMatch)
					{
						var item = new SearchResultItem();
						// Names are trimmed, and a blank name shows the no-title text.
						item.DisplayTextPage = DBHelper.ReadFieldString(dr["PageName_"]).Trim();
						item.PageIsActive = DBHelper.ReadFieldBoolean(dr["PageIsActive_"]);
						item.PageItemIsActive = DBHelper.ReadFieldBoolean(dr["PageItemIsActive_"]);
						item.PageIsVisible = DBHelper.ReadFieldBoolean(dr["PageIsVisible_"]);
						if (string.IsNullOrEmpty(item.DisplayTextPage))
							item.DisplayTextPage = Resources.Str_UITools_SearchNoTitle;
						item.PageID = DBHelper.ReadFieldInteger(dr["PageID_"]);

						// Only joined queries select item columns. Page-only results keep
						// PageItemID at 0 and no item text.
						if (table.Columns.Contains("PageItemName_"))
						{
							item.DisplayTextPageItem = DBHelper.ReadFieldString(dr["PageItemName_"]).Trim();
							if (string.IsNullOrEmpty(item.DisplayTextPageItem))
								item.DisplayTextPageItem = Resources.Str_UITools_SearchNoTitle;
							item.PageItemID = DBHelper.ReadFieldInteger(dr["PageItemID_"]);
						}

						// Fills the display caches here, on the worker thread, before the item
						// crosses to the UI.
						item.Calculate();

						bw.ReportProgress(0, item);
						// The counter is incremented before the comparison, so the loop stops
						// right after the 50th reported item.
						if (++matchCount >= 50)
							break;
					}
				}
			}
		}

		/// <summary>
		/// Saves the search history and each option control's state, then copies the result items
		/// out of the grid's node Tags into the static list for the next dialog.
		/// </summary>
		void saveHistory()
		{
			this.searchForComboBox.SaveHistory();
			SaveState(this.searchForComboBox);
			SaveState(this.searchInComboBox);
			SaveState(this.searchWhatComboBox);
			SaveState(this.searchWithComboBox);
			SaveState(this.caseSensitiveCheckBox);
			SaveState(this.wholeWordsCheckBox);
			SaveState(this.searchMoreFieldsCheckBox);
			SaveState(this.resultListView);

			_lastSearchResultItems = new System.Collections.Generic.List<SearchResultItem>();
			foreach (TreeListNode item in this.resultListView.Nodes)
			{
				var item2 = (item.Tag as SearchResultItem);
				_lastSearchResultItems.Add(item2);
			}
		}

		void restoreHistory()
		{
			this.searchForComboBox.LoadHistory();

			RestoreState(this.searchForComboBox);
			RestoreState(this.searchInComboBox);
			RestoreState(this.searchWhatComboBox);
			RestoreState(this.searchWithComboBox);
			RestoreState(this.caseSensitiveCheckBox);
			RestoreState(this.wholeWordsCheckBox);
			RestoreState(this.searchMoreFieldsCheckBox);
			// A restored index of −1 is raised to the first item, so doSearch always finds a
			// selected tuple to cast.
			this.searchInComboBox.SelectedIndex = Math.Max(0, this.searchInComboBox.SelectedIndex);
			this.searchWhatComboBox.SelectedIndex = Math.Max(0, this.searchWhatComboBox.SelectedIndex);
			this.searchWithComboBox.SelectedIndex = Math.Max(0, this.searchWithComboBox.SelectedIndex);

			RestoreState(this.resultListView);

			// Results from the previous dialog are added again through the same path as live
			// results.
			if (_lastSearchResultItems != null)
			{
				foreach (var v in _lastSearchResultItems)
				{
					addResultListItem(v);
				}
			}
		}

		/// <summary>
		/// Runs before the dialog closes, because the button's DialogResult is OK. The caller reads
		/// SelectedPageID and SelectedPageItemID afterwards. Exactly one selected row is required,
		/// which DoUpdateUI enforces through the button's enabled state.
		/// </summary>
		private void buttonGoto_Click(object sender, EventArgs e)
		{
			var item = (SearchResultItem)this.resultListView.Selection[0].Tag;
			this.SelectedPageID = item.PageID;
			this.SelectedPageItemID = item.PageItemID;
		}
		#endregion

		private void searchForComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			base.PerformUpdateUI();
		}

		/// <summary>
		/// The lists are filled before the history is restored, so restored indices point at
		/// existing items. The layout is collapsed before restoring, and the UI is refreshed last.
		/// </summary>
		private void searchForm_Load(object sender, EventArgs e)
		{
			if (this.DesignMode == false)
			{
				this.InitiallyFillLists();
				if (_initiallyCollapsed)
					this.toggleExpand();

				this.restoreHistory();
				WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);
				this.CenterToParent();
				base.FillItemToControls();
				base.PerformUpdateUI();
			}
		}

		/// <summary>
		/// Closing is refused while the worker is running or cancelling. Otherwise the window state
		/// and search history are saved.
		/// </summary>
		private void searchForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._state == StateMachineState.Running || this._state == StateMachineState.Canceling)
			{
				e.Cancel = true;
				return;
			}

			WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
			this.saveHistory();
		}

		/// <summary>
		/// Refreshes the UI first, so Goto's enabled state reflects the clicked selection before it
		/// is tested.
		/// </summary>
		private void resultListView_DoubleClick(object sender, EventArgs e)
		{
			base.PerformUpdateUI();
			if (this.buttonGoto.Enabled)
				this.buttonGoto.PerformClick();
		}

		private void resultListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			base.PerformUpdateUI();
		}

		/// <summary>
		/// One button both starts and stops. A stop sets Canceling, requests cancellation, and
		/// pumps messages until the worker is idle, so ProgressChanged and RunWorkerCompleted can
		/// still run on the UI thread. RunWorkerCompleted sets Finished during that wait, and the
		/// assignment after the loop then leaves the state at Cancelled.
		/// </summary>
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			if (this._state == StateMachineState.Cancelled || this._state == StateMachineState.Initial || this._state == StateMachineState.Finished)
			{
				this._state = StateMachineState.Running;
				base.PerformUpdateUI();

				this.doSearch();
			}
			else
			{
				this._state = StateMachineState.Canceling;
				base.PerformUpdateUI();
				this.scanningBackgroundWorker.CancelAsync();
				while (this.scanningBackgroundWorker.IsBusy)
				{
					Application.DoEvents();
					Thread.Sleep(100);
				}
				this._state = StateMachineState.Cancelled;
				base.PerformUpdateUI();
			}
		}

		/// <summary>
		/// Runs on a pool thread. The application culture is applied first so resource lookups
		/// there, such as the no-title text, match the UI. Cancellation, whether thrown directly or
		/// as a cancellation recognized by CancelHelper, becomes e.Cancel. Any other error is
		/// rethrown and reaches RunWorkerCompleted as e.Error.
		/// </summary>
		private void wordGenerationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Instance.ApplyCulture();
			var w = (BackgroundWorker)sender;

			var searchInfo = (SearchInfo)e.Argument;
			try
			{
				this.doSearch(w, searchInfo);
			}
			catch (OperationCanceledException)
			{
				e.Cancel = true;
			}
			catch (Exception ex)
			{
				if (CancelHelper.IsOperationCanceledException(ex))
					e.Cancel = true;
				else
					throw;
			}
		}

		/// <summary>
		/// BackgroundWorker raises this on the UI thread, so adding the node here is the only place
		/// live results reach the grid.
		/// </summary>
		private void wordGenerationBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			SearchResultItem item = (SearchResultItem)e.UserState;
			addResultListItem(item);
		}

		/// <summary>
		/// Errors that are not cancellations are logged and rethrown with a user message. The
		/// finally block still resets the state to Finished and refreshes the UI, so the controls
		/// are re-enabled even when an error is thrown.
		/// </summary>
		private void wordGenerationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error != null && CancelHelper.IsOperationCanceledException(e.Error) == false)
				{
					LogCentral.Current.LogError("Error during background searching.", e.Error);
					throw new ApplicationException(Resources.SR_SearchForm_ErrorDuringBackgroundSearching, e.Error);
				}
			}
			finally
			{
				this._state = StateMachineState.Finished;
				base.PerformUpdateUI();
			}
		}

		/// <summary>
		/// Focus changes reuse the selection handler, so Goto's enabled state follows both.
		/// </summary>
		private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			this.resultListView_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Refreshes on every text change, so the search button's enabled state follows whether the
		/// text is blank.
		/// </summary>
		private void searchForComboBox_EditValueChanged(object sender, EventArgs e)
		{
			base.PerformUpdateUI();
		}

		/// <summary>
		/// Return triggers the same button as a click. The combo is disabled while a search runs,
		/// so this only ever starts a search.
		/// </summary>
		private void searchForComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				this.buttonSearch.PerformClick();
		}

		/// <summary>
		/// An inactive page or item is drawn in red. A hidden but active page is drawn in the
		/// skin's disabled color. Inactive takes precedence.
		/// </summary>
		private void resultListView_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			var item = (SearchResultItem)e.Node.Tag;
			if (item.PageIsActive == false || item.PageItemIsActive == false)
				e.Appearance.ForeColor = Color.Red;
			else if (item.PageIsVisible == false)
				e.Appearance.ForeColor = SkinHelper.DisabledTextColor;
		}

		private void buttonExpandCollapse_Click(object sender, EventArgs e)
		{
			this.toggleExpand();
		}

		/// <summary>
		/// Clicking the divider line toggles the layout just like the expand button.
		/// </summary>
		private void lineUserControl2_Click(object sender, EventArgs e)
		{
			this.toggleExpand();
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its DoWork, ProgressChanged and RunWorkerCompleted events go to the wordGeneration
		/// handlers. Progress reporting and cancellation are switched on in InitializeComponent.
		/// </summary>
		private System.ComponentModel.BackgroundWorker scanningBackgroundWorker;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonSearch;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonGoto;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonClose;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.HistoryComboBox searchForComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit searchMoreFieldsCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit wholeWordsCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit caseSensitiveCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchWithComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchWhatComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit searchInComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label4;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList resultListView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn projectFolderTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn pageTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn elementTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn pathTreeListColumn;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl2;
		/// <summary>
		/// Shown only while the state is Running.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightSmallPictureBox myLoadingDarkSmallPictureBox1;
		/// <summary>
		/// Its Tag carries the "expanded" or "collapsed" text that isExpanded reads.
		/// </summary>
		protected NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton buttonExpandCollapse;

		/// <summary>
		/// Disposes the designer container and its components when disposing is true, then defers
		/// to the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides the layout, it enables progress reporting and cancellation on the worker, which
		/// ReportProgress and CancelAsync need. It sets Goto and Close to return OK and Cancel, and
		/// starts the expand button's Tag at "expanded".
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
			this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.buttonExpandCollapse = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
			this.searchMoreFieldsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.lineUserControl2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.wholeWordsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.caseSensitiveCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.resultListView = new NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList();
			this.projectFolderTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.pageTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.elementTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.pathTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.searchWithComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.searchWhatComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.searchInComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.searchForComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.HistoryComboBox();
			this.label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonSearch = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.label3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonGoto = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.myLoadingDarkSmallPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightSmallPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchMoreFieldsCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wholeWordsCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWithComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWhatComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchInComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchForComboBox.Properties)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myLoadingDarkSmallPictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// scanningBackgroundWorker
			// 
			this.scanningBackgroundWorker.WorkerReportsProgress = true;
			this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
			this.scanningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wordGenerationBackgroundWorker_DoWork);
			this.scanningBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.wordGenerationBackgroundWorker_ProgressChanged);
			this.scanningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wordGenerationBackgroundWorker_RunWorkerCompleted);
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.buttonExpandCollapse);
			this.panelControl1.Controls.Add(this.searchMoreFieldsCheckBox);
			this.panelControl1.Controls.Add(this.lineUserControl2);
			this.panelControl1.Controls.Add(this.wholeWordsCheckBox);
			this.panelControl1.Controls.Add(this.caseSensitiveCheckBox);
			this.panelControl1.Controls.Add(this.resultListView);
			this.panelControl1.Controls.Add(this.searchWithComboBox);
			this.panelControl1.Controls.Add(this.searchWhatComboBox);
			this.panelControl1.Controls.Add(this.label1);
			this.panelControl1.Controls.Add(this.searchInComboBox);
			this.panelControl1.Controls.Add(this.searchForComboBox);
			this.panelControl1.Controls.Add(this.label4);
			this.panelControl1.Controls.Add(this.buttonSearch);
			this.panelControl1.Controls.Add(this.label3);
			this.panelControl1.Controls.Add(this.label2);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
			this.panelControl1.Size = new System.Drawing.Size(489, 376);
			this.panelControl1.TabIndex = 0;
			// 
			// buttonExpandCollapse
			// 
			this.buttonExpandCollapse.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonExpandCollapse.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonExpandCollapse.Appearance.Options.UseFont = true;
			this.buttonExpandCollapse.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.buttonExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("buttonExpandCollapse.Image")));
			this.buttonExpandCollapse.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonExpandCollapse.Location = new System.Drawing.Point(16, 58);
			this.buttonExpandCollapse.Name = "buttonExpandCollapse";
			this.buttonExpandCollapse.Size = new System.Drawing.Size(18, 18);
			this.buttonExpandCollapse.TabIndex = 15;
			this.buttonExpandCollapse.Tag = "expanded";
			this.buttonExpandCollapse.WantCenterDropDownArrow = true;
			this.buttonExpandCollapse.Click += new System.EventHandler(this.buttonExpandCollapse_Click);
			// 
			// searchMoreFieldsCheckBox
			// 
			this.searchMoreFieldsCheckBox.Location = new System.Drawing.Point(310, 167);
			this.searchMoreFieldsCheckBox.Name = "searchMoreFieldsCheckBox";
			this.searchMoreFieldsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.searchMoreFieldsCheckBox.Properties.Appearance.Options.UseFont = true;
			this.searchMoreFieldsCheckBox.Properties.AutoWidth = true;
			this.searchMoreFieldsCheckBox.Properties.Caption = "&Weitere Felder";
			this.searchMoreFieldsCheckBox.Size = new System.Drawing.Size(111, 19);
			this.searchMoreFieldsCheckBox.TabIndex = 12;
			// 
			// lineUserControl2
			// 
			this.lineUserControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lineUserControl2.Location = new System.Drawing.Point(40, 67);
			this.lineUserControl2.Name = "lineUserControl2";
			this.lineUserControl2.Size = new System.Drawing.Size(431, 1);
			this.lineUserControl2.TabIndex = 3;
			this.lineUserControl2.Text = "lineUserControl2";
			this.lineUserControl2.Click += new System.EventHandler(this.lineUserControl2_Click);
			// 
			// wholeWordsCheckBox
			// 
			this.wholeWordsCheckBox.Location = new System.Drawing.Point(310, 130);
			this.wholeWordsCheckBox.Name = "wholeWordsCheckBox";
			this.wholeWordsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.wholeWordsCheckBox.Properties.Appearance.Options.UseFont = true;
			this.wholeWordsCheckBox.Properties.AutoWidth = true;
			this.wholeWordsCheckBox.Properties.Caption = "G&anze Wörter";
			this.wholeWordsCheckBox.Size = new System.Drawing.Size(108, 19);
			this.wholeWordsCheckBox.TabIndex = 9;
			// 
			// caseSensitiveCheckBox
			// 
			this.caseSensitiveCheckBox.Location = new System.Drawing.Point(310, 93);
			this.caseSensitiveCheckBox.Name = "caseSensitiveCheckBox";
			this.caseSensitiveCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.caseSensitiveCheckBox.Properties.Appearance.Options.UseFont = true;
			this.caseSensitiveCheckBox.Properties.AutoWidth = true;
			this.caseSensitiveCheckBox.Properties.Caption = "&Groß-/Kleinschreibung";
			this.caseSensitiveCheckBox.Size = new System.Drawing.Size(161, 19);
			this.caseSensitiveCheckBox.TabIndex = 6;
			// 
			// resultListView
			// 
			this.resultListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.resultListView.AutoCheckChilds = false;
			this.resultListView.AutoCheckParents = false;
			this.resultListView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.projectFolderTreeListColumn,
			this.pageTreeListColumn,
			this.elementTreeListColumn,
			this.pathTreeListColumn});
			this.resultListView.EnableNavigationList = false;
			this.resultListView.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.resultListView.LeftPadding = 0;
			this.resultListView.Location = new System.Drawing.Point(16, 210);
			this.resultListView.Name = "resultListView";
			this.resultListView.OptionsBehavior.Editable = false;
			this.resultListView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.resultListView.OptionsView.EnableAppearanceEvenRow = true;
			this.resultListView.OptionsView.EnableAppearanceOddRow = true;
			this.resultListView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.resultListView.OptionsView.ShowButtons = false;
			this.resultListView.OptionsView.ShowHorzLines = false;
			this.resultListView.OptionsView.ShowIndicator = false;
			this.resultListView.OptionsView.ShowRoot = false;
			this.resultListView.OptionsView.ShowVertLines = false;
			this.resultListView.Size = new System.Drawing.Size(457, 150);
			this.resultListView.TabIndex = 14;
			this.resultListView.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.resultListView_NodeCellStyle);
			this.resultListView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
			this.resultListView.SelectionChanged += new System.EventHandler(this.resultListView_SelectedIndexChanged);
			this.resultListView.DoubleClick += new System.EventHandler(this.resultListView_DoubleClick);
			// 
			// projectFolderTreeListColumn
			// 
			this.projectFolderTreeListColumn.Caption = "Projektordner";
			this.projectFolderTreeListColumn.FieldName = "ProjectFolder";
			this.projectFolderTreeListColumn.MinWidth = 33;
			this.projectFolderTreeListColumn.Name = "projectFolderTreeListColumn";
			this.projectFolderTreeListColumn.Visible = true;
			this.projectFolderTreeListColumn.VisibleIndex = 0;
			this.projectFolderTreeListColumn.Width = 94;
			// 
			// pageTreeListColumn
			// 
			this.pageTreeListColumn.Caption = "Seite";
			this.pageTreeListColumn.FieldName = "Page";
			this.pageTreeListColumn.Name = "pageTreeListColumn";
			this.pageTreeListColumn.Visible = true;
			this.pageTreeListColumn.VisibleIndex = 1;
			this.pageTreeListColumn.Width = 95;
			// 
			// elementTreeListColumn
			// 
			this.elementTreeListColumn.Caption = "Element";
			this.elementTreeListColumn.FieldName = "Element";
			this.elementTreeListColumn.Name = "elementTreeListColumn";
			this.elementTreeListColumn.Visible = true;
			this.elementTreeListColumn.VisibleIndex = 2;
			this.elementTreeListColumn.Width = 95;
			// 
			// pathTreeListColumn
			// 
			this.pathTreeListColumn.Caption = "Pfad";
			this.pathTreeListColumn.FieldName = "Path";
			this.pathTreeListColumn.Name = "pathTreeListColumn";
			this.pathTreeListColumn.Visible = true;
			this.pathTreeListColumn.VisibleIndex = 3;
			this.pathTreeListColumn.Width = 95;
			// 
			// searchWithComboBox
			// 
			this.searchWithComboBox.CueText = null;
			this.searchWithComboBox.DisplayMember = null;
			this.searchWithComboBox.Location = new System.Drawing.Point(104, 162);
			this.searchWithComboBox.Name = "searchWithComboBox";
			this.searchWithComboBox.Properties.AllowFocused = false;
			this.searchWithComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.searchWithComboBox.Properties.Appearance.Options.UseFont = true;
			this.searchWithComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.searchWithComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.searchWithComboBox.Properties.AutoHeight = false;
			this.searchWithComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.searchWithComboBox.Properties.DropDownRows = 20;
			this.searchWithComboBox.Properties.NullValuePrompt = null;
			this.searchWithComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.searchWithComboBox.Size = new System.Drawing.Size(192, 30);
			this.searchWithComboBox.TabIndex = 11;
			// 
			// searchWhatComboBox
			// 
			this.searchWhatComboBox.CueText = null;
			this.searchWhatComboBox.DisplayMember = null;
			this.searchWhatComboBox.Location = new System.Drawing.Point(104, 125);
			this.searchWhatComboBox.Name = "searchWhatComboBox";
			this.searchWhatComboBox.Properties.AllowFocused = false;
			this.searchWhatComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.searchWhatComboBox.Properties.Appearance.Options.UseFont = true;
			this.searchWhatComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.searchWhatComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.searchWhatComboBox.Properties.AutoHeight = false;
			this.searchWhatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.searchWhatComboBox.Properties.DropDownRows = 20;
			this.searchWhatComboBox.Properties.NullValuePrompt = null;
			this.searchWhatComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.searchWhatComboBox.Size = new System.Drawing.Size(192, 30);
			this.searchWhatComboBox.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label1.IsGrayed = false;
			this.label1.Location = new System.Drawing.Point(16, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Suchen &nach:";
			// 
			// searchInComboBox
			// 
			this.searchInComboBox.CueText = null;
			this.searchInComboBox.DisplayMember = null;
			this.searchInComboBox.Location = new System.Drawing.Point(104, 88);
			this.searchInComboBox.Name = "searchInComboBox";
			this.searchInComboBox.Properties.AllowFocused = false;
			this.searchInComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.searchInComboBox.Properties.Appearance.Options.UseFont = true;
			this.searchInComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.searchInComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.searchInComboBox.Properties.AutoHeight = false;
			this.searchInComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.searchInComboBox.Properties.DropDownRows = 20;
			this.searchInComboBox.Properties.NullValuePrompt = null;
			this.searchInComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.searchInComboBox.Size = new System.Drawing.Size(192, 30);
			this.searchInComboBox.TabIndex = 5;
			// 
			// searchForComboBox
			// 
			this.searchForComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.searchForComboBox.CueText = null;
			this.searchForComboBox.DisplayMember = null;
			this.searchForComboBox.Location = new System.Drawing.Point(104, 16);
			this.searchForComboBox.Name = "searchForComboBox";
			this.searchForComboBox.Properties.AllowFocused = false;
			this.searchForComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.searchForComboBox.Properties.Appearance.Options.UseFont = true;
			this.searchForComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.searchForComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.searchForComboBox.Properties.AutoHeight = false;
			this.searchForComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.searchForComboBox.Properties.DropDownRows = 20;
			this.searchForComboBox.Properties.NullValuePrompt = null;
			this.searchForComboBox.Size = new System.Drawing.Size(273, 30);
			this.searchForComboBox.TabIndex = 1;
			this.searchForComboBox.SelectedIndexChanged += new System.EventHandler(this.searchForComboBox_SelectedIndexChanged);
			this.searchForComboBox.EditValueChanged += new System.EventHandler(this.searchForComboBox_EditValueChanged);
			this.searchForComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchForComboBox_KeyDown);
			// 
			// label4
			// 
			this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label4.IsGrayed = false;
			this.label4.Location = new System.Drawing.Point(16, 167);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(71, 19);
			this.label4.TabIndex = 10;
			this.label4.Text = "Suchen &mit:";
			// 
			// buttonSearch
			// 
			this.buttonSearch.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSearch.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonSearch.Appearance.Options.UseFont = true;
			this.buttonSearch.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonSearch.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonSearch.Location = new System.Drawing.Point(380, 16);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(93, 28);
			this.buttonSearch.TabIndex = 2;
			this.buttonSearch.Text = "&Suchen";
			this.buttonSearch.WantDrawFocusRectangle = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// label3
			// 
			this.label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label3.IsGrayed = false;
			this.label3.Location = new System.Drawing.Point(16, 130);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 19);
			this.label3.TabIndex = 7;
			this.label3.Text = "&Elemente:";
			// 
			// label2
			// 
			this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.label2.IsGrayed = false;
			this.label2.Location = new System.Drawing.Point(15, 93);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 19);
			this.label2.TabIndex = 4;
			this.label2.Text = "Suchen &in:";
			// 
			// buttonGoto
			// 
			this.buttonGoto.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonGoto.Appearance.Options.UseFont = true;
			this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonGoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Image")));
			this.buttonGoto.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.Location = new System.Drawing.Point(284, 8);
			this.buttonGoto.Name = "buttonGoto";
			this.buttonGoto.Size = new System.Drawing.Size(93, 28);
			this.buttonGoto.TabIndex = 0;
			this.buttonGoto.Text = "Gehe &zu";
			this.buttonGoto.WantDrawFocusRectangle = true;
			this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonClose.Appearance.Options.UseFont = true;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonClose.Location = new System.Drawing.Point(382, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(93, 28);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Schließen";
			this.buttonClose.WantDrawFocusRectangle = true;
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.myLoadingDarkSmallPictureBox1);
			this.formBottomPanel1.Controls.Add(this.buttonClose);
			this.formBottomPanel1.Controls.Add(this.buttonGoto);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 376);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(489, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// myLoadingDarkSmallPictureBox1
			// 
			this.myLoadingDarkSmallPictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLoadingDarkSmallPictureBox1.Location = new System.Drawing.Point(15, 10);
			this.myLoadingDarkSmallPictureBox1.Name = "myLoadingDarkSmallPictureBox1";
			this.myLoadingDarkSmallPictureBox1.Size = new System.Drawing.Size(24, 24);
			this.myLoadingDarkSmallPictureBox1.TabIndex = 54;
			this.myLoadingDarkSmallPictureBox1.TabStop = false;
			// 
			// SearchForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(489, 420);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(505, 459);
			this.Name = "SearchForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Suchen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.searchForm_FormClosing);
			this.Load += new System.EventHandler(this.searchForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchMoreFieldsCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wholeWordsCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWithComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchWhatComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchInComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchForComboBox.Properties)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.formBottomPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myLoadingDarkSmallPictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
