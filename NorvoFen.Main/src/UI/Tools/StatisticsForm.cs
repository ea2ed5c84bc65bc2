/*
 * Shows a dialog with three tabs that list a web project's pages, articles and databases. Each tab
 * has summary counts, a filter combo, a reload button and a go-to button; the go-to button closes
 * the dialog with the chosen item. Lists come from the project's page and page-item managers and
 * are kept in static dictionaries keyed by filter mode, so every instance of the form shares them,
 * along with a static page-ID-to-tree-path map. These caches are emptied when the project raises
 * Loaded, when the application cache manager asks for a clear, or on a throttled scavenge
 * notification. After the dialog closes, the caller reads GotoObject and GotoID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeGui.BaseControls;
using Zeta.EnterpriseLibrary.Data.Caching;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.UI.Tools
{
    /// <summary>
    /// Displays overall Statistics Dialog
    /// </summary>
    public class StatisticsForm
        : DevExpressXtraFormBase, IActivatableCache, IDataCacheManagerNotification
    {
        /// <summary>
        /// Kind of item picked by a go-to command. GotoObject only exposes it when the dialog ended
        /// with OK.
        /// </summary>
        private GotoKind _gotoObject;
        /// <summary>
        /// ID of the picked page, article or database. It is only meaningful together with
        /// _gotoObject.
        /// </summary>
        private int _gotoID;
        /// <summary>
        /// Shared map from page ID to the page's TreePath string, filled lazily by GetPageTreePath.
        /// A null value means it has not been created yet or was cleared by a forced reload;
        /// ClearCache replaces it with an empty map instead.
        /// </summary>
        private static Dictionary<int, string> _cacheFor_PageIDTreePath;
        /// <summary>
        /// Set while Load fills the three filter combos, so that each SelectedIndexChanged raised
        /// during setup does not trigger its own reload.
        /// </summary>
        private bool _ignoreDisplayKindFilterChange;
        /// <summary>
        /// Counts how many scavenge notifications actually cleared the caches, not how many
        /// arrived.
        /// </summary>
        private int _scavengeCount;

        /// <summary>
        /// Records, for this form instance only, which page filters have been loaded at least once.
        /// ReloadPagesTab uses it to choose the flag it passes to the progress helper. Because the
        /// list cache is static and this map is not, a new form reports "not loaded" even when the
        /// shared cache already holds the pages.
        /// </summary>
        private readonly Dictionary<PageRetrieveFilterMode, bool> _pagesTabInitialized = new Dictionary<PageRetrieveFilterMode, bool>();
        private readonly Dictionary<PageItemRetrieveActiveMode, bool> _articlesTabInitialized = new Dictionary<PageItemRetrieveActiveMode, bool>();
        private readonly Dictionary<PageItemRetrieveActiveMode, bool> _databasesTabInitialized = new Dictionary<PageItemRetrieveActiveMode, bool>();
        /// <summary>
        /// Starts at MinValue so the first scavenge notification always passes the five-minute
        /// check in OnScavenged.
        /// </summary>
        private DateTime _lastScavengeTime = DateTime.MinValue;

        /// <summary>
        /// Static page lists keyed by filter mode, shared by all instances and written under
        /// _cacheLock. A missing key means the next reload fetches from the page manager.
        /// </summary>
        private static Dictionary<PageRetrieveFilterMode, WebPageCollection> _cacheFor_Pages = new Dictionary<PageRetrieveFilterMode, WebPageCollection>();
        private static Dictionary<PageItemRetrieveActiveMode, WebArticleCollection> _cacheFor_Articles = new Dictionary<PageItemRetrieveActiveMode, WebArticleCollection>();
        private static Dictionary<PageItemRetrieveActiveMode, WebDatabaseCollection> _cacheFor_Databases = new Dictionary<PageItemRetrieveActiveMode, WebDatabaseCollection>();
        /// <summary>
        /// Guards the replacement and writes of the static caches. Reads through GetDictionaryValue
        /// and the ContainsKey check in GetPageTreePath happen outside it.
        /// </summary>
        private static readonly object _cacheLock = new object();
        /// <summary>
        /// Minimum gap of five minutes between two cache clears triggered by scavenging.
        /// </summary>
        private static readonly TimeSpan _scavengeDelta = new TimeSpan(0, 5, 0);

        /// <summary>
        /// Subscribes to the project's Loaded event, so that loading another project drops lists
        /// that belong to the old one. It then registers with the application cache manager, which
        /// can call back ClearCache and the notification methods. The Loaded subscription is
        /// removed again in Dispose.
        /// </summary>
        public StatisticsForm()
        {
            if (MainHost.Current != null && MainHost.Current.WebProject != null)
            {
                MainHost.Current.WebProject.Loaded += WebProject_Loaded;
            }

            InitializeComponent();

            MainHost.Current.ApplicationCacheManager.RegisterCache(this);
        }

        /// <summary>
        /// The finalizer unregisters from the cache manager in case the form was never closed
        /// normally; FormClosing performs the same unregistration.
        /// </summary>
        ~StatisticsForm()
        {
            RuntimeBaseHost.SafeUnregisterCache(MainHost.Current, this);
        }

        /// <summary>
        /// Only the go-to button of the visible tab is updated, and it is enabled exactly when its
        /// list has a selection. The go-to click handlers rely on this, because they read
        /// SelectedItems[0] without checking. The method returns without changes while the
        /// application is exiting or when UuiController declines this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (MainHost.Current.IsExiting || !UuiController.ShouldProcess(information))
            {
                return;
            }

            if (statisticsTabControl.SelectedTabPage == PagesTabPage)
            {
                CmdGotoPage.Enabled = PagesListView.SelectedItems.Count > 0;
            }
            else if (statisticsTabControl.SelectedTabPage == ArticlesTabPage)
            {
                CmdGotoArticle.Enabled = ArticlesListView.SelectedItems.Count > 0;
            }
            else if (statisticsTabControl.SelectedTabPage == DatabasesTabPage)
            {
                CmdGotoDatabase.Enabled = DatabasesListView.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Returns Unknown unless the dialog closed with OK, so a caller that checks only this
        /// value can tell whether something was picked.
        /// </summary>
        public GotoKind GotoObject
        {
            get { return DialogResult == DialogResult.OK ? _gotoObject : GotoKind.Unknown; }
        }

        /// <summary>
        /// Returns 0 unless the dialog closed with OK, matching GotoObject's Unknown in that case.
        /// </summary>
        public int GotoID
        {
            get { return DialogResult == DialogResult.OK ? _gotoID : 0; }
        }

        /// <summary>
        /// Returns null both for a null dictionary and for a key that was never stored. The reload
        /// methods treat either as "fetch from the manager".
        /// </summary>
        private static WebPageCollection GetDictionaryValue(
            IDictionary<PageRetrieveFilterMode, WebPageCollection> dic,
            PageRetrieveFilterMode key)
        {
            if (dic == null || !dic.ContainsKey(key))
            {
                return null;
            }
            return dic[key];
        }

        private static WebArticleCollection GetDictionaryValue(
            IDictionary<PageItemRetrieveActiveMode, WebArticleCollection> dic,
            PageItemRetrieveActiveMode key)
        {
            if (dic == null || !dic.ContainsKey(key))
            {
                return null;
            }
            return dic[key];
        }

        private static WebDatabaseCollection GetDictionaryValue(
            IDictionary<PageItemRetrieveActiveMode, WebDatabaseCollection> dic,
            PageItemRetrieveActiveMode key)
        {
            if (dic == null || !dic.ContainsKey(key))
            {
                return null;
            }
            return dic[key];
        }

        /// <summary>
        /// Dropping the whole map, rather than emptying it, makes the next GetPageTreePath call
        /// build a fresh dictionary.
        /// </summary>
        private static void ClearPageIDTreePathCacheMap()
        {
            lock (_cacheLock)
            {
                _cacheFor_PageIDTreePath = null;
            }
        }

        /// <summary>
        /// Memoises page.TreePath per page ID in the shared map. On the first call after a clear,
        /// the map is created, the path is read from the page and stored under
        /// _cacheFor_PageIDTreePath[page.ID]. A later lookup for the same ID returns the stored
        /// string without touching the page. Pages, articles and databases all share this map, so
        /// one path computed for a page is reused by every row that refers to it.
        /// </summary>
        private static string GetPageTreePath(WebPage page)
        {
            #region cache lookup
            if (_cacheFor_PageIDTreePath == null)
            {
                lock (_cacheLock)
                {
                    _cacheFor_PageIDTreePath = new Dictionary<int, string>();
                }
            }

            if (_cacheFor_PageIDTreePath.ContainsKey(page.ID))
            {
                return _cacheFor_PageIDTreePath[page.ID];
            }
            #endregion
            var result = page.TreePath;
            #region cache call
            lock (_cacheLock)
            {
                _cacheFor_PageIDTreePath[page.ID] = result;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Builds the eight cell texts of a page row, in the same order as GetPageColumnTypes.
        /// Active dates on or before 1 January 1980 are shown as empty cells; for example, an
        /// ActiveBegin of DateTime.MinValue gives "". The last cell shows the localized Yes or No
        /// text for IsReferenced.
        /// </summary>
        private static string[] GetPageColumnValues(WebPage page)
        {
            string activeBegin = page.ActiveBegin > new DateTime(1980, 1, 1) ?
                ProducerStringHelper.FormatDateOnly(page.ActiveBegin) : string.Empty;
            string activeEnd = page.ActiveEnd > new DateTime(1980, 1, 1) ?
                ProducerStringHelper.FormatDateOnly(page.ActiveEnd) : string.Empty;

            return new[]
                {
                   page.ProjectFolderName,
                   page.Name,
                   GetPageTreePath(page),
                   ProducerStringHelper.FormatDateAndTime(page.CreateDate),
                   ProducerStringHelper.FormatDateAndTime(page.ModifyDate),
                   activeBegin,
                   activeEnd,
                   page.IsReferenced ? Resources.Str_Yes : Resources.Str_No
                };
        }

        /// <summary>
        /// Builds an article row. The folder, page name and tree path come from the article's
        /// owning page, with the article name placed between page name and path, giving eight cells
        /// that match GetArticleColumnTypes.
        /// </summary>
        private static string[] GetArticleColumnValues(WebArticle article)
        {
            string activeBegin = article.ActiveBegin > new DateTime(1980, 1, 1) ?
                ProducerStringHelper.FormatDateOnly(article.ActiveBegin) : string.Empty;
            string activeEnd = article.ActiveEnd > new DateTime(1980, 1, 1) ?
                ProducerStringHelper.FormatDateOnly(article.ActiveEnd) : string.Empty;

            var page = article.Page;
            return new[]
                {
                   page.ProjectFolderName,
                   page.Name,
                   article.Name,
                   GetPageTreePath(page),
                   ProducerStringHelper.FormatDateAndTime(article.CreateDate),
                   ProducerStringHelper.FormatDateAndTime(article.ModifyDate),
                   activeBegin,
                   activeEnd
                };
        }

        /// <summary>
        /// Builds a database row exactly like an article row: owning page's folder and name,
        /// database name, page tree path, creation and modification times, and the active date
        /// range, where dates up to 1980 become empty.
        /// </summary>
        private static string[] GetDatabaseColumnValues(WebDatabase database)
        {
            string activeBegin = database.ActiveBegin > new DateTime(1980, 1, 1) ?
                ProducerStringHelper.FormatDateOnly(database.ActiveBegin) : string.Empty;
            string activeEnd = database.ActiveEnd > new DateTime(1980, 1, 1) ?
                ProducerStringHelper.FormatDateOnly(database.ActiveEnd) : string.Empty;

            var page = database.Page;
            return new[]
                {
                   page.ProjectFolderName,
                   page.Name,
                   database.Name,
                   GetPageTreePath(page),
                   ProducerStringHelper.FormatDateAndTime(database.CreateDate),
                   ProducerStringHelper.FormatDateAndTime(database.ModifyDate),
                   activeBegin,
                   activeEnd
                };
        }

        /// <summary>
        /// Declares the type of each page column for the sorting list view, index by index against
        /// GetPageColumnValues: three strings, four DateTime columns, then the referenced flag as a
        /// string.
        /// </summary>
        private static Type[] GetPageColumnTypes()
        {
            return new[]
                {
                    typeof (string), 
                    typeof (string), 
                    typeof (string), 
                    typeof(DateTime), 
                    typeof(DateTime),
                    typeof(DateTime),
                    typeof(DateTime),
                    typeof(string), 
                };
        }

        /// <summary>
        /// Column types for the article list: four text columns, then four date columns, matching
        /// GetArticleColumnValues.
        /// </summary>
        private static Type[] GetArticleColumnTypes()
        {
            return new[]
                {
                    typeof (string), 
                    typeof (string), 
                    typeof (string), 
                    typeof (string),
                    typeof (DateTime), 
                    typeof (DateTime),
                    typeof (DateTime),
                    typeof (DateTime)
                };
        }

        /// <summary>
        /// Column types for the database list, with the same layout as the article list.
        /// </summary>
        private static Type[] GetDatabaseColumnTypes()
        {
            return new[]
                {
                    typeof (string), 
                    typeof (string), 
                    typeof (string), 
                    typeof (string),
                    typeof (DateTime), 
                    typeof (DateTime),
                    typeof (DateTime),
                    typeof (DateTime)
                };
        }

        /// <summary>
        /// Chooses the row icon by priority: inactive first, then invisible, then having a target
        /// URL, otherwise active. For example, an inactive page with a TargetUrl still gets
        /// "page-inactive". The returned keys must match the names given to listViewImageList in
        /// InitializeComponent.
        /// </summary>
        private static string GetPageImageKey(WebPage page)
        {
            if (!page.IsActive)
            {
                return "page-inactive";
            }
            if (!page.IsVisible)
            {
                return "page-invisible";
            }
            if (!string.IsNullOrEmpty(page.TargetUrl))
            {
                return "page-url";
            }
            return "page-active";
        }

        /// <summary>
        /// Keys "article-active" and "article-inactive" refer to images named in listViewImageList.
        /// </summary>
        private static string GetArticleImageKey(WebArticle article)
        {
            if (article.IsActive)
            {
                return "article-active";
            }
            return "article-inactive";
        }

        /// <summary>
        /// Keys "database-active" and "database-inactive" refer to images named in
        /// listViewImageList.
        /// </summary>
        private static string GetDatabaseImageKey(WebDatabase database)
        {
            if (database.IsActive)
            {
                return "database-active";
            }
            return "database-inactive";
        }

        /// <summary>
        /// A non-forced reload reuses the static cached list for the current filter if one exists,
        /// but the list view itself is always rebuilt.
        /// </summary>
        private void ReloadPagesTab()
        {
            ReloadPagesTab(false);
        }

        private void ReloadArticlesTab()
        {
            ReloadArticlesTab(false);
        }

        private void ReloadDatabasesTab()
        {
            ReloadDatabasesTab(false);
        }

        /// <summary>
        /// Rebuilds the pages list for the filter chosen in the combo. A forced reload, or a
        /// missing cache entry, fetches from the page manager and stores the result under the
        /// filter. A forced reload also drops the tree-path map so paths are read again. A cancel
        /// from the progress helper is swallowed, leaving whatever rows were added so far, and the
        /// filter is still marked as loaded afterwards.
        /// </summary>
        private void ReloadPagesTab(bool force)
        {
            #region Read current settings
            var filter = PageRetrieveFilterMode.All;
            // ReferenceEquals works here because DisplayKind values are the three static instances
            // with a private constructor. Any other selection, including All or no selection,
            // keeps the All filter.
            if (ReferenceEquals(PagesDisplayKindControl.SelectedItem, DisplayKind.MenuInvisible))
            {
                filter = PageRetrieveFilterMode.InvisibleOnly;
            }
            else if (ReferenceEquals(PagesDisplayKindControl.SelectedItem, DisplayKind.Inactive))
            {
                filter = PageRetrieveFilterMode.InactiveOnly;
            }

            bool isCached;
            // A filter that this instance has never loaded counts as not cached, so the progress
            // helper gets true on first load as well as on forced reload.
            if (!_pagesTabInitialized.TryGetValue(filter, out isCached))
            {
                isCached = false;
            }
            #endregion
            #region Do actual data loading
            using (var waitCursor = new WaitCursor(this))
            using (var longProgress = new LongProgressGuiSingleThreaded(this, force || !isCached))
            {
                try
                {
                    PagesListView.Items.Clear();

                    WebPageCollection pages = GetDictionaryValue(_cacheFor_Pages, filter);
                    // Fetches when forced or when GetDictionaryValue found nothing for this
                    // filter. The new collection replaces the cached one under the lock.
                    if (force || pages == null)
                    {
                        pages = MainHost.Current.WebProject.PageManager.GetAllPages(filter);
                        lock (_cacheLock)
                        {
                            _cacheFor_Pages[filter] = pages;
                        }
                    }
                    // The tree-path map is dropped after the fetch but before rows are built, so
                    // every GetPageTreePath call below reads fresh paths.
                    if(force){
                        ClearPageIDTreePathCacheMap();
                    }
                    if (pages != null)
                    {
                        foreach (var page in pages)
                        {
                            // Steps the progress once per page; a cancel raised here ends the loop
                            // through the catch below.
                            longProgress.Step();
                            var item = new ListViewItem(GetPageColumnValues(page));
                            item.ImageKey = GetPageImageKey(page);
                            item.Tag = page;
                            // Text colour follows the same priority as the icon: red for inactive,
                            // gray for invisible, blue for a target URL, and the default colour
                            // otherwise.
                            if (!page.IsActive) item.ForeColor = Color.Red;
                            else if (!page.IsVisible) item.ForeColor = Color.Gray;
                            else if (!string.IsNullOrEmpty(page.TargetUrl)) item.ForeColor = Color.Blue;

                            PagesListView.Items.Add(item);
                        }
                    }
                }
                catch (CancelOperationException)
                {
                    // no chatter
                }
                // Column types are set after the rows are added and before RefreshSort, so the
                // sorting control compares date columns as dates. This also runs after a cancel.
                PagesListView.ColumnTypes = GetPageColumnTypes();
                PagesListView.RefreshSort();
                _pagesTabInitialized[filter] = true;
            }
            #endregion
            PerformUpdateUI();
        }

        /// <summary>
        /// Same flow as ReloadPagesTab, but the filter offers only InactiveOnly or All. Articles
        /// are fetched for VersioningVersion.Current, and row building runs inside a
        /// TemporaryRedrawPauser on the list view.
        /// </summary>
        private void ReloadArticlesTab(bool force)
        {
            #region Read current settings
            var mode = PageItemRetrieveActiveMode.All;
            if (ReferenceEquals(ArticlesDisplayKindControl.SelectedItem, DisplayKind.Inactive))
            {
                mode = PageItemRetrieveActiveMode.InactiveOnly;
            }

            bool isCached;
            if (!_articlesTabInitialized.TryGetValue(mode, out isCached))
            {
                isCached = false;
            }
            #endregion
            #region Do actual data loading
            using (var waitCursor = new WaitCursor(this))
            using (var longProgress = new LongProgressGuiSingleThreaded(this, force || !isCached))
            {
                try
                {
                    ArticlesListView.Items.Clear();

                    WebArticleCollection articles = GetDictionaryValue(_cacheFor_Articles, mode);
                    if (force || articles == null)
                    {
                        articles = MainHost.Current.WebProject.PageItemManager.GetAllArticles(mode, VersioningVersion.Current);
                        lock (_cacheLock)
                        {
                            _cacheFor_Articles[mode] = articles;
                        }
                    }
                    if (force)
                    {
                        ClearPageIDTreePathCacheMap();
                    }
                    if (articles != null)
                    {
                        using (new TemporaryRedrawPauser(ArticlesListView))
                        {
                            int counter = 0;
                            foreach (var page in articles)
                            {
                                // Steps the progress only on every tenth article; for example, 25
                                // articles give steps at counters 0, 10 and 20, three in all.
                                if (counter % 10 == 0)
                                {
                                    longProgress.Step();
                                }
                                var item = new ListViewItem(GetArticleColumnValues(page));
                                item.ImageKey = GetArticleImageKey(page);
                                item.Tag = page;
                                if (!page.IsActive) item.ForeColor = Color.Red;

                                ArticlesListView.Items.Add(item);
                                counter++;
                            }
                        }
                    }
                }
                catch (CancelOperationException)
                {
                    // no chatter
                }
                ArticlesListView.ColumnTypes = GetArticleColumnTypes();
                ArticlesListView.RefreshSort();
                _articlesTabInitialized[mode] = true;
            }
            #endregion
            PerformUpdateUI();
        }

        /// <summary>
        /// Same flow as ReloadArticlesTab for databases, fetched for VersioningVersion.Current. It
        /// steps the progress for every row and does not pause redrawing.
        /// </summary>
        private void ReloadDatabasesTab(bool force)
        {
            #region Read current settings
            var mode = PageItemRetrieveActiveMode.All;
            if (ReferenceEquals(DatabasesDisplayKindControl.SelectedItem, DisplayKind.Inactive))
            {
                mode = PageItemRetrieveActiveMode.InactiveOnly;
            }

            bool isCached;
            if (!_databasesTabInitialized.TryGetValue(mode, out isCached))
            {
                isCached = false;
            }
            #endregion
            #region Do actual data loading
            using (var waitCursor = new WaitCursor(this))
            using (var longProgress = new LongProgressGuiSingleThreaded(this, force || !isCached))
            {
                try
                {
                    DatabasesListView.Items.Clear();

                    WebDatabaseCollection databases = GetDictionaryValue(_cacheFor_Databases, mode);
                    if (force || databases == null)
                    {
                        databases = MainHost.Current.WebProject.PageItemManager.GetAllDatabases(mode, VersioningVersion.Current);
                        lock (_cacheLock)
                        {
                            _cacheFor_Databases[mode] = databases;
                        }
                    }
                    if (force)
                    {
                        ClearPageIDTreePathCacheMap();
                    }
                    if (databases != null)
                    {
                        foreach (var database in databases)
                        {
                            longProgress.Step();
                            var item = new ListViewItem(GetDatabaseColumnValues(database));
                            item.ImageKey = GetDatabaseImageKey(database);
                            item.Tag = database;
                            if (!database.IsActive) item.ForeColor = Color.Red;

                            DatabasesListView.Items.Add(item);
                        }
                    }
                }
                catch (CancelOperationException)
                {
                    // no chatter
                }
                DatabasesListView.ColumnTypes = GetDatabaseColumnTypes();
                DatabasesListView.RefreshSort();
                _databasesTabInitialized[mode] = true;
            }
            #endregion
            PerformUpdateUI();
        }

        /// <summary>
        /// Fills the page count labels from one GetPageStatistics call. It runs only from Load, so
        /// the reload buttons leave these numbers unchanged.
        /// </summary>
        private void CalculatePageStatistics()
        {
            PageStatistics statistics = MainHost.Current.WebProject.PageManager.GetPageStatistics();

            #region Page Statistics
            PagesTotalPagesCountControl.Text = statistics.TotalPagesCount.ToString();
            PagesInternetVisiblePagesCountControl.Text = statistics.PagesInternetVisibleCount.ToString();
            PagesMenuVisiblePagesCountControl.Text = statistics.PagesMenuVisibleCount.ToString();
            PagesUrlPagesCountControl.Text = statistics.PagesWithUrlCount.ToString();
            #endregion
        }

        /// <summary>
        /// Fills the three article count labels once at Load; a forced article reload does not
        /// recompute them.
        /// </summary>
        private void CalculateArticleStatistics()
        {
            ArticleStatistics statistics = MainHost.Current.WebProject.PageItemManager.GetArticleStatistics();

            #region Articles Statistics
            ArticlesTotalArticlesCountControl.Text = statistics.TotalArticlesCount.ToString();
            ArticlesInternetVisibleArticlesCountControl.Text = statistics.ArticlesInternetVisibleCount.ToString();
            ArticlesInternetInvisibleArticlesCountControl.Text = statistics.ArticlesInternetInvisibleCount.ToString();
            #endregion
        }

        /// <summary>
        /// Fills the three database count labels once at Load from the item manager's
        /// DatabaseStatistics.
        /// </summary>
        private void CalculateDatabaseStatistics()
        {
            WebPageItemManager.DatabaseStatistics statistics = MainHost.Current.WebProject.PageItemManager.GetDatabaseStatistics();

            #region Database Statistics
            DatabasesTotalDatabasesCountControl.Text = statistics.TotalDatabasesCount.ToString();
            DatabasesInternetVisibleDatabasesCountControl.Text = statistics.DatabasesInternetVisibleCount.ToString();
            DatabasesInternetInvisibleDatabasesCountControl.Text = statistics.DatabasesInternetInvisibleCount.ToString();
            #endregion
        }

        #region IActivatableCache Members

        /// <summary>
        /// Always reports active and ignores any value set, so the cache manager cannot switch this
        /// cache off.
        /// </summary>
        bool IActivatableCache.IsCacheActive
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Replaces all four static dictionaries with new empty ones under the lock, so every open
        /// instance refetches on its next reload. The per-instance loaded flags are left as they
        /// are.
        /// </summary>
        void IActivatableCache.ClearCache()
        {
            lock (_cacheLock)
            {
                _cacheFor_PageIDTreePath = new Dictionary<int, string>();
                _cacheFor_Pages = new Dictionary<PageRetrieveFilterMode, WebPageCollection>();
                _cacheFor_Articles = new Dictionary<PageItemRetrieveActiveMode, WebArticleCollection>();
                _cacheFor_Databases = new Dictionary<PageItemRetrieveActiveMode, WebDatabaseCollection>();
            }
        }

        /// <summary>
        /// Returns null, so no status is offered to the cache manager.
        /// </summary>
        DataCacheManagerStatusInformation IActivatableCache.StatusInformation
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Restores window and list state, then fills each filter combo and sets its saved index
        /// with change events suppressed. Filling the combos must stay ahead of setting
        /// SelectedIndex. Saved values are indices, so reordering the items changes what a saved
        /// index selects; the default 0 picks Inactive. After that, the counts are computed and
        /// only the Pages tab is loaded, because it is the one selected at start.
        /// </summary>
        private void StatisticsForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            PersistanceHelper.RestoreState(this);
            CenterToParent();
            PersistanceHelper.RestoreState(PagesListView);
            PersistanceHelper.RestoreState(ArticlesListView);
            PersistanceHelper.RestoreState(DatabasesListView);

            // The finally block clears the flag even if restoring a value throws, so later combo
            // changes still reload.
            _ignoreDisplayKindFilterChange = true;
            try
            {
                PagesDisplayKindControl.Properties.Items.Clear();
                PagesDisplayKindControl.Properties.Items.Add(DisplayKind.Inactive);
                PagesDisplayKindControl.Properties.Items.Add(DisplayKind.MenuInvisible);
                PagesDisplayKindControl.Properties.Items.Add(DisplayKind.All);
                PagesDisplayKindControl.SelectedIndex = Convert.ToInt32(
                    PersistanceHelper.RestoreValue("StatisticsDialog.PagesDisplayKindControl.SelectedIndex", 0));

                ArticlesDisplayKindControl.Properties.Items.Clear();
                ArticlesDisplayKindControl.Properties.Items.Add(DisplayKind.Inactive);
                ArticlesDisplayKindControl.Properties.Items.Add(DisplayKind.All);
                ArticlesDisplayKindControl.SelectedIndex = Convert.ToInt32(
                    PersistanceHelper.RestoreValue("StatisticsDialog.ArticlesDisplayKindControl.SelectedIndex", 0));

                DatabasesDisplayKindControl.Properties.Items.Clear();
                DatabasesDisplayKindControl.Properties.Items.Add(DisplayKind.Inactive);
                DatabasesDisplayKindControl.Properties.Items.Add(DisplayKind.All);
                DatabasesDisplayKindControl.SelectedIndex = Convert.ToInt32(
                    PersistanceHelper.RestoreValue("StatisticsDialog.DatabasesDisplayKindControl.SelectedIndex", 0));
            }
            finally
            {
                _ignoreDisplayKindFilterChange = false;
            }

            CalculatePageStatistics();
            CalculateArticleStatistics();
            CalculateDatabaseStatistics();

            PerformUpdateUI();
            ReloadPagesTab();
        }

        /// <summary>
        /// Unregisters from the cache manager first, then saves window and list layout and the
        /// three combo indices that Load reads back under the same keys.
        /// </summary>
        private void StatisticsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RuntimeBaseHost.SafeUnregisterCache(MainHost.Current, this);

            PersistanceHelper.SaveState(this);
            PersistanceHelper.SaveState(PagesListView);
            PersistanceHelper.SaveState(ArticlesListView);
            PersistanceHelper.SaveState(DatabasesListView);

            PersistanceHelper.SaveValue("StatisticsDialog.PagesDisplayKindControl.SelectedIndex", PagesDisplayKindControl.SelectedIndex);
            PersistanceHelper.SaveValue("StatisticsDialog.ArticlesDisplayKindControl.SelectedIndex", ArticlesDisplayKindControl.SelectedIndex);
            PersistanceHelper.SaveValue("StatisticsDialog.DatabasesDisplayKindControl.SelectedIndex", DatabasesDisplayKindControl.SelectedIndex);
        }

        /// <summary>
        /// Switching tabs reloads the newly shown tab without forcing, so a cached collection is
        /// reused. The other two tabs are only filled when first shown.
        /// </summary>
        private void TabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (statisticsTabControl.SelectedTabPage == PagesTabPage)
            {
                ReloadPagesTab();
            }
            else if (statisticsTabControl.SelectedTabPage == ArticlesTabPage)
            {
                ReloadArticlesTab();
            }
            else if (statisticsTabControl.SelectedTabPage == DatabasesTabPage)
            {
                ReloadDatabasesTab();
            }
        }

        /// <summary>
        /// Refreshes the enabled state of the go-to button after the selection changes.
        /// </summary>
        private void PagesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void ArticlesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void DatabasesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Assumes at least one selected row, which DoUpdateUI enforces by disabling the button
        /// otherwise. It stores the page's kind and ID, then sets DialogResult to OK, which closes
        /// the dialog and makes GotoObject and GotoID return these values.
        /// </summary>
        private void CmdGotoPage_Click(object sender, EventArgs e)
        {
            var item = PagesListView.SelectedItems[0];
            var page = item.Tag as WebPage;

            _gotoObject = GotoKind.Page;
            _gotoID = page.ID;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Same as the page case for the selected article row: it stores Article and its ID, then
        /// closes with OK.
        /// </summary>
        private void CmdGotoArticle_Click(object sender, EventArgs e)
        {
            var item = ArticlesListView.SelectedItems[0];
            var article = item.Tag as WebArticle;

            _gotoObject = GotoKind.Article;
            _gotoID = article.ID;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Same as the page case for the selected database row: it stores Database and its ID, then
        /// closes with OK.
        /// </summary>
        private void CmdGotoDatabase_Click(object sender, EventArgs e)
        {
            var item = DatabasesListView.SelectedItems[0];
            var database = item.Tag as WebDatabase;

            _gotoObject = GotoKind.Database;
            _gotoID = database.ID;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A forced reload refetches the pages for the current filter and drops the shared
        /// tree-path map.
        /// </summary>
        private void CmdReloadPages_Click(object sender, EventArgs e)
        {
            ReloadPagesTab(true);
        }

        private void CmdReloadArticles_Click(object sender, EventArgs e)
        {
            ReloadArticlesTab(true);
        }

        private void CmdReloadDatabases_Click(object sender, EventArgs e)
        {
            ReloadDatabasesTab(true);
        }

        /// <summary>
        /// Updates the UI first, so the button's Enabled reflects the row just double-clicked, and
        /// then runs the go-to only if a selection exists.
        /// </summary>
        private void PagesListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (CmdGotoPage.Enabled)
            {
                CmdGotoPage_Click(null, null);
            }
        }

        private void ArticlesListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (CmdGotoArticle.Enabled)
            {
                CmdGotoArticle_Click(null, null);
            }
        }

        /// <summary>
        /// Goes through the button's PerformClick rather than calling the handler directly; the
        /// outcome is the same selection and OK result.
        /// </summary>
        private void DatabasesListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (CmdGotoDatabase.Enabled)
            {
                CmdGotoDatabase.PerformClick();
            }
        }

        /// <summary>
        /// A newly loaded project invalidates every cached list and path, so all shared caches are
        /// cleared.
        /// </summary>
        private void WebProject_Loaded(object sender, EventArgs e)
        {
            ((IActivatableCache)this).ClearCache();
        }

        /// <summary>
        /// Ignored while Load is filling the combos. Otherwise it reloads, without forcing, for the
        /// newly chosen filter.
        /// </summary>
        private void PagesDisplayKindControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreDisplayKindFilterChange)
            {
                ReloadPagesTab();
            }
        }

        private void ArticlesDisplayKindControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreDisplayKindFilterChange)
            {
                ReloadArticlesTab();
            }
        }

        private void DatabasesDisplayKindControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreDisplayKindFilterChange)
            {
                ReloadDatabasesTab();
            }
        }

        #region IDataCacheManagerNotification Members

        /// <summary>
        /// Invalidation notifications are received but cause no action.
        /// </summary>
        void IDataCacheManagerNotification.OnInvalidatedData(object sender, InvalidatedDataEventArgs args)
        {
        }

        /// <summary>
        /// Clears the caches at most once per five minutes. For example, scavenges at 10:00, 10:03
        /// and 10:06 clear at 10:00 and at 10:06, because 10:00 plus 5 minutes is earlier than
        /// 10:06 but not earlier than 10:03. The first notification always clears, since
        /// _lastScavengeTime starts at MinValue.
        /// </summary>
        void IDataCacheManagerNotification.OnScavenged(object sender, EventArgs args)
        {
            if (_lastScavengeTime + _scavengeDelta < DateTime.Now)
            {
                ((IActivatableCache)this).ClearCache();
                _lastScavengeTime = DateTime.Now;
                _scavengeCount++;
            }
        }

        #endregion

        /// <summary>
        /// A fixed set of three filter choices, compared by reference in the reload methods.
        /// ToString supplies the localized text that the combo shows.
        /// </summary>
        private class DisplayKind
        {
            private readonly string _text;

            private DisplayKind(string text)
            {
                _text = text;
            }

            public override string ToString()
            {
                return _text;
            }

            public static readonly DisplayKind Inactive = new DisplayKind(Resources.Str_UITools_InactiveElements);
            public static readonly DisplayKind MenuInvisible = new DisplayKind(Resources.Str_UITools_MenuinvisibleElements);
            public static readonly DisplayKind All = new DisplayKind(Resources.Str_UITools_AllElements);
        }

        /// <summary>
        /// Tells the caller what kind of object GotoID refers to. Unknown (0) is returned whenever
        /// the dialog did not end with OK.
        /// </summary>
        public enum GotoKind
        {
            Unknown = 0,
            Page = 1,
            Article = 2,
            Database = 3,
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton CmdOK;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.GroupControl PageStatisticsGroupBox;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl PagesUrlPagesCountControl;
        private DevExpress.XtraEditors.LabelControl PagesTotalPagesCountControl;
        private DevExpress.XtraEditors.LabelControl PagesInternetVisiblePagesCountControl;
        private DevExpress.XtraEditors.LabelControl PagesMenuVisiblePagesCountControl;
        private DevExpress.XtraEditors.SimpleButton CmdGotoPage;
        private DevExpress.XtraEditors.SimpleButton CmdReloadPages;
        private System.Windows.Forms.ColumnHeader PagesListViewProjectFolderColumnHeader;
        private System.Windows.Forms.ColumnHeader PagesListViewPageColumnHeader;
        private System.Windows.Forms.ColumnHeader PagesListViewPathColumnHeader;
        private System.Windows.Forms.ColumnHeader PagesListViewDateCreatedColumnHeader;
        private System.Windows.Forms.ColumnHeader PagesListViewDateModifiedColumnHeader;
        private System.Windows.Forms.ColumnHeader PagesListViewVisibleFromColumnHeader;
        private System.Windows.Forms.ColumnHeader PagesListViewVisibleToColumnHeader;
        private System.Windows.Forms.ColumnHeader PagesListViewIsReferencedColumnHeader;
        private Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl PagesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl ArticlesListView;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl ArticlesTotalArticlesCountControl;
        private DevExpress.XtraEditors.LabelControl ArticlesInternetVisibleArticlesCountControl;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl ArticlesInternetInvisibleArticlesCountControl;
        private DevExpress.XtraEditors.SimpleButton CmdGotoArticle;
        private DevExpress.XtraEditors.SimpleButton CmdReloadArticles;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.LabelControl label13;
        private DevExpress.XtraEditors.LabelControl DatabasesTotalDatabasesCountControl;
        private DevExpress.XtraEditors.LabelControl DatabasesInternetVisibleDatabasesCountControl;
        private DevExpress.XtraEditors.LabelControl label16;
        private DevExpress.XtraEditors.LabelControl DatabasesInternetInvisibleDatabasesCountControl;
        private DevExpress.XtraEditors.SimpleButton CmdGotoDatabase;
        private DevExpress.XtraEditors.SimpleButton CmdReloadDatabases;
        private Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl DatabasesListView;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        /// <summary>
        /// Holds the row icons; the names set in InitializeComponent are the keys returned by the
        /// Get*ImageKey methods.
        /// </summary>
        private System.Windows.Forms.ImageList listViewImageList;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.GroupControl groupBox5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Raises SelectedPageChanged, which lazily loads the article and database tabs; the Pages
        /// tab is selected initially.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl statisticsTabControl;
        private DevExpress.XtraTab.XtraTabPage PagesTabPage;
        private DevExpress.XtraTab.XtraTabPage ArticlesTabPage;
        private DevExpress.XtraTab.XtraTabPage DatabasesTabPage;
        private DevExpress.XtraEditors.ComboBoxEdit PagesDisplayKindControl;
        private DevExpress.XtraEditors.ComboBoxEdit ArticlesDisplayKindControl;
        private DevExpress.XtraEditors.ComboBoxEdit DatabasesDisplayKindControl;

        /// <summary>
        /// Besides disposing the designer components, it removes the Loaded subscription made in
        /// the constructor, but only when disposing managed state and when the host and project
        /// exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && MainHost.Current != null && MainHost.Current.WebProject != null)
            {
                MainHost.Current.WebProject.Loaded -= WebProject_Loaded;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls and wires every event handler used above. It also makes
        /// CmdOK both the accept and the cancel button, so Enter and Escape both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsForm));
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.PagesDisplayKindControl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PagesListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.CmdGotoPage = new DevExpress.XtraEditors.SimpleButton();
            this.CmdReloadPages = new DevExpress.XtraEditors.SimpleButton();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.PageStatisticsGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.PagesUrlPagesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.PagesTotalPagesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.PagesInternetVisiblePagesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.PagesMenuVisiblePagesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.ArticlesDisplayKindControl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ArticlesListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.CmdReloadArticles = new DevExpress.XtraEditors.SimpleButton();
            this.CmdGotoArticle = new DevExpress.XtraEditors.SimpleButton();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.ArticlesTotalArticlesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.ArticlesInternetVisibleArticlesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.ArticlesInternetInvisibleArticlesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.groupBox5 = new DevExpress.XtraEditors.GroupControl();
            this.DatabasesDisplayKindControl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DatabasesListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.CmdReloadDatabases = new DevExpress.XtraEditors.SimpleButton();
            this.CmdGotoDatabase = new DevExpress.XtraEditors.SimpleButton();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.DatabasesTotalDatabasesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.DatabasesInternetVisibleDatabasesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.DatabasesInternetInvisibleDatabasesCountControl = new DevExpress.XtraEditors.LabelControl();
            this.PagesListViewProjectFolderColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PagesListViewPageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PagesListViewPathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PagesListViewDateCreatedColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PagesListViewDateModifiedColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PagesListViewVisibleFromColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PagesListViewVisibleToColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PagesListViewIsReferencedColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.statisticsTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.PagesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ArticlesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.DatabasesTabPage = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PagesDisplayKindControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageStatisticsGroupBox)).BeginInit();
            this.PageStatisticsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArticlesDisplayKindControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DatabasesDisplayKindControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statisticsTabControl)).BeginInit();
            this.statisticsTabControl.SuspendLayout();
            this.PagesTabPage.SuspendLayout();
            this.ArticlesTabPage.SuspendLayout();
            this.DatabasesTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.PagesDisplayKindControl);
            this.groupBox3.Controls.Add(this.PagesListView);
            this.groupBox3.Controls.Add(this.CmdGotoPage);
            this.groupBox3.Controls.Add(this.CmdReloadPages);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Name = "groupBox3";
            // 
            // PagesDisplayKindControl
            // 
            resources.ApplyResources(this.PagesDisplayKindControl, "PagesDisplayKindControl");
            this.PagesDisplayKindControl.Name = "PagesDisplayKindControl";
            this.PagesDisplayKindControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("PagesDisplayKindControl.Properties.Buttons"))))});
            this.PagesDisplayKindControl.Properties.DropDownRows = 20;
            this.PagesDisplayKindControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.PagesDisplayKindControl.SelectedIndexChanged += new System.EventHandler(this.PagesDisplayKindControl_SelectedIndexChanged);
            // 
            // PagesListView
            // 
            resources.ApplyResources(this.PagesListView, "PagesListView");
            this.PagesListView.AutoCheckSelected = true;
            this.PagesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.PagesListView.ColumnTypes = null;
            this.PagesListView.FullRowSelect = true;
            this.PagesListView.HideSelection = false;
            this.PagesListView.MultiSelect = false;
            this.PagesListView.Name = "PagesListView";
            this.PagesListView.SmallImageList = this.listViewImageList;
            this.PagesListView.UseCompatibleStateImageBehavior = false;
            this.PagesListView.UseTriStateCheckBoxes = false;
            this.PagesListView.View = System.Windows.Forms.View.Details;
            this.PagesListView.SelectedIndexChanged += new System.EventHandler(this.PagesListView_SelectedIndexChanged);
            this.PagesListView.DoubleClick += new System.EventHandler(this.PagesListView_DoubleClick);
            // 
            // columnHeader1 .. columnHeader8
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // listViewImageList
            // 
            this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listViewImageList.Images.SetKeyName(0, "root");
            this.listViewImageList.Images.SetKeyName(1, "project-folder-active");
            this.listViewImageList.Images.SetKeyName(2, "project-folder-inactive");
            this.listViewImageList.Images.SetKeyName(3, "page-active");
            this.listViewImageList.Images.SetKeyName(4, "page-url");
            this.listViewImageList.Images.SetKeyName(5, "page-invisible");
            this.listViewImageList.Images.SetKeyName(6, "page-inactive");
            this.listViewImageList.Images.SetKeyName(7, "article-active");
            this.listViewImageList.Images.SetKeyName(8, "article-inactive");
            this.listViewImageList.Images.SetKeyName(9, "database-active");
            this.listViewImageList.Images.SetKeyName(10, "database-inactive");
            // 
            // CmdGotoPage
            // 
            resources.ApplyResources(this.CmdGotoPage, "CmdGotoPage");
            this.CmdGotoPage.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdGotoPage.Image = ((System.Drawing.Image)(resources.GetObject("CmdGotoPage.Image")));
            this.CmdGotoPage.Name = "CmdGotoPage";
            this.CmdGotoPage.Click += new System.EventHandler(this.CmdGotoPage_Click);
            // 
            // CmdReloadPages
            // 
            resources.ApplyResources(this.CmdReloadPages, "CmdReloadPages");
            this.CmdReloadPages.Name = "CmdReloadPages";
            this.CmdReloadPages.Click += new System.EventHandler(this.CmdReloadPages_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // PageStatisticsGroupBox
            // 
            resources.ApplyResources(this.PageStatisticsGroupBox, "PageStatisticsGroupBox");
            this.PageStatisticsGroupBox.Controls.Add(this.label2);
            this.PageStatisticsGroupBox.Controls.Add(this.label3);
            this.PageStatisticsGroupBox.Controls.Add(this.label4);
            this.PageStatisticsGroupBox.Controls.Add(this.label5);
            this.PageStatisticsGroupBox.Controls.Add(this.PagesUrlPagesCountControl);
            this.PageStatisticsGroupBox.Controls.Add(this.PagesTotalPagesCountControl);
            this.PageStatisticsGroupBox.Controls.Add(this.PagesInternetVisiblePagesCountControl);
            this.PageStatisticsGroupBox.Controls.Add(this.PagesMenuVisiblePagesCountControl);
            this.PageStatisticsGroupBox.Name = "PageStatisticsGroupBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // PagesUrlPagesCountControl
            // 
            resources.ApplyResources(this.PagesUrlPagesCountControl, "PagesUrlPagesCountControl");
            this.PagesUrlPagesCountControl.Name = "PagesUrlPagesCountControl";
            // 
            // PagesTotalPagesCountControl
            // 
            resources.ApplyResources(this.PagesTotalPagesCountControl, "PagesTotalPagesCountControl");
            this.PagesTotalPagesCountControl.Name = "PagesTotalPagesCountControl";
            // 
            // PagesInternetVisiblePagesCountControl
            // 
            resources.ApplyResources(this.PagesInternetVisiblePagesCountControl, "PagesInternetVisiblePagesCountControl");
            this.PagesInternetVisiblePagesCountControl.Name = "PagesInternetVisiblePagesCountControl";
            // 
            // PagesMenuVisiblePagesCountControl
            // 
            resources.ApplyResources(this.PagesMenuVisiblePagesCountControl, "PagesMenuVisiblePagesCountControl");
            this.PagesMenuVisiblePagesCountControl.Name = "PagesMenuVisiblePagesCountControl";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.ArticlesDisplayKindControl);
            this.groupBox4.Controls.Add(this.ArticlesListView);
            this.groupBox4.Controls.Add(this.CmdReloadArticles);
            this.groupBox4.Controls.Add(this.CmdGotoArticle);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Name = "groupBox4";
            // 
            // ArticlesDisplayKindControl
            // 
            resources.ApplyResources(this.ArticlesDisplayKindControl, "ArticlesDisplayKindControl");
            this.ArticlesDisplayKindControl.Name = "ArticlesDisplayKindControl";
            this.ArticlesDisplayKindControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ArticlesDisplayKindControl.Properties.Buttons"))))});
            this.ArticlesDisplayKindControl.Properties.DropDownRows = 20;
            this.ArticlesDisplayKindControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ArticlesDisplayKindControl.SelectedIndexChanged += new System.EventHandler(this.ArticlesDisplayKindControl_SelectedIndexChanged);
            // 
            // ArticlesListView
            // 
            resources.ApplyResources(this.ArticlesListView, "ArticlesListView");
            this.ArticlesListView.AutoCheckSelected = true;
            this.ArticlesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.ArticlesListView.ColumnTypes = null;
            this.ArticlesListView.FullRowSelect = true;
            this.ArticlesListView.HideSelection = false;
            this.ArticlesListView.MultiSelect = false;
            this.ArticlesListView.Name = "ArticlesListView";
            this.ArticlesListView.SmallImageList = this.listViewImageList;
            this.ArticlesListView.UseCompatibleStateImageBehavior = false;
            this.ArticlesListView.UseTriStateCheckBoxes = false;
            this.ArticlesListView.View = System.Windows.Forms.View.Details;
            this.ArticlesListView.SelectedIndexChanged += new System.EventHandler(this.ArticlesListView_SelectedIndexChanged);
            this.ArticlesListView.DoubleClick += new System.EventHandler(this.ArticlesListView_DoubleClick);
            // 
            // columnHeader9 .. columnHeader16
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // CmdReloadArticles
            // 
            resources.ApplyResources(this.CmdReloadArticles, "CmdReloadArticles");
            this.CmdReloadArticles.Name = "CmdReloadArticles";
            this.CmdReloadArticles.Click += new System.EventHandler(this.CmdReloadArticles_Click);
            // 
            // CmdGotoArticle
            // 
            resources.ApplyResources(this.CmdGotoArticle, "CmdGotoArticle");
            this.CmdGotoArticle.Image = ((System.Drawing.Image)(resources.GetObject("CmdGotoArticle.Image")));
            this.CmdGotoArticle.Name = "CmdGotoArticle";
            this.CmdGotoArticle.Click += new System.EventHandler(this.CmdGotoArticle_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ArticlesTotalArticlesCountControl);
            this.groupBox1.Controls.Add(this.ArticlesInternetVisibleArticlesCountControl);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.ArticlesInternetInvisibleArticlesCountControl);
            this.groupBox1.Name = "groupBox1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ArticlesTotalArticlesCountControl
            // 
            resources.ApplyResources(this.ArticlesTotalArticlesCountControl, "ArticlesTotalArticlesCountControl");
            this.ArticlesTotalArticlesCountControl.Name = "ArticlesTotalArticlesCountControl";
            // 
            // ArticlesInternetVisibleArticlesCountControl
            // 
            resources.ApplyResources(this.ArticlesInternetVisibleArticlesCountControl, "ArticlesInternetVisibleArticlesCountControl");
            this.ArticlesInternetVisibleArticlesCountControl.Name = "ArticlesInternetVisibleArticlesCountControl";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // ArticlesInternetInvisibleArticlesCountControl
            // 
            resources.ApplyResources(this.ArticlesInternetInvisibleArticlesCountControl, "ArticlesInternetInvisibleArticlesCountControl");
            this.ArticlesInternetInvisibleArticlesCountControl.Name = "ArticlesInternetInvisibleArticlesCountControl";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.DatabasesDisplayKindControl);
            this.groupBox5.Controls.Add(this.DatabasesListView);
            this.groupBox5.Controls.Add(this.CmdReloadDatabases);
            this.groupBox5.Controls.Add(this.CmdGotoDatabase);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Name = "groupBox5";
            // 
            // DatabasesDisplayKindControl
            // 
            resources.ApplyResources(this.DatabasesDisplayKindControl, "DatabasesDisplayKindControl");
            this.DatabasesDisplayKindControl.Name = "DatabasesDisplayKindControl";
            this.DatabasesDisplayKindControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("DatabasesDisplayKindControl.Properties.Buttons"))))});
            this.DatabasesDisplayKindControl.Properties.DropDownRows = 20;
            this.DatabasesDisplayKindControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.DatabasesDisplayKindControl.SelectedIndexChanged += new System.EventHandler(this.DatabasesDisplayKindControl_SelectedIndexChanged);
            // 
            // DatabasesListView
            // 
            resources.ApplyResources(this.DatabasesListView, "DatabasesListView");
            this.DatabasesListView.AutoCheckSelected = true;
            this.DatabasesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24});
            this.DatabasesListView.ColumnTypes = null;
            this.DatabasesListView.FullRowSelect = true;
            this.DatabasesListView.HideSelection = false;
            this.DatabasesListView.MultiSelect = false;
            this.DatabasesListView.Name = "DatabasesListView";
            this.DatabasesListView.SmallImageList = this.listViewImageList;
            this.DatabasesListView.UseCompatibleStateImageBehavior = false;
            this.DatabasesListView.UseTriStateCheckBoxes = false;
            this.DatabasesListView.View = System.Windows.Forms.View.Details;
            this.DatabasesListView.SelectedIndexChanged += new System.EventHandler(this.DatabasesListView_SelectedIndexChanged);
            this.DatabasesListView.DoubleClick += new System.EventHandler(this.DatabasesListView_DoubleClick);
            // 
            // columnHeader17 .. columnHeader24
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            resources.ApplyResources(this.columnHeader19, "columnHeader19");
            resources.ApplyResources(this.columnHeader20, "columnHeader20");
            resources.ApplyResources(this.columnHeader21, "columnHeader21");
            resources.ApplyResources(this.columnHeader22, "columnHeader22");
            resources.ApplyResources(this.columnHeader23, "columnHeader23");
            resources.ApplyResources(this.columnHeader24, "columnHeader24");
            // 
            // CmdReloadDatabases
            // 
            resources.ApplyResources(this.CmdReloadDatabases, "CmdReloadDatabases");
            this.CmdReloadDatabases.Name = "CmdReloadDatabases";
            this.CmdReloadDatabases.Click += new System.EventHandler(this.CmdReloadDatabases_Click);
            // 
            // CmdGotoDatabase
            // 
            resources.ApplyResources(this.CmdGotoDatabase, "CmdGotoDatabase");
            this.CmdGotoDatabase.Image = ((System.Drawing.Image)(resources.GetObject("CmdGotoDatabase.Image")));
            this.CmdGotoDatabase.Name = "CmdGotoDatabase";
            this.CmdGotoDatabase.Click += new System.EventHandler(this.CmdGotoDatabase_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.DatabasesTotalDatabasesCountControl);
            this.groupBox2.Controls.Add(this.DatabasesInternetVisibleDatabasesCountControl);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.DatabasesInternetInvisibleDatabasesCountControl);
            this.groupBox2.Name = "groupBox2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // DatabasesTotalDatabasesCountControl
            // 
            resources.ApplyResources(this.DatabasesTotalDatabasesCountControl, "DatabasesTotalDatabasesCountControl");
            this.DatabasesTotalDatabasesCountControl.Name = "DatabasesTotalDatabasesCountControl";
            // 
            // DatabasesInternetVisibleDatabasesCountControl
            // 
            resources.ApplyResources(this.DatabasesInternetVisibleDatabasesCountControl, "DatabasesInternetVisibleDatabasesCountControl");
            this.DatabasesInternetVisibleDatabasesCountControl.Name = "DatabasesInternetVisibleDatabasesCountControl";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // DatabasesInternetInvisibleDatabasesCountControl
            // 
            resources.ApplyResources(this.DatabasesInternetInvisibleDatabasesCountControl, "DatabasesInternetInvisibleDatabasesCountControl");
            this.DatabasesInternetInvisibleDatabasesCountControl.Name = "DatabasesInternetInvisibleDatabasesCountControl";
            // 
            // PagesListView column headers
            // 
            resources.ApplyResources(this.PagesListViewProjectFolderColumnHeader, "PagesListViewProjectFolderColumnHeader");
            resources.ApplyResources(this.PagesListViewPageColumnHeader, "PagesListViewPageColumnHeader");
            resources.ApplyResources(this.PagesListViewPathColumnHeader, "PagesListViewPathColumnHeader");
            resources.ApplyResources(this.PagesListViewDateCreatedColumnHeader, "PagesListViewDateCreatedColumnHeader");
            resources.ApplyResources(this.PagesListViewDateModifiedColumnHeader, "PagesListViewDateModifiedColumnHeader");
            resources.ApplyResources(this.PagesListViewVisibleFromColumnHeader, "PagesListViewVisibleFromColumnHeader");
            resources.ApplyResources(this.PagesListViewVisibleToColumnHeader, "PagesListViewVisibleToColumnHeader");
            resources.ApplyResources(this.PagesListViewIsReferencedColumnHeader, "PagesListViewIsReferencedColumnHeader");
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.statisticsTabControl);
            this.panelControl1.Controls.Add(this.CmdOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // statisticsTabControl
            // 
            resources.ApplyResources(this.statisticsTabControl, "statisticsTabControl");
            this.statisticsTabControl.Name = "statisticsTabControl";
            this.statisticsTabControl.SelectedTabPage = this.PagesTabPage;
            this.statisticsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.PagesTabPage,
            this.ArticlesTabPage,
            this.DatabasesTabPage});
            this.statisticsTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabControl_SelectedPageChanged);
            // 
            // PagesTabPage
            // 
            this.PagesTabPage.Controls.Add(this.groupBox3);
            this.PagesTabPage.Controls.Add(this.PageStatisticsGroupBox);
            this.PagesTabPage.Name = "PagesTabPage";
            resources.ApplyResources(this.PagesTabPage, "PagesTabPage");
            // 
            // ArticlesTabPage
            // 
            this.ArticlesTabPage.Controls.Add(this.groupBox4);
            this.ArticlesTabPage.Controls.Add(this.groupBox1);
            this.ArticlesTabPage.Name = "ArticlesTabPage";
            resources.ApplyResources(this.ArticlesTabPage, "ArticlesTabPage");
            // 
            // DatabasesTabPage
            // 
            this.DatabasesTabPage.Controls.Add(this.groupBox5);
            this.DatabasesTabPage.Controls.Add(this.groupBox2);
            this.DatabasesTabPage.Name = "DatabasesTabPage";
            resources.ApplyResources(this.DatabasesTabPage, "DatabasesTabPage");
            // 
            // StatisticsForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatisticsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.StatisticsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatisticsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PagesDisplayKindControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageStatisticsGroupBox)).EndInit();
            this.PageStatisticsGroupBox.ResumeLayout(false);
            this.PageStatisticsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArticlesDisplayKindControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DatabasesDisplayKindControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statisticsTabControl)).EndInit();
            this.statisticsTabControl.ResumeLayout(false);
            this.PagesTabPage.ResumeLayout(false);
            this.ArticlesTabPage.ResumeLayout(false);
            this.DatabasesTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
