/*
 * Implements a search dialog that queries the project's Page and PageItem tables and lets the user
 * jump to one hit. On the UI thread, doSearch copies the options into a SearchInfo and starts a
 * BackgroundWorker. On the worker thread, doSearchSubstring or doSearchRegEx builds SQL for the
 * chosen content and scope, runs it and hands the rows to fillTableToResultList, which filters
 * them and sends up to 50 hits back through ReportProgress. The hits go into a static binding list
 * that the grid shows and that outlives the dialog, as do the expand state and the folder and path
 * caches used by SearchResultItem. The _state field drives DoUpdateUI and the combined search/stop
 * button, and blocks closing while a search runs. Callers set the starting page or folder before
 * the form loads, and read SelectedPageID and SelectedArticleID after it closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EltaTor.Common.Collections;
using EltaTor.Logging;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Persistance;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Tools.SearchAndReplace
{
	/// <summary>
	/// Overrides DoUpdateUI and InitiallyFillLists from DevExpressXtraFormBase. Everything else is
	/// wired to control and worker events in InitializeComponent.
	/// </summary>
	public class SearchForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Static, so the last hit list outlives the dialog and is shown again the next time the
		/// form opens. InitiallyFillLists binds the grid to it, and doSearch() clears it before
		/// each new run.
		/// </summary>
		private static readonly BindingList<SearchResultItem> _lastSearchResultItems = new BindingList<SearchResultItem>();

		/// <summary>
		/// Stays 0 in design mode, because the constructor reads the grid position only at run
		/// time. Expanding uses this value as the grid's home top.
		/// </summary>
		private readonly int _initialGridTop;

		/// <summary>
		/// Its Tag string holds whether the options are shown, so no separate field is needed.
		/// isExpanded reads the Tag, and toggleExpand writes it together with the plus or minus
		/// icon.
		/// </summary>
		protected MyFormFooterDropDownButton buttonExpandCollapse;

		/// <summary>
		/// Set only through InitializeWithPage. When a folder is set as well, the folder wins for
		/// the scope IDs in currentPageAndChildIDs and currentProjectFolderID, but the page still
		/// unlocks the two page scopes in InitiallyFillLists.
		/// </summary>
		private NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage _selectedPage;

		/// <summary>
		/// Set only through InitializeWithProjectFolder. A non-null value enables the project
		/// folder scope and supplies that scope's ID.
		/// </summary>
		private NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebProjectFolder _selectedProjectFolder;

		/// <summary>
		/// Shared by every SearchResultItem across all dialog instances and guarded by
		/// _pathMapLock, because the worker fills it through Calculate while the grid may read it
		/// on the UI thread. Entries are only added or overwritten, never removed, so a folder name
		/// stays cached once found.
		/// </summary>
		private static Dictionary<int, string> _projectFolderIDToNameMap = new Dictionary<int, string>();

		/// <summary>
		/// Maps a page ID to its slash-joined path. It is shared and locked the same way as the
		/// folder map, and entries are overwritten but never removed.
		/// </summary>
		private static Dictionary<int, string> _pageIDToPathMap = new Dictionary<int, string>();

		/// <summary>
		/// A single lock for both maps. DisplayTextPath holds it only around map access, not around
		/// the page tree lookup.
		/// </summary>
		private static readonly object _pathMapLock = new object();

		/// <summary>
		/// Static, so the expanded or collapsed state of the options carries over to the next
		/// instance. searchForm_Load collapses the form when this is true, because the designer
		/// always starts it expanded.
		/// </summary>
		private static bool _initiallyCollapsed = true;

		/// <summary>
		/// Written only on the UI thread, by buttonSearch_Click and RunWorkerCompleted, and read by
		/// DoUpdateUI and FormClosing. The worker never reads or writes it.
		/// </summary>
		private StateMachineState _state = StateMachineState.Initial;

		/// <summary>
		/// Never assigned in this class, so Dispose skips it while it stays null.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// InitializeComponent sets it up to report progress and accept cancellation. Its DoWork,
		/// ProgressChanged and RunWorkerCompleted handlers carry the wordGeneration prefix.
		/// </summary>
		private BackgroundWorker scanningBackgroundWorker;

		private MyPanelControl panelControl1;

		private MySimpleButton buttonSearch;

		private MySimpleButton buttonGoto;

		private MySimpleButton buttonClose;

		private MyLabelControl label1;

		/// <summary>
		/// The typed text is the search term. AddHistoryItem, SaveHistory and LoadHistory keep
		/// earlier terms in its drop-down.
		/// </summary>
		private HistoryComboBox searchForComboBox;

		private MyCheckEdit searchMoreFieldsCheckBox;

		private MyCheckEdit wholeWordsCheckBox;

		private MyCheckEdit caseSensitiveCheckBox;

		/// <summary>
		/// Holds MyTuple pairs of display text and SearchWithType, which doSearch casts back. The
		/// two combos below work the same way with their own enum types.
		/// </summary>
		private MyComboBoxEdit searchWithComboBox;

		private MyComboBoxEdit searchWhatComboBox;

		private MyComboBoxEdit searchInComboBox;

		private MyLabelControl label4;

		private MyLabelControl label3;

		private MyLabelControl label2;

		private FormBottomPanel formBottomPanel1;

		private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl2;

		/// <summary>
		/// Visible only in the Running state, as a busy indicator.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightSmallPictureBox myLoadingDarkSmallPictureBox1;

		/// <summary>
		/// Bound to the static _lastSearchResultItems, so new rows appear as ProgressChanged adds
		/// hits.
		/// </summary>
		private MyGridControl resultGridControl;

		private MyGridView resultGridView;

		/// <summary>
		/// Shows DisplayTextProjectFolder. The constructor hides it when the project has only one
		/// folder.
		/// </summary>
		private GridColumn projectFolderGridColumn;

		private GridColumn pageGridColumn;

		private GridColumn elementGridColumn;

		/// <summary>
		/// Shows DisplayTextPath, which SearchResultItem builds from the page's ancestor names.
		/// </summary>
		private GridColumn pathGridColumn;

		private FormTopHorizontalLine formTopHorizontalLine;

		/// <summary>
		/// The expand state lives in the button's Tag. The designer sets "expanded", and
		/// toggleExpand switches it between "expanded" and "collapsed".
		/// </summary>
		private bool isExpanded => buttonExpandCollapse.Tag as string == "expanded";

		/// <summary>
		/// Stays 0 when the chosen hit came from a pages-only query, because those rows carry no
		/// element ID.
		/// </summary>
		public int SelectedArticleID { get; private set; }

		/// <summary>
		/// Filled by buttonGoto_Click from the selected hit, and 0 until a hit is chosen.
		/// </summary>
		public int SelectedPageID { get; private set; }

		private bool isProjectFolderSelected => _selectedProjectFolder != null;

		private bool isPageSelected => _selectedPage != null;

		/// <summary>
		/// Inserted as a number into the single-page queries. Without a selected page it is 0, but
		/// the single-page scope is only offered when a page is selected.
		/// </summary>
		private int currentPageID => _selectedPage?.ID ?? 0;

		/// <summary>
		/// The page IDs for "current page and child pages". With a project folder selected, this is
		/// every page under that folder. With a page selected, it is that page's descendants plus
		/// the page itself. With neither, the list is empty.
		/// </summary>
		private IEnumerable<int> currentPageAndChildIDs
		{
			get
			{
				// Built again on every read. Because the SQL builders read this property, the page
				// tree is walked on the worker thread at query time.
				IntCollection result = new IntCollection();
				// Checked before the page, so with both set the folder's pages are used and the
				// page itself is not added separately.
				if (_selectedProjectFolder != null)
				{
					// The same deep child lookup serves folders and pages, with identical mode
					// arguments, so both scopes draw from the same kind of page set.
					IntCollection childPageIDs = MainHost.Instance.Project.PageManager.GetAllChildPageIDsDeep(_selectedProjectFolder.ID, PageActiveMode.All, PageDirtyMode.Original, StoreInformation.All);
					// A null or empty result adds nothing. For a folder this leaves the list
					// empty.
					if (childPageIDs != null && childPageIDs.Count > 0)
					{
						result.AddRange(childPageIDs);
					}
				}
				else if (_selectedPage != null)
				{
					IntCollection childPageIDs = MainHost.Instance.Project.PageManager.GetAllChildPageIDsDeep(_selectedPage.ID, PageActiveMode.All, PageDirtyMode.Original, StoreInformation.All);
					if (childPageIDs != null && childPageIDs.Count > 0)
					{
						result.AddRange(childPageIDs);
					}
					// Added after the descendants. If the lookup returns 5 and 9 for page 3, the
					// list is 5, 9, 3.
					result.Add(_selectedPage.ID);
				}
				return result;
			}
		}

		/// <summary>
		/// A selected folder wins. Otherwise the folder of the selected page is used, and 0 when
		/// nothing is selected.
		/// </summary>
		private int currentProjectFolderID => _selectedProjectFolder?.ID ?? _selectedPage?.ProjectFolderID ?? 0;

		public SearchForm()
		{
			InitializeComponent();
			// In design mode nothing reads MainHost.Instance and no grid setup runs.
			if (!DesignModeHelper.IsDesignMode)
			{
				// Captured before any collapse runs, because toggleExpand restores the grid to
				// this top when the options are shown again.
				_initialGridTop = resultGridControl.Top;
				resultGridView.Init();
				// The folder column only helps to tell hits apart when the project has more than
				// one project folder.
				projectFolderGridColumn.Visible = MainHost.Instance.Project.PageManager.ProjectFolderCount() > 1;
			}
		}

		/// <summary>
		/// Shows or hides the option rows and resizes the grid into or out of the space they use.
		/// The grid's bottom edge stays where it is. With the designer layout, collapsing moves the
		/// grid from top 213 to 88 (searchInComboBox.Top) and makes it 125 px taller. Expanding
		/// reverses this against _initialGridTop. The static flag is updated too, so the choice is
		/// remembered.
		/// </summary>
		private void toggleExpand()
		{
			// The current mode is read from the button Tag, so the button and the divider line
			// both flip the same state.
			if (isExpanded)
			{
				// Remembered for the next instance. A dialog closed while collapsed opens
				// collapsed, because searchForm_Load calls this method once when the flag is set.
				_initiallyCollapsed = true;
				// MiniPlus shows that a click will bring the options back. The expand branch sets
				// MiniMinus.
				buttonExpandCollapse.ImageOptions.SvgImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainResourcesHolder.MiniPlus;
				buttonExpandCollapse.Tag = "collapsed";
				label2.Visible = false;
				label3.Visible = false;
				label4.Visible = false;
				searchInComboBox.Visible = false;
				searchWhatComboBox.Visible = false;
				searchWithComboBox.Visible = false;
				caseSensitiveCheckBox.Visible = false;
				wholeWordsCheckBox.Visible = false;
				searchMoreFieldsCheckBox.Visible = false;
				// The delta must be taken before Top changes. Top and Height move together, so the
				// grid's bottom edge does not move.
				int delta = resultGridControl.Top - searchInComboBox.Top;
				resultGridControl.Top = searchInComboBox.Top;
				resultGridControl.Height += delta;
			}
			else
			{
				// Clearing the flag makes the next instance open expanded, which matches the
				// designer layout.
				_initiallyCollapsed = false;
				buttonExpandCollapse.ImageOptions.SvgImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainResourcesHolder.MiniMinus;
				buttonExpandCollapse.Tag = "expanded";
				label2.Visible = true;
				label3.Visible = true;
				label4.Visible = true;
				searchInComboBox.Visible = true;
				searchWhatComboBox.Visible = true;
				searchWithComboBox.Visible = true;
				caseSensitiveCheckBox.Visible = true;
				wholeWordsCheckBox.Visible = true;
				searchMoreFieldsCheckBox.Visible = true;
				// This mirrors the collapse branch. It works from _initialGridTop, not from the
				// option controls, because they were hidden at their original places and never
				// moved.
				int delta = _initialGridTop - resultGridControl.Top;
				resultGridControl.Top = _initialGridTop;
				resultGridControl.Height -= delta;
			}
		}

		/// <summary>
		/// Maps _state onto control states. Idle states (Initial, Cancelled, Finished) allow
		/// editing and a new search. Running turns the search button into a stop button and locks
		/// the rest. Canceling locks everything until the worker has ended. Any other state value
		/// throws.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips the update in the designer, during application shutdown, and whenever the base
			// controller decides this request need not be processed.
			if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !base.UuiController.ShouldProcess(information))
			{
				return;
			}
			// The base update runs first, so every setting below is applied after it.
			base.DoUpdateUI(information);
			// This is a default for the switch. The final line then also requires exactly one
			// selected row.
			buttonGoto.Enabled = true;
			switch (_state)
			{
			case StateMachineState.Cancelled:
			case StateMachineState.Finished:
			case StateMachineState.Initial:
				setEnabled(enabled: true);
				// Idle states restore the normal caption that Running replaced with the stop
				// caption.
				buttonSearch.Text = Properties.Resources.Str_UITools_SearchButtonSearchText;
				myLoadingDarkSmallPictureBox1.Visible = false;
				// A search text of only whitespace does not enable the search button.
				buttonSearch.Enabled = searchForComboBox.Text.Trim().Length > 0;
				buttonClose.Enabled = true;
				// "Go to" is only offered once there are hits to jump to.
				buttonGoto.Visible = resultGridView.RowCount > 0;
				buttonGoto.Enabled = true;
				searchForComboBox.Enabled = true;
				break;
			case StateMachineState.Running:
				// The option controls stay locked while running, so the visible options keep
				// matching the SearchInfo the worker is using.
				setEnabled(enabled: false);
				buttonSearch.Text = Properties.Resources.Str_UITools_SearchButtonSearchTextStop;
				myLoadingDarkSmallPictureBox1.Visible = true;
				// Stays enabled while running, because the same button now stops the search.
				buttonSearch.Enabled = true;
				buttonClose.Enabled = false;
				buttonGoto.Visible = false;
				buttonGoto.Enabled = false;
				searchForComboBox.Enabled = false;
				break;
			case StateMachineState.Canceling:
				// The caption keeps the stop text from Running, but the button is disabled, so no
				// second stop request can be made while the wait loop in buttonSearch_Click runs.
				setEnabled(enabled: false);
				myLoadingDarkSmallPictureBox1.Visible = false;
				buttonSearch.Enabled = false;
				buttonClose.Enabled = false;
				buttonGoto.Visible = false;
				buttonGoto.Enabled = false;
				searchForComboBox.Enabled = false;
				break;
			default:
				// Reached only for a StateMachineState value that has no case here.
				throw new ZpMainException(string.Format("Unknown state „{0}“.", _state));
			}
			// buttonGoto_Click reads only the first selected row, so a jump is allowed only with
			// exactly one row selected.
			buttonGoto.Enabled = buttonGoto.Enabled && resultGridView.SelectedRowsCount == 1;
		}

		/// <summary>
		/// Locks or unlocks all option controls together. The search text box is handled separately
		/// in DoUpdateUI.
		/// </summary>
		private void setEnabled(bool enabled)
		{
			// A chained assignment gives every listed property the same value.
			label2.Enabled = label3.Enabled = label4.Enabled = searchInComboBox.Enabled = searchWhatComboBox.Enabled = searchWithComboBox.Enabled = caseSensitiveCheckBox.Enabled = wholeWordsCheckBox.Enabled = searchMoreFieldsCheckBox.Enabled = enabled;
		}

		/// <summary>
		/// Fills the option lists. "Search in" offers only the scopes that make sense for what the
		/// dialog was opened with. The folder scope needs a folder or a page, and both page scopes
		/// need a page. Because the number of items differs, the same index can mean a different
		/// scope in another context.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			// The base lists are filled first. This override then adds the three option combos and
			// binds the grid.
			base.InitiallyFillLists();
			// Globally is always item 0, so index 0 is valid in every context. restoreHistory
			// falls back to it.
			searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Properties.Resources.Str_UITools_SearchGlobally, SearchInType.Globally));
			if (isProjectFolderSelected || isPageSelected)
			{
				// A folder-only start lists Globally and CurrentProjectFolder. A page start lists
				// all four scopes in enum order.
				searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Properties.Resources.Str_UITools_SearchCurrentProjectFolder, SearchInType.CurrentProjectFolder));
			}
			if (isPageSelected)
			{
				searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Properties.Resources.Str_UITools_SearchCurrentPageAndChildPages, SearchInType.CurrentPageAndChilds));
				searchInComboBox.Properties.Items.Add(new MyTuple<string, SearchInType>(Properties.Resources.Str_UITools_SearchCurrentPageOnly, SearchInType.CurrentPage));
			}
			// The order of these items is the order that saved and restored selected indices refer
			// to.
			searchWhatComboBox.Properties.Items.Add(new MyTuple<string, SearchWhatType>(Properties.Resources.Str_UITools_SearchArticlesAndPages, SearchWhatType.ArticlesAndPages));
			searchWhatComboBox.Properties.Items.Add(new MyTuple<string, SearchWhatType>(Properties.Resources.Str_UITools_SearchArticlesOnly, SearchWhatType.Articles));
			searchWhatComboBox.Properties.Items.Add(new MyTuple<string, SearchWhatType>(Properties.Resources.Str_UITools_SearchPagesOnly, SearchWhatType.Pages));
			searchWithComboBox.Properties.Items.Add(new MyTuple<string, SearchWithType>(Properties.Resources.Str_UITools_SearchSubstringMatch, SearchWithType.Substring));
			searchWithComboBox.Properties.Items.Add(new MyTuple<string, SearchWithType>(Properties.Resources.Str_UITools_SearchRegularExpressions, SearchWithType.RegEx));
			// Binding to the static list shows the previous run's hits as soon as the dialog
			// opens.
			resultGridControl.DataSource = _lastSearchResultItems;
		}

		/// <summary>
		/// Must be called before the form loads, because InitiallyFillLists reads the selection to
		/// decide which scopes to offer.
		/// </summary>
		public void InitializeWithProjectFolder(WebProjectFolder pf)
		{
			// A null value leaves no folder selected, so the folder scope is only offered if a
			// page is set.
			_selectedProjectFolder = pf;
		}

		/// <summary>
		/// Must be called before the form loads, for the same reason as
		/// InitializeWithProjectFolder.
		/// </summary>
		public void InitializeWithPage(WebPage page)
		{
			_selectedPage = page;
		}

		/// <summary>
		/// Runs on the UI thread. It takes a snapshot of every option into a SearchInfo, so the
		/// worker never reads controls. The casts require every option combo to have a selected
		/// item, which restoreHistory ensures.
		/// </summary>
		private void doSearch()
		{
			// SearchFor gets the text as typed, without trimming, so leading or trailing spaces
			// are part of the search.
			SearchInfo searchInfo = new SearchInfo
			{
				SearchFor = searchForComboBox.Text
			};
			// The term goes into the combo's history before the search starts, so it is kept even
			// if the search is stopped.
			searchForComboBox.AddHistoryItem();
			// Item2 of the selected MyTuple is the enum value behind the displayed text.
			SearchInType searchIn = ((MyTuple<string, SearchInType>)searchInComboBox.SelectedItem).Item2;
			searchInfo.SearchIn = searchIn;
			SearchWhatType searchWhat = ((MyTuple<string, SearchWhatType>)searchWhatComboBox.SelectedItem).Item2;
			searchInfo.SearchWhat = searchWhat;
			SearchWithType searchWith = ((MyTuple<string, SearchWithType>)searchWithComboBox.SelectedItem).Item2;
			searchInfo.SearchWith = searchWith;
			searchInfo.SearchCaseSensitive = caseSensitiveCheckBox.Checked;
			searchInfo.SearchWholeWords = wholeWordsCheckBox.Checked;
			searchInfo.SearchMoreFields = searchMoreFieldsCheckBox.Checked;
			// Cleared before the worker starts, so hits reported through ReportProgress are never
			// mixed with those of the previous run.
			_lastSearchResultItems.Clear();
			// The snapshot becomes the worker's argument, and DoWork reads it back from
			// e.Argument. RunWorkerAsync throws if the worker is still busy, and the Running and
			// Canceling states keep this call from being reached then.
			scanningBackgroundWorker.RunWorkerAsync(searchInfo);
		}

		/// <summary>
		/// Runs on the worker thread. It only dispatches on the match mode.
		/// </summary>
		private void doSearch(BackgroundWorker bw, SearchInfo searchInfo)
		{
			// Regex mode puts no text conditions into the SQL. It loads the whole scope and
			// matches on the client.
			if (searchInfo.SearchWith == SearchWithType.Substring)
			{
				doSearchSubstring(bw, searchInfo);
			}
			else
			{
				doSearchRegEx(bw, searchInfo);
			}
		}

		/// <summary>
		/// Called from ProgressChanged, which BackgroundWorker raises on the thread that started
		/// it. The bound list is therefore only changed on the UI thread.
		/// </summary>
		private void addResultListItem(SearchResultItem item)
		{
			_lastSearchResultItems.Add(item);
		}

		/// <summary>
		/// Joins the numbers with invariant formatting, so no culture group separators enter the
		/// SQL text. For example, {3, 7, 12} with "," gives "3,7,12". An empty sequence gives an
		/// empty string.
		/// </summary>
		private static string combine(IEnumerable<int> l, string separator)
		{
			// The running text tells whether a separator is needed. This works because every
			// formatted integer is non-empty.
			string text = string.Empty;
			foreach (int item in l)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += separator;
				}
				text += item.ToString(CultureInfo.InvariantCulture);
			}
			return text;
		}

		/// <summary>
		/// Builds one of twelve queries (what × where), each limited to the first 50 rows unless the
		/// case or whole-word post-filter follows. It then runs the query and passes the rows to the
		/// shared post-filter.
		/// </summary>
		private void doSearchSubstring(BackgroundWorker bw, SearchInfo searchInfo)
		{
			// The untouched text is kept for the case and whole-word regex post-filter. The
			// SQL-quoted form below would no longer match the stored field text.
			string searchFor = searchInfo.SearchFor;
			// Single quotes are doubled so the text stays inside the '...' literals of the LIKE
			// clauses.
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("'", "''");
			// Percent and underscore are LIKE wildcards, and brackets make them literal. For
			// example, "50%_off" becomes "50[%][_]off".
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("%", "[%]");
			searchInfo.SearchFor = searchInfo.SearchFor.Replace("_", "[_]");
			// Tested after the replacements, which leave digits unchanged. Only an integer text
			// adds the ID equality conditions below.
			bool isInteger = EltaTor.Common.ConvertHelper.IsInteger(searchInfo.SearchFor);
			string sql;
			DataTable table;
			// The outer switch picks the content (both, pages or elements) and the inner switch
			// picks the scope. Each of the twelve cases sets sql or throws.
			switch (searchInfo.SearchWhat)
			{
			// Both-content queries left-join the elements. A page therefore gives one row per
			// element, or one row with empty element columns if it has none, and the same page can
			// appear several times among the hits.
			case SearchWhatType.ArticlesAndPages:
				switch (searchInfo.SearchIn)
				{
				case SearchInType.Globally:
					// In an interpolated verbatim string, {{...}} yields the literal token
					// {PageItem.RealTableName}, which prepareSql later replaces with the table
					// name. The SearchInNN_ aliases must be numbered without gaps from 01, because
					// fillTableToResultList stops reading at the first missing number.
					sql = $@"SELECT TOP 50 
                 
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
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					// These OR terms are appended inside the same WHERE as the LIKE terms.
					if (isInteger)
					{
						// Both the page ID and the element ID are compared, so "42" finds page 42
						// and element 42 alike.
						string idCondition = $@"OR [Page].[ID]={searchInfo.SearchFor} 
                            OR [{{PageItem.RealTableName}}].[ID]={searchInfo.SearchFor} ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						// These are the page's file and link columns. They are also selected as
						// SearchIn08_ to SearchIn11_, so the post-filter sees the same text the
						// SQL matched.
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					break;
				case SearchInType.CurrentProjectFolder:
					// Same columns as the global query, restricted to one project folder. The
					// match terms sit in parentheses, so that the ORs appended below stay under
					// the folder restriction. The closing bracket is added after the optional
					// terms.
					sql = $@"SELECT TOP 50 
                         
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
                         [Page].[ProjectFolderID]={currentProjectFolderID} 
                         AND ( 
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						string idCondition = $@"OR [Page].[ID]={searchInfo.SearchFor} 
                            OR [{{PageItem.RealTableName}}].[ID]={searchInfo.SearchFor} ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					// Closes the bracket opened after AND, after all optional OR terms have been
					// added.
					sql += " ) ";
					break;
				case SearchInType.CurrentPageAndChilds:
					// Restricted to the IDs from currentPageAndChildIDs. As with the folder scope,
					// the bracket stays open for the optional terms.
					sql = $@"SELECT TOP 50 
                         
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
                         [Page].[ID] IN ({combine(currentPageAndChildIDs, ",")}) 
                         AND ( 
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						string idCondition = $@"OR [Page].[ID]={searchInfo.SearchFor} 
                            OR [{{PageItem.RealTableName}}].[ID]={searchInfo.SearchFor} ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					sql += " ) ";
					break;
				case SearchInType.CurrentPage:
					// The single-page query closes its bracket inline and adds no ID or
					// extra-field terms.
					sql = $@"SELECT TOP 50 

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
                        [Page].[ID]={currentPageID} 
                        AND 
                        ( 
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                            OR [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                            OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ) 
                        ";
					break;
				default:
					// An unknown scope ends the search with an exception, which reaches
					// RunWorkerCompleted as e.Error and is reported there.
					throw new ZpMainException();
				}
				break;
			// Page-only queries read the Page table alone, so each page gives exactly one row.
			case SearchWhatType.Pages:
				switch (searchInfo.SearchIn)
				{
				case SearchInType.Globally:
					// Pages have no element columns. Page.Active is aliased as PageItemIsActive_
					// so the shared row reader still finds that column. PageItemName_ is left out
					// on purpose, so the reader skips the element fields. Only eight SearchInNN_
					// columns exist here.
					sql = $@"SELECT TOP 50 
                         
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
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						// A plain string, so the value is appended directly. There is no element
						// ID term for page searches.
						string idCondition = "OR [Page].[ID]=" + searchInfo.SearchFor + " ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					break;
				case SearchInType.CurrentProjectFolder:
					sql = $@"SELECT TOP 50 
                         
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
                         [Page].[ProjectFolderID]={currentProjectFolderID} 
                         AND ( 
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						string idCondition = "OR [Page].[ID]=" + searchInfo.SearchFor + " ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					sql += " ) ";
					break;
				case SearchInType.CurrentPageAndChilds:
					sql = $@"SELECT TOP 50 
                 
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
                         [Page].[ID] IN ({combine(currentPageAndChildIDs, ",")}) 
                         AND ( 
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						string idCondition = "OR [Page].[ID]=" + searchInfo.SearchFor + " ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					sql += " ) ";
					break;
				case SearchInType.CurrentPage:
					// As in the other single-page queries, the bracket is closed inline and no
					// optional terms are added.
					sql = $@"SELECT TOP 50 
                         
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
                         [Page].[ID]={currentPageID} 
                         AND ( 
                            [Page].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Title] LIKE '%{searchInfo.SearchFor}%' 
                         OR [Page].[Description] LIKE '%{searchInfo.SearchFor}%' 
                         ) 
                        ";
					break;
				default:
					throw new ZpMainException();
				}
				break;
			// Element queries still use a left join. The conditions on element columns drop pages
			// without elements, unless an extra-field term matches the page's own columns.
			case SearchWhatType.Articles:
				switch (searchInfo.SearchIn)
				{
				case SearchInType.Globally:
					// Element searches list element fields first and then the page's file fields,
					// giving seven SearchInNN_ columns.
					sql = $@"SELECT TOP 50 
                         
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
                            [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						// Not interpolated, so the single braces are already the literal token
						// that prepareSql replaces.
						string idCondition = "OR [{PageItem.RealTableName}].[ID]=" + searchInfo.SearchFor + " ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					break;
				case SearchInType.CurrentProjectFolder:
					sql = $@"SELECT TOP 50 
                         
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
                         [Page].[ProjectFolderID]={currentProjectFolderID} 
                         AND ( 
                            [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						string idCondition = "OR [{PageItem.RealTableName}].[ID]=" + searchInfo.SearchFor + " ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					sql += " ) ";
					break;
				case SearchInType.CurrentPageAndChilds:
					sql = $@"SELECT TOP 50 
                 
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
                         [Page].[ID] IN ({combine(currentPageAndChildIDs, ",")}) 
                         AND ( 
                            [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						string idCondition = "OR [{PageItem.RealTableName}].[ID]=" + searchInfo.SearchFor + " ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					sql += " ) ";
					break;
				case SearchInType.CurrentPage:
					sql = $@"SELECT TOP 50 
                 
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
                         [Page].[ID]={currentPageID} 
                         AND ( 
                            [{{PageItem.RealTableName}}].[Name] LIKE '%{searchInfo.SearchFor}%' 
                         OR [{{PageItem.RealTableName}}].[Index] LIKE '%{searchInfo.SearchFor}%' 
                        ";
					if (isInteger)
					{
						string idCondition = "OR [{PageItem.RealTableName}].[ID]=" + searchInfo.SearchFor + " ";
						sql += idCondition;
					}
					if (searchInfo.SearchMoreFields)
					{
						string moreFieldsCondition = $@"OR [Page].[FileName] LIKE '%{searchInfo.SearchFor}%' 
                            OR [Page].[TargetUrl] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[Folder] LIKE '%{searchInfo.SearchFor}%'  
                            OR [Page].[FileType] LIKE '%{searchInfo.SearchFor}%'  ";
						sql += moreFieldsCondition;
					}
					sql += " ) ";
					break;
				default:
					throw new ZpMainException();
				}
				break;
			default:
				throw new ZpMainException();
			}
			// Every branch above assigns sql or throws, so this only guards against an empty
			// assignment.
			if (string.IsNullOrEmpty(sql))
			{
				throw new ZpMainException();
			}
			// The case or whole-word post-filter drops rows, so it reads all of them;
			// fillTableToResultList stops at 50 hits.
			if (searchInfo.SearchCaseSensitive || searchInfo.SearchWholeWords)
			{
				// For example, a case-sensitive search for "Home" fetches every row the LIKE terms
				// accept. The regex then keeps only rows whose SearchInNN_ text contains "Home" in
				// exactly that case.
				sql = sql.Replace("SELECT TOP 50", "SELECT");
			}
			// DataQuerier may be null, in which case table is null and fillTableToResultList
			// reports nothing. The cache information names the two tables the query reads.
			table = MainHost.Instance.Project.DataQuerier?.ExecuteTable(prepareSql(sql), new EltaTor.Data.Caching.DataCacheInformation("Page", "PageItem"));
			fillTableToResultList(bw, table, searchFor, searchInfo);
		}

		/// <summary>
		/// Builds the same column sets as doSearchSubstring, but with only the scope restriction,
		/// no text conditions and no row limit. Which rows are reported is decided by
		/// fillTableToResultList.
		/// </summary>
		private void doSearchRegEx(BackgroundWorker bw, SearchInfo searchInfo)
		{
			// In regex mode the text never goes into the SQL, so it needs no quoting and reaches
			// the filter as typed.
			string searchFor = searchInfo.SearchFor;
			string sql;
			DataTable table;
			// The global queries here have no WHERE at all, so the whole Page table, joined with
			// elements where needed, is read and filtered on the client.
			switch (searchInfo.SearchWhat)
			{
			case SearchWhatType.ArticlesAndPages:
				switch (searchInfo.SearchIn)
				{
				case SearchInType.Globally:
					// A plain string, so the single-brace token is literal here and prepareSql
					// replaces it.
					sql = "SELECT TOP 50 \r\n\r\n                        [Page].[ID] AS PageID_, \r\n                        [Page].[Name] AS PageName_, \r\n                        [Page].[Active] AS PageIsActive_, \r\n                        [Page].[Visible] AS PageIsVisible_, \r\n                         [{PageItem.RealTableName}].[Active] AS PageItemIsActive_, \r\n                        [{PageItem.RealTableName}].[Name] AS PageItemName_, \r\n                        [{PageItem.RealTableName}].[ID] AS PageItemID_, \r\n\r\n                        [Page].[Name] AS SearchIn01_, \r\n                        [Page].[Description] AS SearchIn02_, \r\n                        [Page].[Title] AS SearchIn03_, \r\n                        [Page].[ID] AS SearchIn04_, \r\n                        [{PageItem.RealTableName}].[ID] AS SearchIn05_, \r\n                        [{PageItem.RealTableName}].[Name] AS SearchIn06_, \r\n                        [{PageItem.RealTableName}].[Index] AS SearchIn07_,\r\n                        [Page].[FileName] AS SearchIn08_, \r\n                        [Page].[TargetUrl] AS SearchIn09_, \r\n                        [Page].[Folder] AS SearchIn10_, \r\n                        [Page].[FileType] AS SearchIn11_\r\n\r\n                        FROM [Page] \r\n                        LEFT OUTER JOIN [{PageItem.RealTableName}] ON [{PageItem.RealTableName}].[PageID]=[Page].[ID] \r\n                        ";
					break;
				case SearchInType.CurrentProjectFolder:
					// Interpolated, so the folder ID is inserted here and the doubled braces
					// become the single-brace table token.
					sql = $"SELECT TOP 50 \r\n\r\n                        [Page].[ID] AS PageID_, \r\n                        [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, \r\n                        [{{PageItem.RealTableName}}].[Name] AS PageItemName_, \r\n                        [{{PageItem.RealTableName}}].[ID] AS PageItemID_, \r\n\r\n                        [Page].[Name] AS SearchIn01_, \r\n                        [Page].[Description] AS SearchIn02_, \r\n                        [Page].[Title] AS SearchIn03_, \r\n                        [Page].[ID] AS SearchIn04_, \r\n                        [{{PageItem.RealTableName}}].[ID] AS SearchIn05_, \r\n                        [{{PageItem.RealTableName}}].[Name] AS SearchIn06_, \r\n                        [{{PageItem.RealTableName}}].[Index] AS SearchIn07_, \r\n                        [Page].[FileName] AS SearchIn08_, \r\n                        [Page].[TargetUrl] AS SearchIn09_, \r\n                        [Page].[Folder] AS SearchIn10_, \r\n                        [Page].[FileType] AS SearchIn11_\r\n                         \r\n                        FROM [Page] \r\n                        LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] \r\n                         \r\n                        WHERE \r\n                        [Page].[ProjectFolderID]={currentProjectFolderID} \r\n                        ";
					break;
				case SearchInType.CurrentPageAndChilds:
					// Concatenation inserts the comma-joined page IDs from combine.
					sql = "SELECT TOP 50 \r\n                         \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [{PageItem.RealTableName}].[Active] AS PageItemIsActive_, \r\n                         [{PageItem.RealTableName}].[Name] AS PageItemName_, \r\n                         [{PageItem.RealTableName}].[ID] AS PageItemID_, \r\n                         \r\n                         [Page].[Name] AS SearchIn01_, \r\n                         [Page].[Description] AS SearchIn02_, \r\n                         [Page].[Title] AS SearchIn03_, \r\n                         [Page].[ID] AS SearchIn04_, \r\n                         [{PageItem.RealTableName}].[ID] AS SearchIn05_, \r\n                         [{PageItem.RealTableName}].[Name] AS SearchIn06_, \r\n                         [{PageItem.RealTableName}].[Index] AS SearchIn07_, \r\n                        [Page].[FileName] AS SearchIn08_, \r\n                        [Page].[TargetUrl] AS SearchIn09_, \r\n                        [Page].[Folder] AS SearchIn10_, \r\n                        [Page].[FileType] AS SearchIn11_\r\n                         \r\n                         FROM [Page] \r\n                         LEFT OUTER JOIN [{PageItem.RealTableName}] ON [{PageItem.RealTableName}].[PageID]=[Page].[ID] \r\n                         \r\n                         WHERE \r\n                         [Page].[ID] IN (" + combine(currentPageAndChildIDs, ",") + ") \r\n                        ";
					break;
				case SearchInType.CurrentPage:
					sql = $"SELECT TOP 50 \r\n                 \r\n                        [Page].[ID] AS PageID_, \r\n                        [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, \r\n                        [{{PageItem.RealTableName}}].[Name] AS PageItemName_, \r\n                        [{{PageItem.RealTableName}}].[ID] AS PageItemID_, \r\n\r\n                        [Page].[Name] AS SearchIn01_, \r\n                        [Page].[Description] AS SearchIn02_, \r\n                        [Page].[Title] AS SearchIn03_, \r\n                        [Page].[ID] AS SearchIn04_, \r\n                        [{{PageItem.RealTableName}}].[ID] AS SearchIn05_, \r\n                        [{{PageItem.RealTableName}}].[Name] AS SearchIn06_, \r\n                        [{{PageItem.RealTableName}}].[Index] AS SearchIn07_, \r\n                        [Page].[FileName] AS SearchIn08_, \r\n                        [Page].[TargetUrl] AS SearchIn09_, \r\n                        [Page].[Folder] AS SearchIn10_, \r\n                        [Page].[FileType] AS SearchIn11_\r\n\r\n                        FROM [Page] \r\n                        LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] \r\n\r\n                        WHERE \r\n                        [Page].[ID]={currentPageID} \r\n                        ";
					break;
				default:
					throw new ZpMainException();
				}
				break;
			case SearchWhatType.Pages:
				switch (searchInfo.SearchIn)
				{
				case SearchInType.Globally:
					sql = "SELECT TOP 50 \r\n                         \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [Page].[Active] AS PageItemIsActive_, \r\n                         \r\n                         [Page].[Name] AS SearchIn01_, \r\n                         [Page].[Description] AS SearchIn02_, \r\n                         [Page].[Title] AS SearchIn03_, \r\n                         [Page].[ID] AS SearchIn04_, \r\n                         [Page].[FileName] AS SearchIn05_, \r\n                         [Page].[TargetUrl] AS SearchIn06_, \r\n                         [Page].[Folder] AS SearchIn07_, \r\n                         [Page].[FileType] AS SearchIn08_\r\n                         \r\n                         FROM [Page] \r\n                        ";
					break;
				case SearchInType.CurrentProjectFolder:
					sql = $"SELECT TOP 50 \r\n                 \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [Page].[Active] AS PageItemIsActive_, \r\n                         \r\n                         [Page].[Name] AS SearchIn01_, \r\n                         [Page].[Description] AS SearchIn02_, \r\n                         [Page].[Title] AS SearchIn03_, \r\n                         [Page].[ID] AS SearchIn04_, \r\n                         [Page].[FileName] AS SearchIn05_, \r\n                         [Page].[TargetUrl] AS SearchIn06_, \r\n                         [Page].[Folder] AS SearchIn07_, \r\n                         [Page].[FileType] AS SearchIn08_\r\n                         \r\n                         FROM [Page] \r\n                         \r\n                         WHERE \r\n                         [Page].[ProjectFolderID]={currentProjectFolderID} \r\n                        ";
					break;
				case SearchInType.CurrentPageAndChilds:
					sql = "SELECT TOP 50 \r\n                         \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [Page].[Active] AS PageItemIsActive_, \r\n                         \r\n                         [Page].[Name] AS SearchIn01_, \r\n                         [Page].[Description] AS SearchIn02_, \r\n                         [Page].[Title] AS SearchIn03_, \r\n                         [Page].[ID] AS SearchIn04_, \r\n                         [Page].[FileName] AS SearchIn05_, \r\n                         [Page].[TargetUrl] AS SearchIn06_, \r\n                         [Page].[Folder] AS SearchIn07_, \r\n                         [Page].[FileType] AS SearchIn08_\r\n                         \r\n                         FROM [Page] \r\n                         \r\n                         WHERE \r\n                         [Page].[ID] IN (" + combine(currentPageAndChildIDs, ",") + ") \r\n                        ";
					break;
				case SearchInType.CurrentPage:
					sql = $"SELECT TOP 50 \r\n                         \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [Page].[Active] AS PageItemIsActive_, \r\n                         \r\n                         [Page].[Name] AS SearchIn01_, \r\n                         [Page].[Description] AS SearchIn02_, \r\n                         [Page].[Title] AS SearchIn03_, \r\n                         [Page].[ID] AS SearchIn04_, \r\n                         [Page].[FileName] AS SearchIn05_, \r\n                         [Page].[TargetUrl] AS SearchIn06_, \r\n                         [Page].[Folder] AS SearchIn07_, \r\n                         [Page].[FileType] AS SearchIn08_\r\n                         \r\n                         FROM [Page] \r\n                         \r\n                         WHERE \r\n                         [Page].[ID]={currentPageID} \r\n                        ";
					break;
				default:
					throw new ZpMainException();
				}
				break;
			case SearchWhatType.Articles:
				switch (searchInfo.SearchIn)
				{
				case SearchInType.Globally:
					sql = "SELECT TOP 50 \r\n                 \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [{PageItem.RealTableName}].[Active] AS PageItemIsActive_, \r\n                         [{PageItem.RealTableName}].[Name] AS PageItemName_, \r\n                         [{PageItem.RealTableName}].[ID] AS PageItemID_, \r\n                         \r\n                         [{PageItem.RealTableName}].[Name] AS SearchIn01_, \r\n                         [{PageItem.RealTableName}].[Index] AS SearchIn02_, \r\n                         [{PageItem.RealTableName}].[ID] AS SearchIn03_, \r\n                         [Page].[FileName] AS SearchIn04_, \r\n                         [Page].[TargetUrl] AS SearchIn05_, \r\n                         [Page].[Folder] AS SearchIn06_, \r\n                         [Page].[FileType] AS SearchIn07_\r\n                         \r\n                         FROM [Page] \r\n                         LEFT OUTER JOIN [{PageItem.RealTableName}] ON [{PageItem.RealTableName}].[PageID]=[Page].[ID] \r\n                        ";
					break;
				case SearchInType.CurrentProjectFolder:
					sql = $"SELECT TOP 50 \r\n                 \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, \r\n                         [{{PageItem.RealTableName}}].[Name] AS PageItemName_, \r\n                         [{{PageItem.RealTableName}}].[ID] AS PageItemID_, \r\n                         \r\n                         [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, \r\n                         [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, \r\n                         [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, \r\n                         [Page].[FileName] AS SearchIn04_, \r\n                         [Page].[TargetUrl] AS SearchIn05_, \r\n                         [Page].[Folder] AS SearchIn06_, \r\n                         [Page].[FileType] AS SearchIn07_\r\n                         \r\n                         FROM [Page] \r\n                         LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] \r\n                         \r\n                         WHERE \r\n                         [Page].[ProjectFolderID]={currentProjectFolderID} \r\n                        ";
					break;
				case SearchInType.CurrentPageAndChilds:
					sql = "SELECT TOP 50 \r\n                 \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [{PageItem.RealTableName}].[Active] AS PageItemIsActive_, \r\n                         [{PageItem.RealTableName}].[Name] AS PageItemName_, \r\n                         [{PageItem.RealTableName}].[ID] AS PageItemID_, \r\n                         \r\n                         [{PageItem.RealTableName}].[Name] AS SearchIn01_, \r\n                         [{PageItem.RealTableName}].[Index] AS SearchIn02_, \r\n                         [{PageItem.RealTableName}].[ID] AS SearchIn03_,\r\n                         [Page].[FileName] AS SearchIn04_, \r\n                         [Page].[TargetUrl] AS SearchIn05_, \r\n                         [Page].[Folder] AS SearchIn06_, \r\n                         [Page].[FileType] AS SearchIn07_\r\n                         \r\n                         FROM [Page] \r\n                         LEFT OUTER JOIN [{PageItem.RealTableName}] ON [{PageItem.RealTableName}].[PageID]=[Page].[ID] \r\n                         \r\n                         WHERE \r\n                         [Page].[ID] IN (" + combine(currentPageAndChildIDs, ",") + ") \r\n                        ";
					break;
				case SearchInType.CurrentPage:
					sql = $"SELECT TOP 50 \r\n                 \r\n                         [Page].[ID] AS PageID_, \r\n                         [Page].[Name] AS PageName_, \r\n                         [Page].[Active] AS PageIsActive_, \r\n                         [Page].[Visible] AS PageIsVisible_, \r\n                         [{{PageItem.RealTableName}}].[Active] AS PageItemIsActive_, \r\n                         [{{PageItem.RealTableName}}].[Name] AS PageItemName_, \r\n                         [{{PageItem.RealTableName}}].[ID] AS PageItemID_, \r\n                         \r\n                         [{{PageItem.RealTableName}}].[Name] AS SearchIn01_, \r\n                         [{{PageItem.RealTableName}}].[Index] AS SearchIn02_, \r\n                         [{{PageItem.RealTableName}}].[ID] AS SearchIn03_, \r\n                         [Page].[FileName] AS SearchIn04_, \r\n                         [Page].[TargetUrl] AS SearchIn05_, \r\n                         [Page].[Folder] AS SearchIn06_, \r\n                         [Page].[FileType] AS SearchIn07_\r\n                         \r\n                         FROM [Page] \r\n                         LEFT OUTER JOIN [{{PageItem.RealTableName}}] ON [{{PageItem.RealTableName}}].[PageID]=[Page].[ID] \r\n                         \r\n                         WHERE \r\n                         [Page].[ID]={currentPageID} \r\n                        ";
					break;
				default:
					throw new ZpMainException();
				}
				break;
			default:
				throw new ZpMainException();
			}
			if (string.IsNullOrEmpty(sql))
			{
				throw new ZpMainException();
			}
			// Regex hits cannot be counted in SQL, so every row in scope is fetched, and
			// fillTableToResultList stops after 50 accepted rows.
			sql = sql.Replace("SELECT TOP 50", "SELECT");
			// Runs the same way as the substring search, with prepareSql replacing the token
			// first.
			table = MainHost.Instance.Project.DataQuerier?.ExecuteTable(prepareSql(sql), new EltaTor.Data.Caching.DataCacheInformation("Page", "PageItem"));
			fillTableToResultList(bw, table, searchFor, searchInfo);
		}

		/// <summary>
		/// Replaces every occurrence of the table token with the table name. Null or empty input is
		/// returned unchanged.
		/// </summary>
		private static string prepareSql(string sql)
		{
			if (string.IsNullOrEmpty(sql))
			{
				return sql;
			}
			// Every query names the element table only through this token, so one replacement
			// resolves all of them.
			return sql.Replace("{PageItem.RealTableName}", "PageItem");
		}

		/// <summary>
		/// Runs on the worker thread and turns rows into hits via ReportProgress. In regex mode the
		/// original text is used as the pattern and must match the joined SearchInNN_ fields. In
		/// substring mode with neither case sensitivity nor whole words set, the pattern stays empty
		/// and every row is accepted as returned by the query. Otherwise the escaped original text
		/// must match the joined SearchInNN_ fields. For example, "Home" with whole words becomes
		/// \bHome\b, ignoring case unless case sensitivity is set.
		/// </summary>
		private static void fillTableToResultList(BackgroundWorker bw, DataTable table, string originalSearchFor, SearchInfo searchInfo)
		{
			// Stays empty when no filtering is needed. The Regex below is still built from it, but
			// it is not used then.
			string pattern = string.Empty;
			RegexOptions options = RegexOptions.None;
			bool isRegEx = searchInfo.SearchWith == SearchWithType.RegEx;
			// Substring searches with neither option skip the regex and keep the SQL result as it
			// is. For example, "home" with both boxes unchecked reports the first 50 rows
			// unchanged.
			bool useRx = isRegEx || searchInfo.SearchCaseSensitive || searchInfo.SearchWholeWords;
			int matchCount = 0;
			if (useRx)
			{
				// In substring mode the term is escaped, so regex special characters in it match
				// literally.
				pattern = isRegEx ? originalSearchFor : StringHelper.EscapeRXPattern(originalSearchFor);
				if (searchInfo.SearchWholeWords)
				{
					// A regular expression is grouped, so the word borders apply to all its alternatives.
					pattern = "\\b" + (isRegEx ? "(?:" + pattern + ")" : pattern) + "\\b";
				}
				// Singleline lets "." match line breaks as well. For example, the regex "a.b" then
				// matches an "a" and a "b" separated by a newline in a multi-line field.
				options = ((!searchInfo.SearchCaseSensitive) ? (RegexOptions.IgnoreCase | RegexOptions.Singleline) : RegexOptions.Singleline);
			}
			// Built before the null check, so pattern problems surface even when no table came
			// back.
			Regex re = new Regex(pattern, options);
			// Without a querier there is no table, and the search ends with no hits.
			if (table == null)
			{
				return;
			}
			foreach (DataRow row in table.Rows)
			{
				// Checked per row, so a stop request ends a large result set early. The thrown
				// exception is turned into e.Cancel in DoWork.
				CancelHelper.CheckThrowCancel(bw);
				// Every row starts as accepted, and only the regex check can reject it.
				bool isMatch = true;
				if (useRx)
				{
					string combinedText = string.Empty;
					// Reads SearchIn01_ up to SearchIn11_ and stops at the first missing column.
					// This is how the 7-, 8- and 11-column queries share this loop.
					for (int i = 1; i <= 11; i++)
					{
						// The format pads to two digits, so i = 7 gives "SearchIn07_".
						string key = $"SearchIn{i:00}_";
						if (!table.Columns.Contains(key))
						{
							break;
						}
						// Each field is preceded by a space, so a word cannot run across two
						// adjacent fields and \b still finds a border between them.
						combinedText = combinedText + " " + NorvoFen.Data.DBHelper.ReadFieldString(row[key]);
					}
					// IsMatch searches anywhere in the joined text, so one matching field is
					// enough.
					if (!re.IsMatch(combinedText))
					{
						isMatch = false;
					}
				}
				if (isMatch)
				{
					SearchResultItem searchResultItem = new SearchResultItem
					{
						DisplayTextPage = NorvoFen.Data.DBHelper.ReadFieldString(row["PageName_"]).Trim(),
						PageIsActive = NorvoFen.Data.DBHelper.ReadFieldBoolean(row["PageIsActive_"]),
						ArticleIsActive = NorvoFen.Data.DBHelper.ReadFieldBoolean(row["PageItemIsActive_"]),
						PageIsVisible = NorvoFen.Data.DBHelper.ReadFieldBoolean(row["PageIsVisible_"])
					};
					// Pages without a name still get a visible label in the grid.
					if (string.IsNullOrEmpty(searchResultItem.DisplayTextPage))
					{
						searchResultItem.DisplayTextPage = Properties.Resources.Str_UITools_SearchNoTitle;
					}
					searchResultItem.PageID = NorvoFen.Data.DBHelper.ReadFieldInteger(row["PageID_"]);
					// Only element queries select PageItemName_. For page queries, ArticleID stays
					// 0 and the element text stays null.
					if (table.Columns.Contains("PageItemName_"))
					{
						searchResultItem.DisplayTextArticle = NorvoFen.Data.DBHelper.ReadFieldString(row["PageItemName_"]).Trim();
						if (string.IsNullOrEmpty(searchResultItem.DisplayTextArticle))
						{
							searchResultItem.DisplayTextArticle = Properties.Resources.Str_UITools_SearchNoTitle;
						}
						// Read only when PageItemName_ exists, because the element queries select
						// both columns together.
						searchResultItem.ArticleID = NorvoFen.Data.DBHelper.ReadFieldInteger(row["PageItemID_"]);
					}
					// Fills the path and project folder texts on the worker thread, so the grid reads
					// them without looking the pages up on the UI thread.
					searchResultItem.Calculate();
					// The percentage is not used; the hit travels in UserState.
					bw.ReportProgress(0, searchResultItem);
					// Counts only reported hits, so rejected rows do not use up the limit of 50.
					if (++matchCount >= 50)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Stores the term history and each option's current value. It is called only from
		/// FormClosing, after the close has been allowed.
		/// </summary>
		private void saveHistory()
		{
			searchForComboBox.SaveHistory();
			DevExpressXtraFormBase.SaveState(searchForComboBox);
			DevExpressXtraFormBase.SaveState(searchInComboBox);
			DevExpressXtraFormBase.SaveState(searchWhatComboBox);
			DevExpressXtraFormBase.SaveState(searchWithComboBox);
			DevExpressXtraFormBase.SaveState(caseSensitiveCheckBox);
			DevExpressXtraFormBase.SaveState(wholeWordsCheckBox);
			DevExpressXtraFormBase.SaveState(searchMoreFieldsCheckBox);
		}

		/// <summary>
		/// Must run after InitiallyFillLists, so the restored indices refer to existing items.
		/// </summary>
		private void restoreHistory()
		{
			searchForComboBox.LoadHistory();
			DevExpressXtraFormBase.RestoreState(searchForComboBox);
			DevExpressXtraFormBase.RestoreState(searchInComboBox);
			DevExpressXtraFormBase.RestoreState(searchWhatComboBox);
			DevExpressXtraFormBase.RestoreState(searchWithComboBox);
			DevExpressXtraFormBase.RestoreState(caseSensitiveCheckBox);
			DevExpressXtraFormBase.RestoreState(wholeWordsCheckBox);
			DevExpressXtraFormBase.RestoreState(searchMoreFieldsCheckBox);
			// A restored index of -1 (nothing saved, or out of range) is raised to the first item.
			// Without this, the SelectedItem casts in doSearch would fail.
			searchInComboBox.SelectedIndex = Math.Max(0, searchInComboBox.SelectedIndex);
			searchWhatComboBox.SelectedIndex = Math.Max(0, searchWhatComboBox.SelectedIndex);
			searchWithComboBox.SelectedIndex = Math.Max(0, searchWithComboBox.SelectedIndex);
		}

		/// <summary>
		/// Only called when exactly one row is selected, as DoUpdateUI enforces. The button's
		/// DialogResult of OK then closes the dialog, and the caller reads SelectedPageID and
		/// SelectedArticleID.
		/// </summary>
		private void buttonGoto_Click(object sender, EventArgs e)
		{
			// GetSelectedRows returns row handles, and GetRow turns the first handle into its
			// bound SearchResultItem.
			SearchResultItem searchResultItem = (SearchResultItem)resultGridView.GetRow(resultGridView.GetSelectedRows()[0]);
			SelectedPageID = searchResultItem.PageID;
			SelectedArticleID = searchResultItem.ArticleID;
		}

		private void searchForComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Picking a history entry changes the text, which can enable or disable the search
			// button.
			PerformUpdateUI();
		}

		/// <summary>
		/// The order matters. The lists are filled before the saved selections are restored.
		/// Collapsing happens before the window's saved state is applied, and the UI state is
		/// updated last.
		/// </summary>
		private void searchForm_Load(object sender, EventArgs e)
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return;
			}
			// Called here, after InitializeWithPage or InitializeWithProjectFolder has set the
			// selection, so the scope list matches it.
			InitiallyFillLists();
			if (_initiallyCollapsed)
			{
				toggleExpand();
			}
			restoreHistory();
			WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);
			// Centering runs after the stored state is restored, so the dialog ends up centered
			// over its parent.
			CenterToParent();
			FillItemToControls();
			// The first update sets the controls for the Initial state and the restored search
			// text.
			PerformUpdateUI();
		}

		/// <summary>
		/// Closing is refused while the worker runs or is stopping. Settings and history are only
		/// saved on a close that goes through.
		/// </summary>
		private void searchForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Read once into a local and then compared with both busy states.
			StateMachineState state = _state;
			if (state == StateMachineState.Running || state == StateMachineState.Canceling)
			{
				// Setting Cancel keeps the window open, whatever started the close.
				e.Cancel = true;
				return;
			}
			WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
			saveHistory();
		}

		/// <summary>
		/// One button for two actions. When idle it starts a search. Otherwise it requests
		/// cancellation and waits for the worker to finish.
		/// </summary>
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			StateMachineState state = _state;
			if (state == StateMachineState.Initial || state == StateMachineState.Cancelled || state == StateMachineState.Finished)
			{
				// The state is set and the UI updated before the worker starts, so no second click
				// can start a search in parallel.
				_state = StateMachineState.Running;
				PerformUpdateUI();
				doSearch();
				return;
			}
			// Any state that is not idle lands here. In practice this is only Running, because
			// Canceling disables the button.
			_state = StateMachineState.Canceling;
			PerformUpdateUI();
			// CancelAsync only raises a request. The worker stops at its next cancellation check,
			// at the latest once the database call returns and the row loop begins.
			scanningBackgroundWorker.CancelAsync();
			// DoEvents keeps the message loop turning while waiting, so the worker's
			// ProgressChanged and RunWorkerCompleted events can still be delivered and IsBusy can
			// become false. The 100 ms sleep keeps the loop from spinning.
			while (scanningBackgroundWorker.IsBusy)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			// Set after the wait, so it replaces the Finished state that RunWorkerCompleted set in
			// the meantime.
			_state = StateMachineState.Cancelled;
			PerformUpdateUI();
		}

		/// <summary>
		/// Entry point on the worker thread. It reaches the options only through the SearchInfo
		/// argument, never through the controls.
		/// </summary>
		private void wordGenerationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread does not take on the UI culture by itself. Resource strings such
			// as the "no title" text are read on this thread.
			MainHost.Instance.ApplyCulture();
			BackgroundWorker bw = (BackgroundWorker)sender;
			// The snapshot that doSearch built on the UI thread.
			SearchInfo searchInfo = (SearchInfo)e.Argument;
			try
			{
				// Cancellation, as a plain OperationCanceledException or as one that CancelHelper
				// recognizes, ends the work as cancelled. Any other error is rethrown and arrives
				// in RunWorkerCompleted as e.Error.
				doSearch(bw, searchInfo);
			}
			catch (OperationCanceledException)
			{
				e.Cancel = true;
			}
			catch (Exception ex)
			{
				if (CancelHelper.IsOperationCanceledException(ex))
				{
					e.Cancel = true;
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread once for each hit the worker reports.
		/// </summary>
		private void wordGenerationBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			SearchResultItem item = (SearchResultItem)e.UserState;
			addResultListItem(item);
		}

		/// <summary>
		/// Errors other than cancellation are logged and rethrown with a user-facing message. The
		/// finally block still returns the dialog to an idle state even then.
		/// </summary>
		private void wordGenerationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error != null && !CancelHelper.IsOperationCanceledException(e.Error))
				{
					LogCentral.Current.Error(e.Error, "Error during background searching.");
					// Thrown from the completion handler, so it surfaces on the UI thread and not
					// on the worker.
					throw new ApplicationException(Properties.Resources.SR_SearchForm_ErrorDuringBackgroundSearching, e.Error);
				}
			}
			finally
			{
				_state = StateMachineState.Finished;
				PerformUpdateUI();
			}
		}

		private void searchForComboBox_EditValueChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Enter in the search box works like clicking the search button, including as a stop while
		/// a search runs.
		/// </summary>
		private void searchForComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				buttonSearch.PerformClick();
			}
		}

		private void buttonExpandCollapse_Click(object sender, EventArgs e)
		{
			toggleExpand();
		}

		/// <summary>
		/// Clicking the divider line toggles the options, just like the button.
		/// </summary>
		private void lineUserControl2_Click(object sender, EventArgs e)
		{
			toggleExpand();
		}

		/// <summary>
		/// The update runs first so that buttonGoto.Enabled reflects the selection the double click
		/// just made.
		/// </summary>
		private void resultGridView_DoubleClick(object sender, EventArgs e)
		{
			PerformUpdateUI();
			if (buttonGoto.Enabled)
			{
				buttonGoto.PerformClick();
			}
		}

		/// <summary>
		/// An inactive page or element is shown in red, which wins over the grey used for a page
		/// that is only hidden.
		/// </summary>
		private void resultGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// GetRow maps the grid's row handle to its bound SearchResultItem.
			SearchResultItem searchResultItem = (SearchResultItem)resultGridView.GetRow(e.RowHandle);
			if (!searchResultItem.PageIsActive || !searchResultItem.ArticleIsActive)
			{
				e.Appearance.ForeColor = Color.Red;
			}
			else if (!searchResultItem.PageIsVisible)
			{
				e.Appearance.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
			}
		}

		/// <summary>
		/// Focus and selection changes decide again whether Go to is allowed, which needs exactly
		/// one selected row.
		/// </summary>
		private void resultGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Multi-selection changes need the same check as focus changes.
		/// </summary>
		private void resultGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Disposes the designer container when disposing, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the layout the rest of the class depends on: the grid at top 213 below the
		/// option rows, searchInComboBox at top 88, the expand button Tag set to "expanded", the
		/// worker with progress and cancellation on, Go to returning OK, and Close returning Cancel
		/// and acting as the CancelButton. It also attaches every event handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
			scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			resultGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
			resultGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
			projectFolderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			elementGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			pathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			buttonExpandCollapse = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer.MyFormFooterDropDownButton();
			searchMoreFieldsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			lineUserControl2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			wholeWordsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			caseSensitiveCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			searchWithComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			searchWhatComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			searchInComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			searchForComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.HistoryComboBox();
			label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			buttonSearch = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			label3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			buttonGoto = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			myLoadingDarkSmallPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightSmallPictureBox();
			formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)resultGridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)resultGridView).BeginInit();
			((System.ComponentModel.ISupportInitialize)searchMoreFieldsCheckBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)wholeWordsCheckBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)caseSensitiveCheckBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)searchWithComboBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)searchWhatComboBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)searchInComboBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)searchForComboBox.Properties).BeginInit();
			formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)myLoadingDarkSmallPictureBox1).BeginInit();
			SuspendLayout();
			scanningBackgroundWorker.WorkerReportsProgress = true;
			scanningBackgroundWorker.WorkerSupportsCancellation = true;
			scanningBackgroundWorker.DoWork += wordGenerationBackgroundWorker_DoWork;
			scanningBackgroundWorker.ProgressChanged += wordGenerationBackgroundWorker_ProgressChanged;
			scanningBackgroundWorker.RunWorkerCompleted += wordGenerationBackgroundWorker_RunWorkerCompleted;
			panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(resultGridControl);
			panelControl1.Controls.Add(buttonExpandCollapse);
			panelControl1.Controls.Add(searchMoreFieldsCheckBox);
			panelControl1.Controls.Add(lineUserControl2);
			panelControl1.Controls.Add(wholeWordsCheckBox);
			panelControl1.Controls.Add(caseSensitiveCheckBox);
			panelControl1.Controls.Add(searchWithComboBox);
			panelControl1.Controls.Add(searchWhatComboBox);
			panelControl1.Controls.Add(label1);
			panelControl1.Controls.Add(searchInComboBox);
			panelControl1.Controls.Add(searchForComboBox);
			panelControl1.Controls.Add(label4);
			panelControl1.Controls.Add(buttonSearch);
			panelControl1.Controls.Add(label3);
			panelControl1.Controls.Add(label2);
			panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			panelControl1.Location = new System.Drawing.Point(0, 1);
			panelControl1.Name = "panelControl1";
			panelControl1.Padding = new System.Windows.Forms.Padding(16);
			panelControl1.Size = new System.Drawing.Size(489, 375);
			panelControl1.TabIndex = 0;
			resultGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			resultGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridControl.Location = new System.Drawing.Point(16, 213);
			resultGridControl.MainView = resultGridView;
			resultGridControl.Name = "resultGridControl";
			resultGridControl.Size = new System.Drawing.Size(456, 139);
			resultGridControl.TabIndex = 14;
			resultGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { resultGridView });
			resultGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			resultGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { projectFolderGridColumn, pageGridColumn, elementGridColumn, pathGridColumn });
			resultGridView.EmptyText = "Keine Elemente";
			resultGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			resultGridView.GridControl = resultGridControl;
			resultGridView.Name = "resultGridView";
			resultGridView.OptionsBehavior.Editable = false;
			resultGridView.OptionsCustomization.AllowColumnMoving = false;
			resultGridView.OptionsCustomization.AllowFilter = false;
			resultGridView.OptionsCustomization.AllowGroup = false;
			resultGridView.OptionsCustomization.AllowQuickHideColumns = false;
			resultGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			resultGridView.OptionsSelection.UseIndicatorForSelection = false;
			resultGridView.OptionsView.EnableAppearanceEvenRow = true;
			resultGridView.OptionsView.EnableAppearanceOddRow = true;
			resultGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			resultGridView.OptionsView.ShowGroupPanel = false;
			resultGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			resultGridView.OptionsView.ShowIndicator = false;
			resultGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			resultGridView.RowCellStyle += resultGridView_RowCellStyle;
			resultGridView.SelectionChanged += resultGridView_SelectionChanged;
			resultGridView.FocusedRowChanged += resultGridView_FocusedRowChanged;
			resultGridView.DoubleClick += resultGridView_DoubleClick;
			projectFolderGridColumn.Caption = "Projektordner";
			projectFolderGridColumn.FieldName = "DisplayTextProjectFolder";
			projectFolderGridColumn.MinWidth = 33;
			projectFolderGridColumn.Name = "projectFolderGridColumn";
			projectFolderGridColumn.Visible = true;
			projectFolderGridColumn.VisibleIndex = 0;
			projectFolderGridColumn.Width = 95;
			pageGridColumn.Caption = "Seite";
			pageGridColumn.FieldName = "DisplayTextPage";
			pageGridColumn.Name = "pageGridColumn";
			pageGridColumn.Visible = true;
			pageGridColumn.VisibleIndex = 1;
			pageGridColumn.Width = 95;
			elementGridColumn.Caption = "Element";
			elementGridColumn.FieldName = "DisplayTextArticle";
			elementGridColumn.Name = "elementGridColumn";
			elementGridColumn.Visible = true;
			elementGridColumn.VisibleIndex = 2;
			elementGridColumn.Width = 95;
			pathGridColumn.Caption = "Pfad";
			pathGridColumn.FieldName = "DisplayTextPath";
			pathGridColumn.Name = "pathGridColumn";
			pathGridColumn.Visible = true;
			pathGridColumn.VisibleIndex = 3;
			pathGridColumn.Width = 95;
			buttonExpandCollapse.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonExpandCollapse.Appearance.Options.UseFont = true;
			buttonExpandCollapse.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			buttonExpandCollapse.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonExpandCollapse.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			buttonExpandCollapse.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("buttonExpandCollapse.ImageOptions.SvgImage");
			buttonExpandCollapse.Location = new System.Drawing.Point(16, 58);
			buttonExpandCollapse.Name = "buttonExpandCollapse";
			buttonExpandCollapse.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			buttonExpandCollapse.Size = new System.Drawing.Size(18, 18);
			buttonExpandCollapse.TabIndex = 15;
			buttonExpandCollapse.TabStop = false;
			buttonExpandCollapse.Tag = "expanded";
			buttonExpandCollapse.WantCenterDropDownArrow = true;
			buttonExpandCollapse.Click += buttonExpandCollapse_Click;
			searchMoreFieldsCheckBox.Location = new System.Drawing.Point(310, 167);
			searchMoreFieldsCheckBox.Name = "searchMoreFieldsCheckBox";
			searchMoreFieldsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			searchMoreFieldsCheckBox.Properties.Appearance.Options.UseFont = true;
			searchMoreFieldsCheckBox.Properties.AutoWidth = true;
			searchMoreFieldsCheckBox.Properties.Caption = "&Weitere Felder";
			searchMoreFieldsCheckBox.Size = new System.Drawing.Size(111, 19);
			searchMoreFieldsCheckBox.TabIndex = 12;
			lineUserControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lineUserControl2.Location = new System.Drawing.Point(40, 67);
			lineUserControl2.Name = "lineUserControl2";
			lineUserControl2.Size = new System.Drawing.Size(431, 1);
			lineUserControl2.TabIndex = 3;
			lineUserControl2.Text = "lineUserControl2";
			lineUserControl2.Click += lineUserControl2_Click;
			wholeWordsCheckBox.Location = new System.Drawing.Point(310, 130);
			wholeWordsCheckBox.Name = "wholeWordsCheckBox";
			wholeWordsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			wholeWordsCheckBox.Properties.Appearance.Options.UseFont = true;
			wholeWordsCheckBox.Properties.AutoWidth = true;
			wholeWordsCheckBox.Properties.Caption = "G&anze Wörter";
			wholeWordsCheckBox.Size = new System.Drawing.Size(108, 19);
			wholeWordsCheckBox.TabIndex = 9;
			caseSensitiveCheckBox.Location = new System.Drawing.Point(310, 93);
			caseSensitiveCheckBox.Name = "caseSensitiveCheckBox";
			caseSensitiveCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			caseSensitiveCheckBox.Properties.Appearance.Options.UseFont = true;
			caseSensitiveCheckBox.Properties.AutoWidth = true;
			caseSensitiveCheckBox.Properties.Caption = "&Groß-/Kleinschreibung";
			caseSensitiveCheckBox.Size = new System.Drawing.Size(161, 19);
			caseSensitiveCheckBox.TabIndex = 6;
			searchWithComboBox.CueText = null;
			searchWithComboBox.DisplayMember = null;
			searchWithComboBox.Location = new System.Drawing.Point(104, 162);
			searchWithComboBox.Name = "searchWithComboBox";
			searchWithComboBox.Properties.AllowFocused = false;
			searchWithComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			searchWithComboBox.Properties.Appearance.Options.UseFont = true;
			searchWithComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			searchWithComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			searchWithComboBox.Properties.AutoHeight = false;
			searchWithComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			searchWithComboBox.Properties.DropDownRows = 20;
			searchWithComboBox.Properties.NullValuePrompt = null;
			searchWithComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			searchWithComboBox.Size = new System.Drawing.Size(192, 30);
			searchWithComboBox.TabIndex = 11;
			searchWhatComboBox.CueText = null;
			searchWhatComboBox.DisplayMember = null;
			searchWhatComboBox.Location = new System.Drawing.Point(104, 125);
			searchWhatComboBox.Name = "searchWhatComboBox";
			searchWhatComboBox.Properties.AllowFocused = false;
			searchWhatComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			searchWhatComboBox.Properties.Appearance.Options.UseFont = true;
			searchWhatComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			searchWhatComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			searchWhatComboBox.Properties.AutoHeight = false;
			searchWhatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			searchWhatComboBox.Properties.DropDownRows = 20;
			searchWhatComboBox.Properties.NullValuePrompt = null;
			searchWhatComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			searchWhatComboBox.Size = new System.Drawing.Size(192, 30);
			searchWhatComboBox.TabIndex = 8;
			label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			label1.Appearance.Options.UseFont = true;
			label1.Appearance.Options.UseForeColor = true;
			label1.IsGrayed = false;
			label1.Location = new System.Drawing.Point(16, 21);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(80, 19);
			label1.TabIndex = 0;
			label1.Text = "Suchen &nach:";
			searchInComboBox.CueText = null;
			searchInComboBox.DisplayMember = null;
			searchInComboBox.Location = new System.Drawing.Point(104, 88);
			searchInComboBox.Name = "searchInComboBox";
			searchInComboBox.Properties.AllowFocused = false;
			searchInComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			searchInComboBox.Properties.Appearance.Options.UseFont = true;
			searchInComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			searchInComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			searchInComboBox.Properties.AutoHeight = false;
			searchInComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			searchInComboBox.Properties.DropDownRows = 20;
			searchInComboBox.Properties.NullValuePrompt = null;
			searchInComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			searchInComboBox.Size = new System.Drawing.Size(192, 30);
			searchInComboBox.TabIndex = 5;
			searchForComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			searchForComboBox.CueText = null;
			searchForComboBox.DisplayMember = null;
			searchForComboBox.Location = new System.Drawing.Point(104, 16);
			searchForComboBox.Name = "searchForComboBox";
			searchForComboBox.Properties.AllowFocused = false;
			searchForComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			searchForComboBox.Properties.Appearance.Options.UseFont = true;
			searchForComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			searchForComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			searchForComboBox.Properties.AutoHeight = false;
			searchForComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			searchForComboBox.Properties.DropDownRows = 20;
			searchForComboBox.Properties.NullValuePrompt = null;
			searchForComboBox.Size = new System.Drawing.Size(273, 30);
			searchForComboBox.TabIndex = 1;
			searchForComboBox.SelectedIndexChanged += searchForComboBox_SelectedIndexChanged;
			searchForComboBox.EditValueChanged += searchForComboBox_EditValueChanged;
			searchForComboBox.KeyDown += searchForComboBox_KeyDown;
			label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			label4.Appearance.Options.UseFont = true;
			label4.Appearance.Options.UseForeColor = true;
			label4.IsGrayed = false;
			label4.Location = new System.Drawing.Point(16, 167);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(71, 19);
			label4.TabIndex = 10;
			label4.Text = "Suchen &mit:";
			buttonSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonSearch.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonSearch.Appearance.Options.UseFont = true;
			buttonSearch.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonSearch.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonSearch.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonSearch.Location = new System.Drawing.Point(380, 16);
			buttonSearch.Name = "buttonSearch";
			buttonSearch.Size = new System.Drawing.Size(93, 26);
			buttonSearch.TabIndex = 2;
			buttonSearch.Text = "&SUCHEN";
			buttonSearch.WantDrawFocusRectangle = true;
			buttonSearch.Click += buttonSearch_Click;
			label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			label3.Appearance.Options.UseFont = true;
			label3.Appearance.Options.UseForeColor = true;
			label3.IsGrayed = false;
			label3.Location = new System.Drawing.Point(16, 130);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(59, 19);
			label3.TabIndex = 7;
			label3.Text = "&Elemente:";
			label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			label2.Appearance.Options.UseFont = true;
			label2.Appearance.Options.UseForeColor = true;
			label2.IsGrayed = false;
			label2.Location = new System.Drawing.Point(15, 93);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(62, 19);
			label2.TabIndex = 4;
			label2.Text = "Suchen &in:";
			buttonGoto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonGoto.Appearance.Options.UseFont = true;
			buttonGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonGoto.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonGoto.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonGoto.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonGoto.Location = new System.Drawing.Point(292, 9);
			buttonGoto.Name = "buttonGoto";
			buttonGoto.Size = new System.Drawing.Size(85, 26);
			buttonGoto.TabIndex = 0;
			buttonGoto.Text = "GEHE &ZU";
			buttonGoto.WantDrawFocusRectangle = true;
			buttonGoto.Click += buttonGoto_Click;
			buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonClose.Appearance.Options.UseFont = true;
			buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonClose.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonClose.Location = new System.Drawing.Point(383, 9);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new System.Drawing.Size(85, 26);
			buttonClose.TabIndex = 1;
			buttonClose.Text = "SCHLIESSEN";
			buttonClose.WantDrawFocusRectangle = true;
			formBottomPanel1.Controls.Add(myLoadingDarkSmallPictureBox1);
			formBottomPanel1.Controls.Add(buttonClose);
			formBottomPanel1.Controls.Add(buttonGoto);
			formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formBottomPanel1.Location = new System.Drawing.Point(0, 376);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new System.Drawing.Size(489, 44);
			formBottomPanel1.TabIndex = 1;
			myLoadingDarkSmallPictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			myLoadingDarkSmallPictureBox1.Location = new System.Drawing.Point(15, 10);
			myLoadingDarkSmallPictureBox1.Name = "myLoadingDarkSmallPictureBox1";
			myLoadingDarkSmallPictureBox1.Size = new System.Drawing.Size(24, 24);
			myLoadingDarkSmallPictureBox1.TabIndex = 54;
			myLoadingDarkSmallPictureBox1.TabStop = false;
			formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			formTopHorizontalLine.Name = "formTopHorizontalLine";
			formTopHorizontalLine.Size = new System.Drawing.Size(489, 1);
			formTopHorizontalLine.TabIndex = 3;
			base.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			base.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.CancelButton = buttonClose;
			base.ClientSize = new System.Drawing.Size(489, 420);
			base.Controls.Add(panelControl1);
			base.Controls.Add(formBottomPanel1);
			base.Controls.Add(formTopHorizontalLine);
			base.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.MinimumSize = new System.Drawing.Size(505, 459);
			base.Name = "SearchForm";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			base.Text = "Suchen";
			base.FormClosing += searchForm_FormClosing;
			base.Load += searchForm_Load;
			((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)resultGridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)resultGridView).EndInit();
			((System.ComponentModel.ISupportInitialize)searchMoreFieldsCheckBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)wholeWordsCheckBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)caseSensitiveCheckBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)searchWithComboBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)searchWhatComboBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)searchInComboBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)searchForComboBox.Properties).EndInit();
			formBottomPanel1.ResumeLayout(false);
			formBottomPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)myLoadingDarkSmallPictureBox1).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// A snapshot of the dialog options, taken on the UI thread and handed to the worker as its
		/// argument. doSearchSubstring overwrites SearchFor with the SQL-quoted text.
		/// </summary>
		private sealed class SearchInfo
		{
			/// <summary>
			/// Holds the raw text when created. doSearchSubstring copies it, then replaces it in
			/// place with the SQL-quoted form.
			/// </summary>
			public string SearchFor { get; set; }

			public SearchInType SearchIn { get; set; }

			public SearchWhatType SearchWhat { get; set; }

			public SearchWithType SearchWith { get; set; }

			public bool SearchCaseSensitive { get; set; }

			public bool SearchWholeWords { get; set; }

			/// <summary>
			/// Adds the page file and link columns to the SQL conditions in substring mode. In
			/// regex mode it has no effect, because those columns are always part of the matched
			/// text.
			/// </summary>
			public bool SearchMoreFields { get; set; }
		}

		/// <summary>
		/// One grid row. The folder and path texts are computed on first read and kept in the
		/// static maps, so rows that share a page or folder look them up only once per session.
		/// </summary>
		private sealed class SearchResultItem
		{
			/// <summary>
			/// Cached path, refreshed from the shared map on each read of DisplayTextPath.
			/// </summary>
			private string _precalculatedDisplayTextPath;

			/// <summary>
			/// Cached folder name. Once it is non-empty it is returned without taking the lock.
			/// </summary>
			private string _precalculatedDisplayTextProjectFolder;

			/// <summary>
			/// When false, RowCellStyle shows the row in red.
			/// </summary>
			public bool PageIsActive { get; set; }

			/// <summary>
			/// For page-only rows this comes from Page.Active, because those queries alias it as
			/// PageItemIsActive_.
			/// </summary>
			public bool ArticleIsActive { get; set; }

			/// <summary>
			/// When false, the row is greyed out unless it is already red.
			/// </summary>
			public bool PageIsVisible { get; set; }

			/// <summary>
			/// The key for both the path lookup and the folder lookup.
			/// </summary>
			public int PageID { get; set; }

			public int ArticleID { get; set; }

			public string DisplayTextPage { get; set; }

			public string DisplayTextArticle { get; set; }

			/// <summary>
			/// Returns the folder name an earlier read stored (Calculate, on the worker thread).
			/// Otherwise it looks up the page's folder and tries the name map by folder ID. If nothing
			/// is found there, it stores the folder name, using an empty string when the name is null.
			/// It returns null when the page or its folder cannot be found.
			/// </summary>
			public string DisplayTextProjectFolder
			{
				get
				{
					if (!string.IsNullOrEmpty(_precalculatedDisplayTextProjectFolder))
					{
						return _precalculatedDisplayTextProjectFolder;
					}
					lock (_pathMapLock)
					{
						WebProjectFolder projectFolder = null;
						if (_projectFolderIDToNameMap == null)
						{
							_projectFolderIDToNameMap = new Dictionary<int, string>();
						}
						else
						{
							// The page is looked up on every cache miss, even when the name is
							// already in the map, because the map is keyed by folder ID and not by
							// page ID.
							projectFolder = MainHost.Instance.Project.PageManager.GetPageByID(PageID)?.ProjectFolder;
							if (projectFolder != null)
							{
								// The map is read by folder ID. If it yields nothing, the block
								// below computes and stores the name.
								_precalculatedDisplayTextProjectFolder = NorvoFen.RuntimeBase.Sys.CollectionHelper.GetDictionaryString(_projectFolderIDToNameMap, projectFolder.ID);
							}
						}
						// Also reached when the map held an empty name, so a folder with an empty
						// name is looked up again on every read.
						if (string.IsNullOrEmpty(_precalculatedDisplayTextProjectFolder))
						{
							if (projectFolder == null)
							{
								projectFolder = MainHost.Instance.Project.PageManager.GetPageByID(PageID)?.ProjectFolder;
							}
							if (projectFolder != null)
							{
								_precalculatedDisplayTextProjectFolder = projectFolder.Name ?? string.Empty;
								// Stored under the folder ID, so other hits in the same folder can
								// reuse it.
								_projectFolderIDToNameMap[projectFolder.ID] = projectFolder.Name ?? string.Empty;
							}
						}
						// Null when the page or its folder was not found.
						return _precalculatedDisplayTextProjectFolder;
					}
				}
			}

			/// <summary>
			/// Tries the path map by page ID first. If nothing is found, it joins the names from
			/// GetPathToRootPagesIgnoreProjectFolders with "/", for example "Home" and "Products"
			/// giving "Home/Products". A null list gives an empty path, which is stored as well.
			/// </summary>
			public string DisplayTextPath
			{
				get
				{
					lock (_pathMapLock)
					{
						if (_pageIDToPathMap == null)
						{
							_pageIDToPathMap = new Dictionary<int, string>();
						}
						else
						{
							// Copies whatever the map holds for this page into the field,
							// overwriting it on every read. A page not in the map leads to the
							// walk below.
							_precalculatedDisplayTextPath = NorvoFen.RuntimeBase.Sys.CollectionHelper.GetDictionaryString(_pageIDToPathMap, PageID);
						}
					}
					if (string.IsNullOrEmpty(_precalculatedDisplayTextPath))
					{
						// Computed outside the lock, so two threads that miss the same page both
						// build the path and both store it.
						IList<WebPage> pathToRoot = MainHost.Instance.Project.PageManager.GetPathToRootPagesIgnoreProjectFolders(PageID);
						string path = string.Empty;
						if (pathToRoot != null)
						{
							foreach (WebPage page in pathToRoot)
							{
								if (!string.IsNullOrEmpty(path))
								{
									path += "/";
								}
								// Page names are joined as they are, without trimming.
								path += page.Name;
							}
						}
						// An empty path is cached too, but IsNullOrEmpty treats it as missing, so
						// such pages are walked again on the next read.
						_precalculatedDisplayTextPath = path;
						lock (_pathMapLock)
						{
							_pageIDToPathMap[PageID] = path;
						}
					}
					return _precalculatedDisplayTextPath;
				}
			}

			/// <summary>
			/// Reads the path and project folder properties only to fill their caches ahead of the
			/// grid.
			/// </summary>
			public void Calculate()
			{
				string text = DisplayTextPath;
				text = DisplayTextProjectFolder;
			}
		}

		/// <summary>
		/// The numbering is only used through the combo items. Restored selections are indices into
		/// those items, not these values.
		/// </summary>
		private enum SearchInType
		{
			Globally = 0,
			CurrentProjectFolder = 1,
			/// <summary>
			/// Uses currentPageAndChildIDs, which takes the folder's pages instead when a folder
			/// was also given.
			/// </summary>
			CurrentPageAndChilds = 2,
			/// <summary>
			/// Limited to currentPageID. The single-page queries add no ID or extra-field terms.
			/// </summary>
			CurrentPage = 3
		}

		private enum SearchWhatType
		{
			ArticlesAndPages = 0,
			/// <summary>
			/// The combo order differs from this numbering: Articles is the second item and Pages
			/// the third.
			/// </summary>
			Pages = 1,
			Articles = 2
		}

		private enum SearchWithType
		{
			Substring = 0,
			/// <summary>
			/// Loads the whole scope without text conditions and matches on the client.
			/// </summary>
			RegEx = 1
		}

		/// <summary>
		/// Initial, Cancelled and Finished all count as idle. Running and Canceling block closing
		/// and a new search.
		/// </summary>
		private enum StateMachineState
		{
			Initial = 0,
			Running = 1,
			/// <summary>
			/// Lasts only while buttonSearch_Click waits for the worker to end.
			/// </summary>
			Canceling = 2,
			/// <summary>
			/// Set by the stop path after the wait. For the UI it is the same as Finished.
			/// </summary>
			Cancelled = 3,
			/// <summary>
			/// RunWorkerCompleted sets this after every run, whether it was stopped or not.
			/// </summary>
			Finished = 4
		}
	}
}
