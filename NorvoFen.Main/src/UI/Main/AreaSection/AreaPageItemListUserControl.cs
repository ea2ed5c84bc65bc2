/*
 * Shows the content items of one page area in a list view and lets the user act on them through
 * three context menus: one for no selection, one for an article and one for any other item type.
 * Refill must run first, because it stores the area and parent page that every insert, paste and
 * workflow handler reads, and it fills the list so that each row's Tag holds its WebPageItem. Menu
 * handlers read those Tags, work through the project's managers, dialogs and access checks, and
 * then refresh, insert or remove rows. The control also registers as a command-routing target:
 * CheckCommandEnabled reports enabled states, ExecuteCommand forwards global commands to the same
 * click handlers, and UpdateUI copies the routed states onto every menu item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.UI.PageItems.Styles;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.Styles;
using NorvoFen.Main.UI.Assets.Forms;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.Main.UI.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.AccessControl;
using NorvoFen.RuntimeGui.Code.ContextMenuExtender;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeGui.Code.ContextMenuExtenderMenu;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBase.Code.Collections;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.Main.Code.Web;
using Zeta.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.UI.Workflow;
using NorvoFen.RuntimeBusinessLogic.Code.Model.BatchProcessing;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.WorkflowAndVersioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.UserManagement;
using NorvoFen.RuntimeBusinessLogic.Code.Model;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.WebProjectMangement;

namespace NorvoFen.Main.UI.Main.AreaSection
{
    public partial class AreaPageItemListUserControl : UserControlBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Backing delegate for the AfterSelect event. It is raised from
        /// listViewControl_SelectedIndexChanged after the context menu has been rechosen, and the
        /// list view is passed as the sender.
        /// </summary>
        private EventHandler _afterSelect;

        /// <summary>
        /// The area whose items are listed. It is null until Refill(areaInfo, parentPage) runs, and
        /// ToString handles that case. The insert and paste paths read its Name without a null
        /// check, so they depend on an earlier Refill.
        /// </summary>
        WebPageAreaInfo _areaInfo;
        /// <summary>
        /// The page that owns the area. It is assigned together with _areaInfo in Refill.
        /// IsWorkflowEnabled treats a null or empty page as workflow-on whenever the project
        /// setting is on.
        /// </summary>
        WebPage _parentPage;

        // context menu chain stuff
        private readonly ContextMenuExtenderToolStripMenuInline _noItemContextMenuExternderMenu;
        /// <summary>
        /// Each extender wraps one context menu strip with its placeholder item and separator, a
        /// key string, and a callback that returns the context object for the current selection.
        /// </summary>
        private readonly ContextMenuExtenderToolStripMenuInline _articleContextMenuExternderMenu;
        /// <summary>
        /// The database strip gets its own extender and callback, so its placeholder is filled
        /// independently of the article strip.
        /// </summary>
        private readonly ContextMenuExtenderToolStripMenuInline _databaseContextMenuExternderMenu;

        /// <summary>
        /// Outside design mode the constructor registers the control for command routing and wires
        /// the three context menu extenders. Under the designer only InitializeComponent runs.
        /// </summary>
        public AreaPageItemListUserControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // After registration the routing engine can call CheckCommandEnabled and
                // ExecuteCommand on this control, and ObservableControl gives it the list view.
                UICommandRoutingEngine.Current.AddTarget(this);

                // The no-item menu's callback always returns null, because no page item is
                // selected when this strip is shown.
                _noItemContextMenuExternderMenu = new ContextMenuExtenderToolStripMenuInline(noItemContextMenuStrip,
                    noItemIContextMenuExtenderPlaceHolderToolStripMenuItem,
                    noItemIContextMenuExtenderPlaceHolderToolStripSeparator,
                    "pageItemList_NoItem", new ContextMenuExtenderNeedContextEventHandler(noItemContextMenuExternderMenu_NeedContext));

                // The article callback hands the extender the ID of the first selected row, or 0
                // when the selection is empty.
                _articleContextMenuExternderMenu = new ContextMenuExtenderToolStripMenuInline(articleContextMenuStrip,
                    articleIContextMenuExtenderPlaceHolderToolStripMenuItem,
                    articleIContextMenuExtenderPlaceHolderToolStripSeparator,
                    "pageItemList_Article", new ContextMenuExtenderNeedContextEventHandler(articleContextMenuExternderMenu_NeedContext));

                // The database callback works the same way as the article one, so menu extensions
                // see the same ID-or-0 context.
                _databaseContextMenuExternderMenu = new ContextMenuExtenderToolStripMenuInline(databaseContextMenuStrip,
                    databaseIContextMenuExtenderPlaceHolderToolStripMenuItem,
                    databaseIContextMenuExtenderPlaceHolderToolStripSeparator,
                    "pageItemList_Database", new ContextMenuExtenderNeedContextEventHandler(databaseContextMenuExternderMenu_NeedContext));
            }
        }

        /// <summary>
        /// Appends the area name in quotes to the base text. For an area named Main the result ends
        /// with " - 'Main'", and before any Refill it ends with " - '(null)'".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - '{1}'", base.ToString(), (_areaInfo == null) ? "(null)" : _areaInfo.Name);
        }

        // -----------------------------------------------------------------------
        // methods
        // -----------------------------------------------------------------------
        #region methods

        public void Refill()
        {
            // Reloads the area and page stored by the last two-argument Refill. Without an earlier
            // call both are null, and GetPageItems would then be called on a null page.
            Refill(_areaInfo, _parentPage);
        }

        public void Refill(WebPageAreaInfo areaInfo, WebPage parentPage)
        {
            // Active and inactive items, released and unreleased items, all at the current
            // version, are fetched, so the list shows every item of the area whatever its state.
            // The fetch runs before the fields are assigned, so if it throws, the previous area
            // and page stay in place.
            WebPageItemCollection pageItems = parentPage.GetPageItems(
                areaInfo.Name,
                PageRetrieveActiveMode.ActiveAndInactive,
                PageItemRetrieveReleaseMode.ReleasedAndUnreleased,
                VersioningVersion.Current);
            _areaInfo = areaInfo;
            _parentPage = parentPage;
            // This must follow the field assignments, because IsWorkflowEnabled reads _parentPage
            // and would otherwise report on the previous page.
            listViewControl.IsWorkflowEnabled = IsWorkflowEnabled;

            // Redrawing is paused while the list is cleared and refilled, and the disposal at the
            // end of the block ends the pause.
            using (new TemporaryRedrawPauser(listViewControl))
            {
                listViewControl.Items.Clear();
                // A null collection leaves the list empty rather than throwing.
                if (pageItems != null)
                {
                    foreach (WebPageItem pageItem in pageItems)
                    {
                        AddPageItemToList(pageItem);
                    }
                }
                // Rows were appended in retrieval order; Sort reorders them by
                // WebPageItem.CompareTo.
                Sort();
            }
        }

        /// <summary>
        /// Linear search that compares each row's Tag ID and returns the first match, or null.
        /// Paste uses it on another area's list to remove a moved item. Every Tag is cast to
        /// WebPageItem, so a row with any other Tag would throw.
        /// </summary>
        public ListViewItem GetListViewItemByPageItemID(int pageItemID)
        {
            foreach (ListViewItem item in listViewControl.Items)
            {
                WebPageItem pageItem = (WebPageItem)item.Tag;
                if (pageItem.ID == pageItemID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes only the rows. _areaInfo and _parentPage are kept, so the parameterless Refill
        /// reloads the same area.
        /// </summary>
        public void Clear()
        {
            listViewControl.Items.Clear();
        }

        /// <summary>
        /// Sets Enabled on every menu item. A command that appears in several strips (no-item,
        /// article, database) is handled by a chained assignment so that all its copies share one
        /// value. Most values combine "project loaded" with the routing engine's answer, which may
        /// come from this control's CheckCommandEnabled or from another target.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            // The shared UI state context supplies IsWebProjectLoaded for most of the checks
            // below.
            AppCommandStateContext c = Host.Current.CommonUIStateContext;

            insertNewArticleToolStripMenuItem.Enabled =
                insertNewArticleToolStripMenuItem2.Enabled =
                    insertNewArticleToolStripMenuItem3.Enabled =
                        (c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewArticle));

            insertNewDatabaseToolStripMenuItem.Enabled =
                insertNewDatabaseToolStripMenuItem2.Enabled =
                    insertNewDatabaseToolStripMenuItem3.Enabled =
                        (c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewDatabase));

            // The active-object items depend only on routing, not on a loaded project.
            // CheckCommandEnabled here always answers true for InsertActiveObject.
            activeObjectsToolStripMenuItem.Enabled =
                activeObjectsToolStripMenuItem2.Enabled =
                    activeObjectsToolStripMenuItem3.Enabled =
                        UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertActiveObject);

            // Paste reads the clipboard state directly rather than asking the routing engine.
            pasteNoItemToolStripMenuItem.Enabled =
                pasteArticleToolStripMenuItem.Enabled =
                    pasteDatabaseToolStripMenuItem.Enabled =
                         (c.IsWebProjectLoaded && ProducerClipboard.IsPageItemOnClipboard);

            readBackExternallyEditedArticleToolStripMenuItem.Enabled =
                readbackExternallyEditedArticleToolStripMenuItem2.Enabled =
                    readBackExternallyEditedArticleToolStripMenuItem3.Enabled =
                        (c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ReadBackExternallyEditedArticle));

            articlePropertiesToolStripMenuItem.Enabled = 
                databasePropertiesToolStripMenuItem.Enabled = 
                    (c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties));

            cutArticleToolStripMenuItem.Enabled =
                cutDatabaseToolStripMenuItem.Enabled =
                    (c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut));

            copyArticleToolStripMenuItem.Enabled =
                copyDatabaseToolStripMenuItem.Enabled =
                    (c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy));

            deleteArticleToolStripMenuItem.Enabled =
                deleteDatabaseToolStripMenuItem.Enabled =
                    (c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete));

            // Activate/deactivate needs only a loaded project and at least one selected row. No
            // routed command is consulted.
            setArticleActiveInactiveToolStripMenuItem.Enabled =
                setActiveInactiveToolStripMenuItem3.Enabled =
                    (c.IsWebProjectLoaded && (listViewControl.SelectedItems.Count > 0));

            // Copy URL has no project-loaded condition; its state comes only from routing.
            copyArticleUrlToolStripMenuItem2.Enabled = copyUrlToolStripMenuItem3.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CopyUrl);

            moveArticleUpToolStripMenuItem.Enabled = moveUpToolStripMenuItem3.Enabled = c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);
            moveArticleDownToolStripMenuItem.Enabled = moveDownToolStripMenuItem3.Enabled = c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);

            // External editing is offered only on the article strip. CheckCommandEnabled enables
            // it for exactly one selected article.
            editArticleExternalToolStripMenuItem.Enabled = c.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditArticleExternally);
            // Release and forward become enabled as soon as any selected item passes the workflow
            // manager's CanPerform for that permission, and each flag stops being tested once it
            // is true. For example, with three selected items where the second can be released and
            // the third forwarded, both menus are enabled.
            if (IsWorkflowEnabled)
            {
                bool canRelease = false, canForwardForReleasing = false;
                // When the workflow manager turns its context menu items off, both flags stay
                // false whatever the selection.
                if (Host.Current.WebProject.WorkflowManager.EnableWorkflowContextMenuItems)
                {
                    foreach (ListViewItem item in listViewControl.SelectedItems)
                    {
                        // The Tag is passed to CanPerform together with the permission to test.
                        // The reason returned through out is not used here.
                        WebPageItem pageItem = item.Tag as WebPageItem;
                        if (!canRelease)
                        {
                            WorkflowPerformReason reason;
                            if (Host.Current.WebProject.WorkflowManager.CanPerform(
                                pageItem,
                                UserPagePermission.CanWorkflowRelease,
                                out reason))
                            {
                                canRelease = true;
                            }
                        }

                        if (!canForwardForReleasing)
                        {
                            WorkflowPerformReason reason;
                            if (Host.Current.WebProject.WorkflowManager.CanPerform(
                                pageItem,
                                UserPagePermission.CanWorkflowForwardForReleasing,
                                out reason))
                            {
                                canForwardForReleasing = true;
                            }
                        }
                    }
                }

                // Show Versions needs exactly one selected row and a current user with
                // CanWorkflowRelease on the parent page. The permission is checked on the page,
                // not the item. With no current user it stays disabled.
                bool canShowVersions = false;
                if (listViewControl.SelectedItems.Count == 1)
                {
                    WebUser user = Host.Current.WebProject.Settings.CurrentUser;
                    if (user != null)
                    {
                        if (user.HasPermissionsOnPage(_parentPage, UserPagePermission.CanWorkflowRelease))
                        {
                            canShowVersions = true;
                        }
                    }
                }

                // Article and database release items share one flag, because only one of the two
                // strips is attached at a time.
                articleReleaseToolStripMenuItem.Enabled =
                    databaseReleaseToolStripMenuItem.Enabled = canRelease;

                forwardArticleForReleasingToolStripMenuItem.Enabled =
                    forwardDatabaseForReleasingToolStripMenuItem.Enabled = canForwardForReleasing;

                // The article and database Show Versions items share one flag and both open the
                // same handler.
                articleShowVersionsToolStripMenuItem.Enabled =
                    databaseShowVersionsToolStripMenuItem1.Enabled = canShowVersions;
            }
            else
            {
                // With workflow off, every release, version and forward item is disabled,
                // regardless of selection or permissions.
                articleReleaseToolStripMenuItem.Enabled = databaseReleaseToolStripMenuItem.Enabled = false;
                articleShowVersionsToolStripMenuItem.Enabled = databaseShowVersionsToolStripMenuItem1.Enabled = false;

                forwardArticleForReleasingToolStripMenuItem.Enabled =
                    forwardDatabaseForReleasingToolStripMenuItem.Enabled = false;
            }

            // Finally, when a host and a main form exist, the main form is asked to refresh its
            // own UI state.
            if ((Host.Current != null) && (Host.Current.MainForm != null))
            {
                Host.Current.MainForm.UpdateUI();
            }
        }

        /// <summary>
        /// The project-wide setting gates everything: when it is off the result is false. When it
        /// is on, a real page decides through its own IsWorkflowEnabled flag, and a null or empty
        /// page counts as enabled. Example: project on and page flag off gives false.
        /// </summary>
        private bool IsWorkflowEnabled
        {
            get
            {
                if (Host.Current.WebProject.Settings.IsWorkflowEnabled)
                {
                    if (!DBObjectBase.IsNullOrEmpty(_parentPage))
                    {
                        return _parentPage.IsWorkflowEnabled;                       
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        // -----------------------------------------------------------------------
        // helpers
        // -----------------------------------------------------------------------

        #region helpers

        public Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl ListViewControl
        {
            // Exposes the inner list view to other code, for example for column or selection
            // handling.
            get
            {
                return this.listViewControl;
            }
        }

        /// <summary>
        /// Read-only access to the area set by Refill. It is null before the first Refill.
        /// </summary>
        public WebPageAreaInfo AreaInfo
        {
            get
            {
                return _areaInfo;
            }
        }

        #endregion

        // -----------------------------------------------------------------------
        // events
        // -----------------------------------------------------------------------

        #region events

        public event EventHandler AfterSelect
        {
            // Subscribers are stored in _afterSelect and called from the list view's
            // SelectedIndexChanged handler.
            add { _afterSelect += value; }
            remove { _afterSelect -= value; }
        }

        #endregion

        /// <summary>
        /// Builds a row through UpdatePageItemInList, so its text and Tag are set before it enters
        /// the list at the given index. The row is returned so that Insert can sort and select it.
        /// </summary>
        ListViewItem InsertPageItemToList(int index, WebPageItem pageItem)
        {
            ListViewItem listViewItem = new ListViewItem();
            UpdatePageItemInList(pageItem, listViewItem);
            listViewControl.Items.Insert(index, listViewItem);
            return listViewItem;
        }

        /// <summary>
        /// Same as InsertPageItemToList but appends. Refill uses it and then sorts the whole list
        /// once.
        /// </summary>
        void AddPageItemToList(WebPageItem pageItem)
        {
            ListViewItem listViewItem = new ListViewItem();
            UpdatePageItemInList(pageItem, listViewItem);
            listViewControl.Items.Add(listViewItem);
        }

        /// <summary>
        /// Reads the page item back from the row's Tag. The workflow handlers use it because their
        /// dialogs change the item in place.
        /// </summary>
        static void UpdatePageItemInList(ListViewItem listViewItem)
        {
            WebPageItem pageItem = listViewItem.Tag as WebPageItem;
            UpdatePageItemInList(pageItem, listViewItem);
        }

        /// <summary>
        /// The row text is the item name, or its ID when the name is null or empty: an unnamed item
        /// with ID 42 shows "42". The Tag links the row to the item, and every handler relies on
        /// that link. The main form's GUI cache is cleared on every call, so during Refill it is
        /// cleared once per row.
        /// </summary>
        static void UpdatePageItemInList(WebPageItem pageItem, ListViewItem listViewItem)
        {
            string text = pageItem.Name;
            if (String.IsNullOrEmpty(text))
            {
                text = pageItem.ID.ToString();
            }

            listViewItem.Text = text;
            listViewItem.Tag = pageItem;
            Host.Current.MainForm.ClearGuiCache();
        }

        /// <summary>
        /// Opens the main form's editor for the row's item. On OK the row text is refreshed, its
        /// bounds are invalidated, and Update repaints at once. Any other result leaves the row
        /// untouched.
        /// </summary>
        void EditPageItem(ListViewItem listViewItem)
        {
            WebPageItem pageItem = listViewItem.Tag as WebPageItem;

            DialogResult dialogResult = Host.Current.MainForm.EditPageItem(pageItem);
            if (dialogResult == DialogResult.OK)
            {
                UpdatePageItemInList(pageItem, listViewItem);
                listViewControl.Invalidate(listViewItem.Bounds);
                listViewControl.Update();
            }
        }

        /// <summary>
        /// Creates an unsaved article for this page and area in the chosen style, shows it in the
        /// edit dialog, and only on OK stores it and adds a selected row. On cancel the object is
        /// simply dropped.
        /// </summary>
        void InsertArticle(string styleName)
        {
            // The style supplies meta info and the caching flag, which are copied onto the new
            // item below.
            WebArticleStyle style = Host.Current.WebProject.StyleManager.GetArticleStyleByName(styleName);

            WebArticle pageItem = new WebArticle(_parentPage);
            pageItem.PageID = _parentPage.ID;
            pageItem.AreaName = _areaInfo.Name;
            pageItem.StyleName = styleName;

            pageItem.MetaInfo = style.PageItemMetaInfo;
            pageItem.DontCache = style.DontCachePageItem;
            pageItem.SetDefaultItemTemplate();
            // The new item gets the highest existing position in the area plus one: with positions
            // up to 5 it gets 6, so it sorts after every existing item.
            pageItem.OrderPosition = Host.Current.WebProject.PageItemManager.GetHighestPageItemPosition(_parentPage, _areaInfo.Name) + 1;
            // Style defaults are filled after the template and position are set and before the
            // dialog opens, so the user sees them.
            Host.Current.WebProject.PageItemManager.FillDefaultValuesFromStyle(pageItem);

            using (ArticleEditForm dlg = new ArticleEditForm())
            {
                // to display default string values:
                dlg.PageItem = pageItem;
                
                // FindForm makes the containing form the owner of the dialog.
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    dlg.DecideAndStore(pageItem);
                    // Insert is called with simpleStoreOnly true, so it uses SimpleStore after the
                    // style check.
                    ListViewItem li = Insert(pageItem, true);
                    listViewControl.SelectItemIntelli(li);
                    listViewControl.Invalidate(li.Bounds);
                    listViewControl.Update();
                }
            }
        }

        /// <summary>
        /// Mirrors InsertArticle for database items. Unlike the article path, no default template
        /// is set and style defaults are not filled before the dialog.
        /// </summary>
        void InsertDatabase(string styleName)
        {
            WebDatabaseStyle style = Host.Current.WebProject.StyleManager.GetDatabaseStyleByName(styleName);

            WebDatabase pageItem = new WebDatabase(_parentPage);
            pageItem.PageID = _parentPage.ID;
            pageItem.AreaName = _areaInfo.Name;
            pageItem.StyleName = styleName;

            pageItem.MetaInfo = style.PageItemMetaInfo;
            pageItem.DontCache = style.DontCachePageItem;
            // Same placement rule as for articles: highest position in the area plus one.
            pageItem.OrderPosition = Host.Current.WebProject.PageItemManager.GetHighestPageItemPosition(_parentPage, _areaInfo.Name) + 1;

            using (DatabaseEditForm dlg = new DatabaseEditForm())
            {
                dlg.PageItem = pageItem;
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    dlg.DecideAndStore(pageItem);
                    ListViewItem li = Insert(pageItem, true);
                    listViewControl.SelectItemIntelli(li);
                    listViewControl.Invalidate(li.Bounds);
                    listViewControl.Update();
                }
            }
        }

        /// <summary>
        /// The form article comes ready-made from the page item manager for the parent page and
        /// chosen form asset. Only its order position is set here, again as the highest position
        /// plus one.
        /// </summary>
        void InsertForm(WebFormAsset formAsset)
        {
            WebArticle pageItem = Host.Current.WebProject.PageItemManager.FactoryFormArticle(_parentPage, formAsset);
            pageItem.OrderPosition = Host.Current.WebProject.PageItemManager.GetHighestPageItemPosition(_parentPage, _areaInfo.Name) + 1;

            using (ArticleEditForm dlg = new ArticleEditForm())
            {
                dlg.PageItem = pageItem;
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    dlg.DecideAndStore(pageItem);
                    ListViewItem li = Insert(pageItem, true);
                    listViewControl.SelectItemIntelli(li);
                    listViewControl.Invalidate(li.Bounds);
                    listViewControl.Update();
                }
            }
        }

        /// <summary>
        /// Checks that the item's style is allowed in this area, attaches the item to this page and
        /// area, stores it, then adds a row, sorts and selects it. When the style check fails it
        /// throws a MessageBoxException before the item is attached or stored here.
        /// </summary>
        ListViewItem Insert(WebPageItem pageItem, bool simpleStoreOnly)
        {
            WebArticleStyle style;

            // is it compatible with the areas or is that area forbidden?
            if (pageItem.Type == PageItemType.Article)
            {
                // Articles are checked against the article style names valid for this page and
                // area, restricted to defaults.
                WebArticle article = pageItem as WebArticle;

                // An empty list means no restriction, because the check below needs at least one
                // name before it rejects anything.
                List<string> availableStyleNames =
                    new List<string>(
                        Host.Current.WebProject.PageManager.GetValidArticleStyleNames(
                            _parentPage, 
                            _areaInfo.Name,
                            defaultOnly: true));

                // A style is rejected only when the list is non-empty and lacks the item's style
                // name. An article whose style has VisibilityKind SpecialMaybe is still accepted.
                // Example: valid {"A","B"} with style "C" throws unless C is SpecialMaybe.
                if ((availableStyleNames.Count > 0) && (!availableStyleNames.Contains(article.StyleName)))
                {
                    style = article.GetStyle();
                    if (style.VisibilityKind != WebStyleVisibilityKind.SpecialMaybe)
                    {
                        throw new MessageBoxException(Resources.Str_UIMain_ArticleStyleNotAllowed, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Every non-article item is treated as a WebDatabase and checked against the valid
                // database style names. There is no SpecialMaybe exemption on this side.
                WebDatabase database = pageItem as WebDatabase;
                List<string> availableStyleNames =
                    new List<string>(
                        Host.Current.WebProject.PageManager.GetValidDatabaseStyleNames(
                            _parentPage, 
                            _areaInfo.Name,
                            defaultOnly: true));
                
                if ((availableStyleNames.Count > 0) && (!availableStyleNames.Contains(database.StyleName)))
                {
                    throw new MessageBoxException(Resources.Str_UIMain_DatabaseStyleNotAllowed, MessageBoxIcon.Error);
                }
            }

            // Page and area are reassigned so that items pasted from another page or area now
            // belong to this one.
            pageItem.Page = _parentPage;
            pageItem.AreaName = _areaInfo.Name;

            // The insert dialogs pass true and use SimpleStore. Paste passes false and uses the
            // full Store.
            if (simpleStoreOnly)
            {
                pageItem.SimpleStore();
            }
            else
            {
                pageItem.Store();
            }

            ListViewItem li;
            using (new TemporaryRedrawPauser(listViewControl))
            {
                // The new row goes in at the first selected index, or at the end when nothing is
                // selected. With four rows and row 1 selected, it lands at 1 and pushes the old
                // row 1 down; with no selection it lands at 4.
                int index;
                if (listViewControl.SelectedItems.Count > 0)
                {
                    index = listViewControl.SelectedIndices[0];
                }
                else
                {
                    index = listViewControl.Items.Count;
                }

                li = InsertPageItemToList(index, pageItem);
                // This runs synchronously between placing the row and sorting, so whatever it does
                // to order positions is finished before the sorter reads the items.
                listViewControl.EnsureItemsOrderPositionsSet(AsynchronousMode.Synchronous);
                Sort();
                // The new row ends up as the single selected item.
                ExtendedListViewControl.SafeSelectSingleItem(li);
            }

            Host.Current.MainForm.ClearGuiCache();

            return li;
        }

        /// <summary>
        /// Assigning a comparer to ListViewItemSorter sorts the list at once. Setting it back to
        /// null stops later Insert or Add calls from being re-sorted automatically, so rows keep
        /// their insertion place until the next Sort.
        /// </summary>
        void Sort()
        {
            listViewControl.ListViewItemSorter = new PageItemSorter();
            listViewControl.ListViewItemSorter = null;
        }

        /// <summary>
        /// Orders rows by their Tags' WebPageItem.CompareTo. Null arguments come first, and two
        /// nulls compare equal.
        /// </summary>
        private class PageItemSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                if ((x == null) && (y == null))
                {
                    return 0;
                }
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                { 
                    return 1;
                }

                ListViewItem item1 = (ListViewItem)x;
                ListViewItem item2 = (ListViewItem)y;
                WebPageItem pageItem1 = (WebPageItem)item1.Tag;
                WebPageItem pageItem2 = (WebPageItem)item2.Tag;

                return pageItem1.CompareTo(pageItem2);
            }
        }

        /// <summary>
        /// Only the sign of by matters: a positive value moves the first selected row down one
        /// place, and zero or a negative value moves it up one. An empty selection throws at
        /// SelectedItems[0].
        /// </summary>
        void MoveSelectedItemBy(int by)
        {
            ListViewItem item = listViewControl.SelectedItems[0];
            WebPageItem pageItem = item.Tag as WebPageItem;
            // The access check object for editing this item wraps the whole move and is disposed
            // when the block ends.
            using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
            {
                using (new TemporaryRedrawPauser(listViewControl))
                {
                    // Order positions are ensured both before and after the move, so the positions
                    // match the row order on both sides of it.
                    listViewControl.EnsureItemsOrderPositionsSet(AsynchronousMode.Synchronous);
                    if (by > 0)
                    {
                        listViewControl.MoveItemDownByOne(listViewControl.SelectedItems[0]);
                    }
                    else
                    {
                        listViewControl.MoveItemUpByOne(listViewControl.SelectedItems[0]);
                    }
                    listViewControl.EnsureItemsOrderPositionsSet(AsynchronousMode.Synchronous);
                    // Scrolls the list if the moved row left the visible area.
                    item.EnsureVisible();
                }
            }
            // The GUI cache is cleared after the move, when the access check has been disposed.
            Host.Current.MainForm.ClearGuiCache();
        }

        /// <summary>
        /// No selection attaches the no-item strip. Otherwise the type of the first selected row
        /// decides: Article gets the article strip and any other type gets the database strip. A
        /// mixed selection therefore follows the first row's type.
        /// </summary>
        void ConfigureContextMenuStrips()
        {
            if (listViewControl.SelectedItems.Count <= 0)
            {
                listViewControl.ContextMenuStrip = noItemContextMenuStrip;
                return;
            }

            WebPageItem pageItem = (WebPageItem)listViewControl.SelectedItems[0].Tag;
            if (pageItem.Type == PageItemType.Article)
            {
                listViewControl.ContextMenuStrip = articleContextMenuStrip;
            }
            else
            {
                listViewControl.ContextMenuStrip = databaseContextMenuStrip;
            }
        }

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// Answers only for the commands listed below, setting isEnabled and returning
        /// WasProcessed. Any other command returns ContinueRouting so that the engine asks further
        /// targets.
        /// </summary>
        public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            // Insert, move and properties need a project that is loaded and not empty.
            bool webProjectLoadedAndNotEmpty = Host.Current.WebProject.IsLoaded && (!Host.Current.WebProject.IsEmpty);
            bool oneItemSelected = listViewControl.SelectedItems.Count == 1;
            bool anyItemSelected = (listViewControl.SelectedItems.Count > 1);
            // anyItemSelected is true only for two or more rows, so anySelection means one or
            // more: 0 rows gives false, 1 row gives true through oneItemSelected, 3 rows gives
            // true through anyItemSelected.
            bool anySelection = oneItemSelected ? true : anyItemSelected;

            // unlimitedActiveObjects needs both a desktop installation and the CmsWebCoresLimited
            // code.
            bool unlimitedActiveObjects = Host.Current.IsDesktopInstallation && LicensingManager.Current.HasLicenseCode(LicenseCodes.CmsWebCoresLimited);
            bool twentyFiveActiveObjects = (!unlimitedActiveObjects) && LicensingManager.Current.HasLicenseCode(LicenseCodes.ModuleActiveObjects25);
            // tenActiveObjects holds only when unlimitedActiveObjects is false and either the 25
            // or the 10 active-objects code is present. InsertNewDatabase below depends on it.
            bool tenActiveObjects = (!unlimitedActiveObjects) && (twentyFiveActiveObjects || LicensingManager.Current.HasLicenseCode(LicenseCodes.ModuleActiveObjects10));

            if (command == AppCommandTypes.Copy)
            {
                isEnabled = anySelection;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut)
            {
                isEnabled = anySelection;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste)
            {
                // Paste depends only on whether a page item is on the clipboard, not on the
                // selection.
                isEnabled = ProducerClipboard.IsPageItemOnClipboard;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete)
            {
                isEnabled = anySelection;
                return UICommandResultInformation.WasProcessed;
            }
            // Enabled only for exactly one selected row whose item is an article.
            if (command == AppCommandTypes.EditArticleExternally)
            {
                bool enabled = false;
                if (oneItemSelected)
                {
                    WebPageItem pageItem = (WebPageItem)listViewControl.SelectedItems[0].Tag;
                    enabled = (pageItem.Type == PageItemType.Article);
                }
                isEnabled = enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertActiveObject)
            {
                // InsertActiveObject is always reported as enabled. The license check happens
                // inside its click handler.
                isEnabled = true;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertForm)
            {
                isEnabled = webProjectLoadedAndNotEmpty;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertNewArticle)
            {
                isEnabled = webProjectLoadedAndNotEmpty;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertNewDatabase)
            {
                isEnabled = 
                    webProjectLoadedAndNotEmpty && 
                    tenActiveObjects;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveDown)
            {
                // Moving needs exactly one selected row and at least two rows in the list. This
                // answer is also what UpdateUI receives for the move menu items.
                isEnabled = webProjectLoadedAndNotEmpty && oneItemSelected && (listViewControl.Items.Count > 1);
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = webProjectLoadedAndNotEmpty && oneItemSelected && (listViewControl.Items.Count > 1);
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Properties)
            {
                isEnabled = webProjectLoadedAndNotEmpty && oneItemSelected;
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Runs each owned command by clicking the matching article-strip menu item, so the same
        /// handler runs as for a mouse click. The database-strip items are wired to the same
        /// handlers. Unknown commands continue routing.
        /// </summary>
        public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.Copy)
            {
                copyArticleToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut)
            {
                cutArticleToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete)
            {
                deleteArticleToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste)
            {
                // Paste uses the no-item strip's item, which is wired to the same paste handler as
                // the other strips.
                pasteNoItemToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.EditArticleExternally)
            {
                editArticleExternalToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertForm)
            {
                insertFormToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertNewArticle)
            {
                insertNewArticleToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertNewDatabase)
            {
                insertNewDatabaseToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.InsertActiveObject)
            {
                // The active-object handler is called directly with null arguments; it does not
                // read them.
                insertActiveObjectToolStripMenuItem_Click(null, null);
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveDown)
            {
                moveArticleDownToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveUp)
            {
                moveArticleUpToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Properties)
            {
                articlePropertiesToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// The list view is the control this routing target reports to the engine.
        /// </summary>
        public Control ObservableControl
        {
            get
            {
                return listViewControl;
            }
        }

        #endregion

        #region context menu item code

        /// <summary>
        /// The page-level EditPageItem access check wraps both the style choice and the insert.
        /// Cancelling the style dialog inserts nothing.
        /// </summary>
        public void insertNewArticleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {
                using (PageItemStyleSelectForm dlg = new PageItemStyleSelectForm())
                {
                    // The style dialog is initialized with the page, area and item type.
                    dlg.Initialize(_parentPage, _areaInfo.Name, PageItemType.Article);

                    if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        InsertArticle(dlg.StyleName);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as inserting an article, with the style dialog initialized for databases and
        /// InsertDatabase called on OK.
        /// </summary>
        public void insertNewDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {
                using (PageItemStyleSelectForm dlg = new PageItemStyleSelectForm())
                {
                    dlg.Initialize(_parentPage, _areaInfo.Name, PageItemType.Database);
                    if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        InsertDatabase(dlg.StyleName);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a form asset, owned by ParentForm rather than FindForm, and inserts
        /// it through InsertForm inside the page-level access check.
        /// </summary>
        public void insertFormToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {

                using (FormSelectForm dlg = new FormSelectForm())
                {
                    if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        WebFormAsset formAsset = dlg.FormAsset;
                        InsertForm(formAsset);
                    }
                }
            }
        }

        /// <summary>
        /// The license check runs before the access check and the dialog. The dialog yields an
        /// article style or a database style; if the article style is set it wins, otherwise the
        /// database style is inserted.
        /// </summary>
        public void insertActiveObjectToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Host.Current.MainForm.CheckInformHasModuleLicenseCodeActiveObjectCount();
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {
                using (InsertActiveObjectForm dlg = new InsertActiveObjectForm())
                {
                    dlg.Initialize();
                    if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        WebArticleStyle articleStyle = dlg.ArticleStyleToInsert;
                        WebDatabaseStyle databaseStyle = dlg.DatabaseStyleToInsert;

                        if (articleStyle != null)
                        {
                            InsertArticle(articleStyle.Name);
                        }
                        else
                        {
                            InsertDatabase(databaseStyle.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads page item IDs and a process flag from the producer clipboard. Copy puts true
        /// there, which clones each item into this area; cut puts false, which moves each item
        /// here. Each pasted item gets the next position after the area's highest: with a highest
        /// of 7, three items get 8, 9 and 10.
        /// </summary>
        public void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {
                IntCollection pageItemIDs;
                bool process;
                if (ProducerClipboard.GetPageItemsFromClipboard(out pageItemIDs, out process))
                {
                    ListViewItem li = null;
                        
                    int newHighest = Host.Current.WebProject.PageItemManager.GetHighestPageItemPosition(_parentPage, _areaInfo.Name) + 1;

                    using (new TemporaryRedrawPauser(listViewControl))
                    {
                        foreach (int pageItemID in pageItemIDs)
                        {
                            // Each ID is reloaded at the current version. IDs that resolve to null
                            // or empty items are skipped and keep no position.
                            WebPageItem pageItem = Host.Current.WebProject.PageItemManager.GetPageItemByID(pageItemID, VersioningVersion.Current);
                            if (!DBObjectBase.IsNullOrEmpty(pageItem))
                            {
                                if (process)
                                {
                                    // The license check runs once for every copied item, not once
                                    // per paste.
                                    Host.Current.MainForm.CheckInformHasModuleLicenseCodeActiveObjectCount();

                                    // The clone gets a deep copy of the original's content, using
                                    // the original's page, and is then stored in full by Insert
                                    // with simpleStoreOnly false.
                                    WebPageItem newpageItem = (WebPageItem)pageItem.Clone();
                                    newpageItem.CopyAndStoreDeepFrom(pageItem, pageItem.Page);
                                    newpageItem.OrderPosition = newHighest;
                                    newHighest++;
                                    li = Insert(newpageItem, false);
                                }
                                else 
                                {
                                    // A cut item already on this page and in this area is left as
                                    // it is, so pasting it back where it came from changes
                                    // nothing.
                                    if ((_parentPage.ID != pageItem.PageID) || (_areaInfo.Name != pageItem.AreaName))
                                    {
                                        // The old page and area are saved first, because they are
                                        // overwritten below and are needed to find the old row.
                                        int oldPageID = pageItem.PageID;
                                        string oldAreaName = pageItem.AreaName;

                                        pageItem.AreaName = _areaInfo.Name;
                                        pageItem.PageID = _parentPage.ID;
                                        pageItem.OrderPosition = newHighest;
                                        newHighest++;

                                        // The return value is not kept here, so for moved items li
                                        // stays null and the selection code below does not run for
                                        // them.
                                        Insert(pageItem, false);

                                        // Only a move within the same page to another area removes
                                        // the old row, from the list that the main form's area tab
                                        // control returns for the old area name. Moves from
                                        // another page leave other lists alone.
                                        if ((pageItem.PageID == oldPageID) && (pageItem.AreaName != oldAreaName))
                                        {
                                            // remove it from the old area list view
                                            AreaPageItemListUserControl listView = Host.Current.MainForm.AreaTabControl.GetAreaListByName(oldAreaName);
                                            ListViewItem item = listView.GetListViewItemByPageItemID(pageItem.ID);
                                            item.Remove();
                                        }
                                        // Runs inside the loop after each moved item. The
                                        // remaining IDs still come from the pageItemIDs already
                                        // read.
                                        Clipboard.Clear();
                                    }
                                }

                                if (li != null)
                                {
                                    // The row of the first clipboard ID is selected and later rows
                                    // are deselected. The comparison is by value, so a repeated
                                    // first ID is selected too.
                                    if (pageItemID == pageItemIDs[0])
                                    {
                                        ExtendedListViewControl.SafeSelectSingleItem(li);
                                    }
                                    else
                                    {
                                        li.Selected = false;
                                    }
                                }
                            }
                        }
                        if (li != null)
                        {
                            // After the loop the last inserted row becomes the single selection.
                            // Pasting copies of IDs 5 then 9 leaves 9's row selected.
                            ExtendedListViewControl.SafeSelectSingleItem(li);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits only the first selected row. With no selection it does nothing.
        /// </summary>
        public void propertiesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (listViewControl.SelectedItems.Count > 0)
            {
                EditPageItem(listViewControl.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Every selected item must pass an edit access check before its ID is added. The IDs go on
        /// the clipboard with false, which marks a move for paste. The rows stay in this list until
        /// the paste moves them.
        /// </summary>
        public void cutArticleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {
                IntCollection pageItemIDs = new IntCollection();
                foreach (ListViewItem item in listViewControl.SelectedItems)
                {
                    WebPageItem pageItem = (WebPageItem)item.Tag;
                    using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
                    {
                        pageItemIDs.Add(pageItem.ID);
                    }
                }
                ProducerClipboard.PutPageItemsOnClipboard(pageItemIDs, false);
                // Marks routing state dirty so that paste and related commands are re-evaluated.
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        /// <summary>
        /// Copies the IDs of all selected rows with true, which marks a copy for paste. There is no
        /// access check and nothing changes until paste.
        /// </summary>
        public void copyArticleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (WaitCursor cur = new WaitCursor(this))
            {
                IntCollection pageItemIDs = new IntCollection();
                foreach (ListViewItem item in listViewControl.SelectedItems)
                {
                    WebPageItem pageItem = (WebPageItem)item.Tag;
                    pageItemIDs.Add(pageItem.ID);
                }
                ProducerClipboard.PutPageItemsOnClipboard(pageItemIDs, true);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        /// <summary>
        /// Shows the selected items in the deletion dialog. OK deletes them one by one, Retry
        /// navigates to the page and item the dialog reports, and any other result does nothing.
        /// With no selection no dialog appears.
        /// </summary>
        public void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // FIRST CHECK IF ANYTHING IS USING THE PAGE ITEM !
            WebPageItemCollection pageItems = new WebPageItemCollection();

            foreach (ListViewItem item in listViewControl.SelectedItems)
            {
                WebPageItem pageItem = item.Tag as WebPageItem;
                pageItems.Add(pageItem);
            }
            if (pageItems.Count > 0)
            {
                using (DeleteUsedElementForm dlg = new DeleteUsedElementForm())
                {
                    dlg.SetElement(pageItems);
                    DialogResult dialogResult = dlg.ShowDialog(this.ParentForm);
                    if (dialogResult == DialogResult.OK)
                    {
                        using (new TemporaryRedrawPauser(listViewControl))
                        {
                            // Always takes SelectedItems[0], because item.Remove shrinks the
                            // selection and a foreach over the changing collection would fail.
                            while (listViewControl.SelectedItems.Count > 0)
                            {
                                ListViewItem item = listViewControl.SelectedItems[0];
                                WebPageItem pageItem = (WebPageItem)item.Tag;

                                // Every deletion runs inside its own delete access check for that
                                // item.
                                using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Delete, pageItem))
                                {
                                    pageItem.Delete();
                                    item.Remove();
                                }
                            }
                        }
                    }
                    else if (dialogResult == DialogResult.Retry)
                    {
                        // go there
                        DeleteUsedElementForm.Goto(dlg.PageID, dlg.PageItemID);
                    }
                }
            }
        }

        /// <summary>
        /// Flips IsActive on each selected item independently, so a mixed selection swaps states:
        /// active items become inactive and inactive items become active. Each item is stored and
        /// its row refreshed.
        /// </summary>
        public void setActiveInactiveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {
                // The batch guard is sized to the selection count and told the current item and
                // index at each step.
                using (BatchProcessingGuard bpg = new BatchProcessingGuard(listViewControl.SelectedItems.Count))
                {
                    using (new TemporaryRedrawPauser(listViewControl))
                    {
                        foreach (ListViewItem item in listViewControl.SelectedItems)
                        {
                            WebPageItem pageItem = (WebPageItem)item.Tag;
                            bpg.CurrentlyProcessedItem = pageItem;
                            using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
                            {
                                pageItem.IsActive = !pageItem.IsActive;
                                pageItem.Store();
                            }
                            UpdatePageItemInList(pageItem, item);
                            bpg.IncrementCurrentlyProcessedItemIndex();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one ID string per selected article through WebHelper and joins the strings with
        /// newlines; other item types are skipped. TrimEnd drops the trailing newline, so two
        /// articles give "a" newline "b". With no articles the clipboard is left untouched.
        /// </summary>
        public void copyUrlToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            string text = String.Empty;
            foreach (ListViewItem item in listViewControl.SelectedItems)
            {
                WebPageItem pageItem = (WebPageItem)item.Tag;
                if (pageItem.Type == PageItemType.Article)
                {
                    string line = WebHelper.BuildObjectIDString(pageItem as WebArticle);
                    text = text + line + Environment.NewLine;
                }
            }
            text = text.TrimEnd();
            if (String.IsNullOrEmpty(text) == false)
            {
                Clipboard.SetText(text);
            }
        }
        
        /// <summary>
        /// Moves the selected row up one place through MoveSelectedItemBy.
        /// </summary>
        public void moveUpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            MoveSelectedItemBy(-1);
        }

        /// <summary>
        /// Moves the selected row down one place through MoveSelectedItemBy.
        /// </summary>
        public void moveDownToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            MoveSelectedItemBy(1);
        }

        /// <summary>
        /// The page-level check wraps all items, and each selected article also gets its own edit
        /// check before the external edit manager starts editing it. Non-articles are skipped.
        /// </summary>
        public void editArticleExternalToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (Host.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, _parentPage))
            {
                foreach (ListViewItem item in listViewControl.SelectedItems)
                {
                    WebPageItem pageItem = (WebPageItem)item.Tag;
                    if (pageItem.Type == PageItemType.Article)
                    {
                        using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
                        {
                            Host.Current.ExternEditManager.StartEditingItem(pageItem as WebArticle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands the read-back to the routing engine, so whichever target handles
        /// ReadBackExternallyEditedArticle runs it.
        /// </summary>
        public void readBackExternallyEditedArticleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ReadBackExternallyEditedArticle);
        }

        /// <summary>
        /// Collects the selected items, each under an edit access check, and has the main form
        /// forward them. On OK every selected row is refreshed from its Tag.
        /// </summary>
        private void forwardArticleForReleasingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WebPageItemCollection pageItems = new WebPageItemCollection();
            foreach (ListViewItem item in listViewControl.SelectedItems)
            {
                WebPageItem pageItem = item.Tag as WebPageItem;
                using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
                {
                    pageItems.Add(pageItem);
                }
            }
            DialogResult dialogResult = Host.Current.MainForm.ForwardPageItems(pageItems);
            if (dialogResult == DialogResult.OK)
            {
                using (new TemporaryRedrawPauser(listViewControl))
                {
                    foreach (ListViewItem item in listViewControl.SelectedItems)
                    {
                        UpdatePageItemInList(item);
                    }
                }
            }
        }

        /// <summary>
        /// Database items share the article forwarding logic.
        /// </summary>
        private void forwardDatabaseForReleasingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            forwardArticleForReleasingToolStripMenuItem_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// On load the column is sized, a context menu strip is chosen for the current selection,
        /// and menu states are set.
        /// </summary>
        private void PageItemListUserControl_Load(object sender, System.EventArgs e)
        {
            listViewControl_SizeChanged(null, null);
            ConfigureContextMenuStrips();
            UpdateUI();
        }

        private void listViewControl_SizeChanged(object sender, System.EventArgs e)
        {
            // Column widths are recomputed with a factor of 0.99 on every size change.
            FormHelper.ResizeListViewColumns(listViewControl, 0.99);
        }

        /// <summary>
        /// Order matters: routing state is marked dirty and the context menu is rechosen before
        /// AfterSelect subscribers run, and UpdateUI then refreshes the menu states for the new
        /// selection.
        /// </summary>
        private void listViewControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UICommandRoutingEngine.Current.NotifyStateDirty();

            ConfigureContextMenuStrips();
            if (_afterSelect != null)
            {
                _afterSelect(sender, e);
            }
            this.UpdateUI();
        }

        /// <summary>
        /// Double-click edits the first selected row, the same as the properties menu item.
        /// </summary>
        private void listViewControl_DoubleClick(object sender, EventArgs e)
        {
            if (listViewControl.SelectedItems.Count > 0)
            {
                EditPageItem(listViewControl.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Enter edits the first selected row; other keys are ignored.
        /// </summary>
        private void listViewControl_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (listViewControl.SelectedItems.Count > 0))
            {
                EditPageItem(listViewControl.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Reads SelectedItems[0] without a count check; UpdateUI enables this item only for
        /// exactly one selection. On OK the row is refreshed, version IDs are stored only when the
        /// item is dirty, and the menu states are recomputed.
        /// </summary>
        private void articleShowVersionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListViewItem item = listViewControl.SelectedItems[0];
            WebPageItem pageItem = (WebPageItem)item.Tag;

            using (WorkflowStackAndHistoryForm stackAndHistoryForm = new WorkflowStackAndHistoryForm())
            {
                stackAndHistoryForm.Entity = pageItem;
                if (stackAndHistoryForm.ShowDialog(this) == DialogResult.OK)
                {
                    UpdatePageItemInList(pageItem, item);
                    if (pageItem.CommitState == CommitState.Dirty)
                    {
                        // otherwise we overwrite the hash code of a
                        // rolled-back-to version
                        pageItem.StoreVersionIDs();
                    }
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Every selected item must pass a release access check before the main form releases the
        /// collection. On OK every selected row is refreshed.
        /// </summary>
        private void articleReleaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WebPageItemCollection pageItems = new WebPageItemCollection();
            foreach (ListViewItem item in listViewControl.SelectedItems)
            {
                WebPageItem pageItem = item.Tag as WebPageItem;
                using (Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Release, pageItem))
                {
                    pageItems.Add(pageItem);
                }
            }
            DialogResult dialogResult = Host.Current.MainForm.ReleasePageItems(pageItems);
            if (dialogResult == DialogResult.OK)
            {
                using (new TemporaryRedrawPauser(listViewControl))
                {
                    foreach (ListViewItem item in listViewControl.SelectedItems)
                    {
                        UpdatePageItemInList(item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Database items show versions through the article handler.
        /// </summary>
        private void databaseShowVersionsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            articleShowVersionsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Database items are released through the article handler.
        /// </summary>
        private void databaseReleaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            articleReleaseToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The no-item strip passes no context to its menu extensions.
        /// </summary>
        private static object noItemContextMenuExternderMenu_NeedContext()
        {
            return null;
        }

        /// <summary>
        /// Returns the first selected item's ID boxed as an object, or 0 when nothing is selected.
        /// </summary>
        private object articleContextMenuExternderMenu_NeedContext()
        {
            if (listViewControl.SelectedItems.Count > 0)
            {
                WebPageItem pageItem = (WebPageItem)listViewControl.SelectedItems[0].Tag;
                return pageItem.ID;
            }
            return 0;
        }

        /// <summary>
        /// Same as the article callback: the first selected ID, or 0.
        /// </summary>
        private object databaseContextMenuExternderMenu_NeedContext()
        {
            if (listViewControl.SelectedItems.Count > 0)
            {
                WebPageItem pageItem = (WebPageItem)listViewControl.SelectedItems[0].Tag;
                return pageItem.ID;
            }
            return 0;
        }
    }
}
