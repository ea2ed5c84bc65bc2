/*
 * Shows the page items (articles and databases) of one area of a web page in a single-column list
 * and offers editing commands for them through three right-click menus. Refill loads and sorts the
 * items and remembers the area and page, so the parameterless Refill can reload them later. The
 * command routing engine calls CheckCommandEnabled and ExecuteCommand; ExecuteCommand clicks the
 * matching article-menu button, so routed commands and menu clicks reach the same handlers. Most
 * handlers create a fresh controller from the Operations namespace, passing the host's thread pool
 * manager and this control. Each selection change picks the popup menu for the selected item's
 * type and refreshes which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZetaAsync;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.CommandRouting;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.ExtendedControls;
using SolsaRel.General;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.AreaSection.Operations;
using NorvoFen.Main.Main.MainWindow;

namespace NorvoFen.Main.Main.AreaSection.Combined
{
    /// <summary>
    /// Also registers itself as a command routing target, so application-wide commands such as Copy
    /// or Delete reach this list while the engine routes to it.
    /// </summary>
    public class AreaPageItemListUserControl : FocusHandlingUserControlBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Created only outside design mode, so it stays null in the designer; selection changes
        /// use it to move focus to the header.
        /// </summary>
        private readonly HeaderFocusHelper _headerFocusHelper;
        /// <summary>
        /// The page passed to the last Refill(areaInfo, parentPage); stays null until then, and the
        /// parameterless Refill and external editing depend on it.
        /// </summary>
        private WebPage _parentPage = null;
        /// <summary>
        /// The menu that the next right-click shows; it is set on Load and on every selection
        /// change, so it always matches the current selection.
        /// </summary>
        private PopupMenu _popupMenu;

        public AreaPageItemListUserControl()
        {
            // The designer components must exist before the helper below wraps groupControl.
            this.InitializeComponent();

            if (!DesignMode)
            {
                // Registration is skipped in the designer so a design-time instance never receives
                // routed commands.
                UICommandRoutingEngine.Current.AddTarget(this);
                _headerFocusHelper = new HeaderFocusHelper(this.groupControl, this);
            }
        }

        /// <summary>
        /// Exposes the inner list view so the area operation controllers can read and change its
        /// items and selection.
        /// </summary>
        public NorvoFen.RuntimeGui.ExtendedControls.ExtendedListViewControl ListViewControl
        {
            get { return this.listViewControl; }
        }

        /// <summary>
        /// Kept on the inner list view rather than in a field of this class, so that control can
        /// use the area too; only Refill sets it.
        /// </summary>
        public WebPageAreaInfo AreaInfo
        {
            get { return this.listViewControl.AreaInfo; }
            private set { this.listViewControl.AreaInfo = value; }
        }

        /// <summary>
        /// Refreshes the enabled state of every menu button and then passes the same update on to
        /// the main form. Nothing runs in the designer, while the host is shutting down, or when
        /// the update controller turns the update down.
        /// </summary>
        public override void  DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode &&
                !((RuntimeBaseHost) MainHost.Current).IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // Buttons that occur in more than one menu are set in one chained assignment,
                    // so each copy of a command has the same state.
                    var ssc = MainHost.Current.CommonUIStateContext;
                    
                    this.buttonArticleNewArticle.Enabled = this.buttonDatabaseNewArticle.Enabled = this.buttonNoItemNewArticle.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewArticle);
                    // Paste does not ask the routing engine; it depends only on a loaded project
                    // and page item data on the producer clipboard.
                    this.buttonArticlePaste.Enabled = this.buttonDatabasePaste.Enabled = this.buttonNoItemPaste.Enabled = ssc.IsWebProjectLoaded && ProducerClipboard.IsPageItemOnClipboard;
                    this.buttonArticleReadBackExternal.Enabled = this.buttonDatabaseReadBackExternally.Enabled = this.buttonNoItemReadBackExternalArticle.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ReadBackExternallyEditedArticle);

                    this.buttonArticleProperties.Enabled = this.buttonDatabaseProperties.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);

                    this.buttonArticleCut.Enabled = this.buttonDatabaseCut.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);
                    this.buttonArticleCopy.Enabled = this.buttonDatabaseCopy.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);
                    this.buttonArticleDelete.Enabled = this.buttonDatabaseDelete.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);
                    
                    // Set from the selection count here rather than from the routing engine; any
                    // selection of one or more items enables it.
                    this.buttonArticleSetActiveInactive.Enabled = this.buttonDatabaseSetActiveInactive.Enabled = ssc.IsWebProjectLoaded && (this.listViewControl.SelectedItems.Count > 0);

                    // CheckCommandEnabled below returns ContinueRouting for CopyUrl and
                    // ReadBackExternallyEditedArticle, so their state comes from whichever other
                    // target the engine asks.
                    this.buttonArticleCopyUrl.Enabled = this.buttonDatabaseCopyUrl.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CopyUrl);

                    this.buttonArticleMoveUp.Enabled = this.buttonDatabaseMoveUp.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);
                    this.buttonArticleMoveDown.Enabled = this.buttonDatabaseMoveDown.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);

                    // Only the article menu contains this button, so there is no database or
                    // no-item copy to set.
                    this.buttonArticleEditExternally.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditArticleExternally);

                    if (MainHost.Current != null)
                    {
                        if(MainHost.Current.ApplicationContext.MainForm != null)
                        {
                            ((MainForm)MainHost.Current.ApplicationContext.MainForm).DoUpdateUI(information);
                        }
                    }
                }
            }
        }

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// Answers the routing engine's question of whether a command can run now, by setting
        /// isEnabled and returning WasProcessed for the commands this list handles. Commands it
        /// does not handle return ContinueRouting and leave isEnabled unchanged, so the engine can
        /// go on to other targets.
        /// </summary>
        public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            // A project that is loaded but empty counts as not loaded for inserting, moving and
            // properties.
            var isProjectWebLoaded = MainHost.Current.WebProject.IsLoaded && (!MainHost.Current.WebProject.IsEmpty);
            var isSingleSelect = (this.listViewControl.SelectedItems.Count == 1);
            var isMultiSelect = (this.listViewControl.SelectedItems.Count > 1);
            // True for any selection of one or more items. For example, with three items selected
            // isSingleSelect is false and isMultiSelect is true, so Copy, Cut, Delete and
            // SetActiveInactive are enabled while Properties, MoveUp and MoveDown are not.
            var isSelect = (isSingleSelect ? true : isMultiSelect);
            
            if (command == AppCommandTypes.Copy)
            {
                isEnabled = isSelect;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Cut)
            {
                isEnabled = isSelect;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Paste)
            {
                // Unlike the other branches, Paste does not depend on the selection, so pasting
                // into an empty list is possible.
                isEnabled = ProducerClipboard.IsPageItemOnClipboard;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                isEnabled = isSelect;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.EditArticleExternally)
            {
                var v = false;
                // External editing needs exactly one selected item, and it has to be an article;
                // databases and multiple selections disable it.
                if(isSingleSelect)
                {
                    // Every list item's Tag holds its WebPageItem, set in UpdatePageItemInList.
                    var pageItem = ((WebPageItem)this.listViewControl.SelectedItems[0].Tag);
                    v = pageItem.Type == PageItemType.Article;
                }
                isEnabled = v;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.InsertNewArticle)
            {
                isEnabled = isProjectWebLoaded;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveDown)
            {
                // Moving needs exactly one selected item and at least two items in the list; the
                // position of the selected item is not checked, so the first item can still
                // request MoveUp.
                isEnabled = (isProjectWebLoaded && isSingleSelect && (this.listViewControl.Items.Count > 1));
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = (isProjectWebLoaded && isSingleSelect && (this.listViewControl.Items.Count > 1));
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.SetActiveInactive)
            {
                isEnabled = isSelect;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                // Enabled only when the project is loaded and exactly one item is selected.
                isEnabled = (isProjectWebLoaded == false) ? false : isSingleSelect;
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return UICommandResultInformation.ContinueRouting;
            }
        }

        /// <summary>
        /// Carries out a routed command by clicking the matching article-menu button. The
        /// database-menu buttons are wired to the same click handlers, so this works whatever type
        /// of item is selected. The set of commands must match CheckCommandEnabled; anything else
        /// returns ContinueRouting.
        /// </summary>
        public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.Copy)
            {
                this.buttonArticleCopy.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Cut)
            {
                this.buttonArticleCut.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                this.buttonArticleDelete.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Paste)
            {
                this.buttonArticlePaste.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.EditArticleExternally)
            {
                this.buttonArticleEditExternally.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.InsertNewArticle)
            {
                this.buttonArticleNewArticle.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveDown)
            {
                this.buttonArticleMoveDown.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                this.buttonArticleMoveUp.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.SetActiveInactive)
            {
                this.buttonArticleSetActiveInactive.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                this.buttonArticleProperties.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return UICommandResultInformation.ContinueRouting;
            }
        }

        /// <summary>
        /// The control whose focus and state the routing engine watches to decide whether this
        /// target is active; here it is the inner list view.
        /// </summary>
        public Control ObservableControl
        {
            get { return this.listViewControl; }
        }

        #endregion

        public override string ToString()
        {
            // For example, a control for an area named "Main" gives the base text followed by " -
            // 'Main'", and one never filled gives " - '(null)'".
            return String.Format("{0} - '{1}'", base.ToString(), (this.AreaInfo == null) ? "(null)" : this.AreaInfo.Name);
        }

        /// <summary>
        /// Reloads the list from the area and page stored by the last Refill(areaInfo, parentPage).
        /// It throws if that overload has never run, because there is nothing to reload.
        /// </summary>
        public void Refill()
        {
            if (this.AreaInfo == null)
            {
                throw new Exception("Refill() can be called only if ever filled.");
            }
            if (_parentPage == null)
            {
                throw new Exception("Refill() can be called only if ever filled.");
            }
            Refill(this.AreaInfo, _parentPage);
        }

        /// <summary>
        /// Loads every page item of the named area, active and inactive alike
        /// (PageItemRetrieveActiveMode.Any), and rebuilds the list from them. The area and page are
        /// stored before the list is touched, so later calls to the parameterless Refill, the menu
        /// handlers and ToString use them.
        /// </summary>
        public void Refill(WebPageAreaInfo areaInfo, WebPage parentPage)
        {
            var pageItems = parentPage.PageManager.GetPageItems(parentPage, areaInfo.Name, PageItemRetrieveActiveMode.Any);
            // The items are sorted in memory first and added to the list in that order; Sort()
            // below then sorts the list view with the same sorter.
            pageItems.Sort(PageItemSorter.DoCompare);

            this.AreaInfo = areaInfo;
            _parentPage = parentPage;
            this.listViewControl.IsRssEnabled = parentPage.WebProject.SettingsGeneral.IsRssGenerationEnabled;

            // Redrawing is paused while all items are cleared and added again, so the list does
            // not repaint once per item.
            using (new ControlRedrawPauser(this.listViewControl, true))
            {
                this.listViewControl.Items.Clear();
                foreach (WebPageItem pageItem in pageItems)
                {
                    AddPageItemToList(pageItem);
                }
                Sort();
            }
        }

        /// <summary>
        /// Clears the selection through the list view's own helper, which raises the
        /// selection-change handling below.
        /// </summary>
        public void SelectListViewItemSelectNone()
        {
            this.listViewControl.SelectNone();
        }

        /// <summary>
        /// Does nothing on an empty list; otherwise it selects the item at index Count - 1, for
        /// example index 4 when there are five items.
        /// </summary>
        public void SelectListViewItemSelectLastItem()
        {
            if (this.listViewControl.Items.Count > 0)
            {
                this.listViewControl.SelectItemIntelli(this.listViewControl.Items[this.listViewControl.Items.Count - 1]);
            }
        }

        public void SelectListViewItemByPageItemID(int pageItemID)
        {
            var item = GetListViewItemByPageItemID(pageItemID);
            if (item != null)
            {
                this.listViewControl.SelectItemIntelli(item);
            }
        }

        /// <summary>
        /// Searches the items one by one and returns the first one whose tagged page item has the
        /// given ID, or null when none matches.
        /// </summary>
        public ListViewItem GetListViewItemByPageItemID(int pageItemID)
        {
            return
                (from item in this.listViewControl.Items.Cast<ListViewItem>()
                 let pageItem = (WebPageItem) item.Tag
                 where pageItem.ID == pageItemID
                 select item).FirstOrDefault();
        }

        public void Clear()
        {
            this.listViewControl.Items.Clear();
        }

        /// <summary>
        /// Moves the list item that shows this page item one place up; the list item is found by
        /// ID, so the page item object does not have to be the one stored in the Tag.
        /// </summary>
        public void MovePageItemUp(WebPageItem pageItem)
        {
            var listViewItem = GetListViewItemByPageItemID(pageItem.ID);
            MoveItemBy(listViewItem, pageItem, -1);
        }

        public void MovePageItemDown(WebPageItem pageItem)
        {
            var listViewItem = GetListViewItemByPageItemID(pageItem.ID);
            MoveItemBy(listViewItem, pageItem, 1);
        }

        /// <summary>
        /// Raised after each selection change, once the popup menu has been chosen, so subscribers
        /// see the menu that matches the new selection.
        /// </summary>
        public event EventHandler AfterSelect;

        #region Custom setting code

        /// <summary>
        /// Each list item gets its text and Tag before it is added, so every item in the list
        /// always carries its WebPageItem.
        /// </summary>
        private void AddPageItemToList(WebPageItem pageItem)
        {
            ListViewItem item = new ListViewItem();
            UpdatePageItemInList(pageItem, item);
            this.listViewControl.Items.Add(item);
        }

        /// <summary>
        /// Writes a page item's display text and Tag into a list item. An empty or null name falls
        /// back to the ID formatted with the invariant culture, so an unnamed item with ID 42 shows
        /// as "42".
        /// </summary>
        private static void UpdatePageItemInList(WebPageItem pageItem, ListViewItem listViewItem)
        {
            string pageItemName = pageItem.Name;
            if (String.IsNullOrEmpty(pageItemName))
            {
                pageItemName = pageItem.ID.ToString(CultureInfo.InvariantCulture);
            }
            listViewItem.Text = pageItemName;
            listViewItem.Tag = pageItem;
        }

        /// <summary>
        /// Setting a WinForms ListViewItemSorter sorts the items at once; setting it back to null
        /// keeps that order without sorting items added later, so new or moved items stay where
        /// they are placed.
        /// </summary>
        private void Sort()
        {
            this.listViewControl.ListViewItemSorter = new PageItemSorter();
            this.listViewControl.ListViewItemSorter = null;
        }

        /// <summary>
        /// Used by the Move Up and Move Down menu items; it throws unless exactly one item is
        /// selected, and the message reports the actual count. Afterwards the list scrolls so the
        /// moved item stays visible.
        /// </summary>
        private void MoveSelectedItemBy(int by)
        {
            if (this.listViewControl.SelectedItems.Count != 1)
            {
                throw new Exception(string.Format("In order to move an item in the list, exactly one item must be selected, but currently {0} are.", this.listViewControl.SelectedItems.Count));
            }

            var item = this.listViewControl.SelectedItems[0];
            var pageItem = item.Tag as WebPageItem;

            MoveItemBy(item, pageItem, by);
            item.EnsureVisible();
        }

        /// <summary>
        /// Moves a list item one place up or down and updates the stored order positions around the
        /// move. Any step other than +1 or -1 throws before anything changes.
        /// </summary>
        private void MoveItemBy(ListViewItem item, WebPageItem pageItem, int by)
        {
            if ((by != 1) && (by != -1))
            {
                throw new Exception(string.Format("The amount to move an item in the list must be +1 or -1 but currently is '{0}'.", by));
            }

            // The edit access check for this page item wraps the whole move, and disposing it ends
            // the check once the move is done.
            using (MainHost.Current.WebProject.AccessControlCentral.Check(NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl.AccessOperation.Edit, pageItem))
            {
                using (new ControlRedrawPauser(this.listViewControl, true))
                {
                    // Runs synchronously, with StoreInformation.All, before the swap and again
                    // after it, so the positions are handled both for the old order and for the
                    // new order.
                    this.listViewControl.EnsureItemsOrderPositionsSet(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, null, AsynchronousMode.NonAscynhronous, NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);
                    if (by > 0)
                    {
                        this.listViewControl.MoveItemDownByOne(item);
                    }
                    else
                    {
                        this.listViewControl.MoveItemUpByOne(item);
                    }

                    this.listViewControl.EnsureItemsOrderPositionsSet(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, null, AsynchronousMode.NonAscynhronous, NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All, null, null);
                }
            }
        }

        /// <summary>
        /// Note that this method does not change the objects's UI, it only configures the context menu strip, which is then later visible when the user performs a context menu click.
        /// </summary>
        private void configureContextMenuStrips()
        {
            // No selection chooses the no-item menu; otherwise the type of the first selected item
            // decides, so with a mixed selection only the first item counts.
            if (this.listViewControl.SelectedItems.Count <= 0)
            {
                _popupMenu = this.noItemPopupMenu;
            }
            else
            {
                var pageItem = (WebPageItem)this.listViewControl.SelectedItems[0].Tag;
                switch (pageItem.Type)
                {
                    case PageItemType.Article:
                        _popupMenu = this.articlePopupMenu;
                        break;
                    case PageItemType.Database:
                        _popupMenu = this.databasePopupMenu;
                        break;
                    default:
                        // Any page item type other than Article or Database throws, with the type
                        // name as the message.
                        throw new Exception(pageItem.Type.ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Shared by the New Article buttons of all three menus; each click creates its own
        /// controller.
        /// </summary>
        private void insertNewArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListAddArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).AddPageItem();
        }

        /// <summary>
        /// Shared by the Paste buttons of all three menus, including the no-item menu used on an
        /// empty selection.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListPasteArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).PasteArticle();
        }

        /// <summary>
        /// Also reached by double-click, by Return and by single-click editing, which all create
        /// the same kind of edit controller.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListEditArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).EditPageItem();
        }

        private void cutArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListCutArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).CutPageItems();
        }
        
        private void copyArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListCopyArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).CopyPageItems();
        }

        private void deleteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListDeleteArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).DeletePageItems();
        }

        private void setActiveInactiveToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListActivateArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).TogglePageItemsActiveState();
        }

        /// <summary>
        /// Uses the copy controller, but copies the URLs of the selected page items instead of the
        /// items themselves.
        /// </summary>
        private void copyUrlToolStripMenuItem2_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListCopyArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).CopyPageItemUrls();
        }

        /// <summary>
        /// Moves up by calling MoveSelectedItemBy(-1) directly instead of using a controller; the
        /// database menu's Move Up button shares this handler.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MoveSelectedItemBy(-1);
        }

        private void moveDownToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            MoveSelectedItemBy(1);
        }

        /// <summary>
        /// Passes the page stored by Refill to the controller; this handler is wired only to the
        /// article menu.
        /// </summary>
        private void editArticleExternalToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            new AreaListExternalArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).EditPageItemExternally(_parentPage);
        }

        /// <summary>
        /// Runs through the routing engine instead of a local controller, because this control does
        /// not handle that command and routing lets another target carry it out.
        /// </summary>
        private void readBackExternallyEditedArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ReadBackExternallyEditedArticle);
        }

        /// <summary>
        /// In the order of steps, the column is sized to the current width first, then the popup
        /// menu is chosen for the starting selection, then the buttons are enabled or disabled.
        /// </summary>
        private void PageItemListUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.listViewControl_SizeChanged(null, null);

                configureContextMenuStrips();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Scales the single column in the control to make it occupy the whole width while there is no scrollbar.
        /// </summary>
        private void listViewControl_SizeChanged(object sender, EventArgs e)
        {
            // Subtracting one pixel keeps the column just inside the client area; for example a
            // client width of 250 gives a column 249 pixels wide.
            this.listViewControl.Columns[0].Width = this.listViewControl.ClientRectangle.Width - 1;
        }

        /// <summary>
        /// Marks the routing engine's state dirty first so command states are checked again, then
        /// picks the new popup menu before subscribers are told and before the buttons are
        /// refreshed.
        /// </summary>
        private void listViewControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UICommandRoutingEngine.Current.NotifyStateDirty();
            _headerFocusHelper.NotifyFocus();

            configureContextMenuStrips();
            if (AfterSelect != null)
            {
                AfterSelect(sender, e);
            }

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Edit only works if the page item is an article.
        /// </summary>
        private void listViewControl_DoubleClick(object sender, EventArgs e)
        {
            new AreaListEditArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).EditPageItem();
        }

        /// <summary>
        /// Edit only works if the page item is an article.
        /// </summary>
        private void listViewControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Return edits the selected item through the same controller as a double-click.
            if (e.KeyCode == Keys.Return)
            {
                new AreaListEditArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).EditPageItem();
            }
            if (e.KeyCode == Keys.Delete)
            {
                // Delete only clicks the button when DoUpdateUI last enabled it, so the key
                // follows the same rule as the menu item.
                if(this.buttonArticleDelete.Enabled)
                {
                    this.buttonArticleDelete.PerformClick();
                }
            }
        }

        /// <summary>
        /// Edit only works if the page item is an article.
        /// </summary>
        private void listViewControl_SingleClickEdit(object sender, SingleClickEditEventArgs e)
        {
            new AreaListEditArticleController(((RuntimeBaseHost)MainHost.Current).ThreadPoolManager, this).EditPageItem();
        }

        /// <summary>
        /// Replaces the group caption, which the designer sets to a placeholder.
        /// </summary>
        public void SetHeaderText(string text)
        {
            this.groupControl.Text = text;
        }

        /// <summary>
        /// Only the right mouse button opens the menu, shown at the current screen position of the
        /// cursor.
        /// </summary>
        private void listViewControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _popupMenu.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the bar manager and the three
        /// popup menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-generated layout: a group control that fills the user control and holds the
        /// owner-drawn list view, a bar manager, and three popup menus for no selection, an article
        /// or a database. Buttons with the same meaning in different menus are wired to one shared
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaPageItemListUserControl));
            this.listViewControl = new NorvoFen.Main.Main.AreaSection.Combined.CoreAreaPageItemListControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupControl = new SolsaRel.Skinning.CustomGroup.MyGroupControlForMainWindowAreaLists();
            this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonNoItemNewArticle = new DevExpress.XtraBars.BarButtonItem();
            this.subitemNoItemExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonNoItemReadBackExternalArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoItemPaste = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleNewArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleCut = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleCopy = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticlePaste = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.subItemArticleExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonArticleMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleCopyUrl = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleEditExternally = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleReadBackExternal = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseCut = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseCopy = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabasePaste = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.subitemDatabaseExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonDatabaseMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseCopyUrl = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseReadBackExternally = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDatabaseNewArticle = new DevExpress.XtraBars.BarButtonItem();
            this.noItemPopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.articlePopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.databasePopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.databasePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewControl
            // 
            this.listViewControl.AllowDrop = true;
            this.listViewControl.AllowReorder = true;
            this.listViewControl.AreaInfo = null;
            this.listViewControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewControl.ColumnTypes = null;
            this.listViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewControl.FullRowSelect = true;
            this.listViewControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewControl.HideSelection = false;
            this.listViewControl.IsRssEnabled = false;
            this.listViewControl.LineColor = System.Drawing.Color.GreenYellow;
            this.listViewControl.Location = new System.Drawing.Point(2, 27);
            this.listViewControl.Name = "listViewControl";
            this.listViewControl.NoItemsMessage = "(Keine Elemente)";
            this.listViewControl.OwnerDraw = true;
            this.listViewControl.Size = new System.Drawing.Size(250, 206);
            this.listViewControl.TabIndex = 0;
            this.listViewControl.UseCompatibleStateImageBehavior = false;
            this.listViewControl.View = System.Windows.Forms.View.Details;
            this.listViewControl.SingleClickEdit += new System.EventHandler<SingleClickEditEventArgs>(this.listViewControl_SingleClickEdit);
            this.listViewControl.SelectedIndexChanged += new System.EventHandler(this.listViewControl_SelectedIndexChanged);
            this.listViewControl.SizeChanged += new System.EventHandler(this.listViewControl_SizeChanged);
            this.listViewControl.DoubleClick += new System.EventHandler(this.listViewControl_DoubleClick);
            this.listViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
            this.listViewControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewControl_MouseUp);
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.listViewControl);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(254, 235);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "<>";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonNoItemNewArticle,
            this.subitemNoItemExtended,
            this.buttonNoItemReadBackExternalArticle,
            this.buttonNoItemPaste,
            this.buttonArticleProperties,
            this.buttonArticleNewArticle,
            this.buttonArticleCut,
            this.buttonArticleCopy,
            this.buttonArticlePaste,
            this.buttonArticleDelete,
            this.buttonArticleSetActiveInactive,
            this.subItemArticleExtended,
            this.buttonArticleMoveUp,
            this.buttonArticleMoveDown,
            this.buttonArticleCopyUrl,
            this.buttonArticleEditExternally,
            this.buttonArticleReadBackExternal,
            this.buttonDatabaseProperties,
            this.buttonDatabaseCut,
            this.buttonDatabaseCopy,
            this.buttonDatabasePaste,
            this.buttonDatabaseDelete,
            this.buttonDatabaseSetActiveInactive,
            this.subitemDatabaseExtended,
            this.buttonDatabaseMoveUp,
            this.buttonDatabaseMoveDown,
            this.buttonDatabaseCopyUrl,
            this.buttonDatabaseReadBackExternally,
            this.buttonDatabaseNewArticle});
            this.barManager.MaxItemId = 31;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(254, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 235);
            this.barDockControlBottom.Size = new System.Drawing.Size(254, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 235);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(254, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 235);
            // 
            // buttonNoItemNewArticle
            // 
            this.buttonNoItemNewArticle.Caption = "Neuer Artikel";
            this.buttonNoItemNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonNoItemNewArticle.Glyph")));
            this.buttonNoItemNewArticle.Id = 0;
            this.buttonNoItemNewArticle.Name = "buttonNoItemNewArticle";
            this.buttonNoItemNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // subitemNoItemExtended
            // 
            this.subitemNoItemExtended.Caption = "Erweitert";
            this.subitemNoItemExtended.Id = 2;
            this.subitemNoItemExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoItemReadBackExternalArticle)});
            this.subitemNoItemExtended.Name = "subitemNoItemExtended";
            // 
            // buttonNoItemReadBackExternalArticle
            // 
            this.buttonNoItemReadBackExternalArticle.Caption = "Extern bearbeiteten Artikel einlesen";
            this.buttonNoItemReadBackExternalArticle.Id = 3;
            this.buttonNoItemReadBackExternalArticle.Name = "buttonNoItemReadBackExternalArticle";
            this.buttonNoItemReadBackExternalArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // buttonNoItemPaste
            // 
            this.buttonNoItemPaste.Caption = "Einfügen";
            this.buttonNoItemPaste.Id = 4;
            this.buttonNoItemPaste.Name = "buttonNoItemPaste";
            this.buttonNoItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // buttonArticleProperties
            // 
            this.buttonArticleProperties.Caption = "Bearbeiten";
            this.buttonArticleProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleProperties.Glyph")));
            this.buttonArticleProperties.Id = 5;
            this.buttonArticleProperties.Name = "buttonArticleProperties";
            this.buttonArticleProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // buttonArticleNewArticle
            // 
            this.buttonArticleNewArticle.Caption = "Neuer Artikel";
            this.buttonArticleNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleNewArticle.Glyph")));
            this.buttonArticleNewArticle.Id = 6;
            this.buttonArticleNewArticle.Name = "buttonArticleNewArticle";
            this.buttonArticleNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // buttonArticleCut
            // 
            this.buttonArticleCut.Caption = "Ausschneiden";
            this.buttonArticleCut.Id = 7;
            this.buttonArticleCut.Name = "buttonArticleCut";
            this.buttonArticleCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cutArticleToolStripMenuItem_Click);
            // 
            // buttonArticleCopy
            // 
            this.buttonArticleCopy.Caption = "Kopieren";
            this.buttonArticleCopy.Id = 8;
            this.buttonArticleCopy.Name = "buttonArticleCopy";
            this.buttonArticleCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyArticleToolStripMenuItem_Click);
            // 
            // buttonArticlePaste
            // 
            this.buttonArticlePaste.Caption = "Einfügen";
            this.buttonArticlePaste.Id = 9;
            this.buttonArticlePaste.Name = "buttonArticlePaste";
            this.buttonArticlePaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // buttonArticleDelete
            // 
            this.buttonArticleDelete.Caption = "Löschen";
            this.buttonArticleDelete.Id = 10;
            this.buttonArticleDelete.Name = "buttonArticleDelete";
            this.buttonArticleDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // buttonArticleSetActiveInactive
            // 
            this.buttonArticleSetActiveInactive.Caption = "Ein-/ausblenden";
            this.buttonArticleSetActiveInactive.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleSetActiveInactive.Glyph")));
            this.buttonArticleSetActiveInactive.Id = 11;
            this.buttonArticleSetActiveInactive.Name = "buttonArticleSetActiveInactive";
            this.buttonArticleSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.setActiveInactiveToolStripMenuItem_Click);
            // 
            // subItemArticleExtended
            // 
            this.subItemArticleExtended.Caption = "Erweitert";
            this.subItemArticleExtended.Id = 12;
            this.subItemArticleExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCopyUrl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleEditExternally, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleReadBackExternal)});
            this.subItemArticleExtended.Name = "subItemArticleExtended";
            // 
            // buttonArticleMoveUp
            // 
            this.buttonArticleMoveUp.Caption = "Nach oben";
            this.buttonArticleMoveUp.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleMoveUp.Glyph")));
            this.buttonArticleMoveUp.Id = 13;
            this.buttonArticleMoveUp.Name = "buttonArticleMoveUp";
            this.buttonArticleMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // buttonArticleMoveDown
            // 
            this.buttonArticleMoveDown.Caption = "Nach unten";
            this.buttonArticleMoveDown.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonArticleMoveDown.Glyph")));
            this.buttonArticleMoveDown.Id = 14;
            this.buttonArticleMoveDown.Name = "buttonArticleMoveDown";
            this.buttonArticleMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // buttonArticleCopyUrl
            // 
            this.buttonArticleCopyUrl.Caption = "URL kopieren";
            this.buttonArticleCopyUrl.Id = 15;
            this.buttonArticleCopyUrl.Name = "buttonArticleCopyUrl";
            this.buttonArticleCopyUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyUrlToolStripMenuItem2_Click);
            // 
            // buttonArticleEditExternally
            // 
            this.buttonArticleEditExternally.Caption = "Extern bearbeiten";
            this.buttonArticleEditExternally.Id = 16;
            this.buttonArticleEditExternally.Name = "buttonArticleEditExternally";
            this.buttonArticleEditExternally.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editArticleExternalToolStripMenuItem_Click);
            // 
            // buttonArticleReadBackExternal
            // 
            this.buttonArticleReadBackExternal.Caption = "Extern bearbeiteten Artikel einlesen";
            this.buttonArticleReadBackExternal.Id = 17;
            this.buttonArticleReadBackExternal.Name = "buttonArticleReadBackExternal";
            this.buttonArticleReadBackExternal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // buttonDatabaseProperties
            // 
            this.buttonDatabaseProperties.Caption = "Bearbeiten";
            this.buttonDatabaseProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseProperties.Glyph")));
            this.buttonDatabaseProperties.Id = 18;
            this.buttonDatabaseProperties.Name = "buttonDatabaseProperties";
            this.buttonDatabaseProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // buttonDatabaseCut
            // 
            this.buttonDatabaseCut.Caption = "Ausschneiden";
            this.buttonDatabaseCut.Id = 19;
            this.buttonDatabaseCut.Name = "buttonDatabaseCut";
            this.buttonDatabaseCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cutArticleToolStripMenuItem_Click);
            // 
            // buttonDatabaseCopy
            // 
            this.buttonDatabaseCopy.Caption = "Kopieren";
            this.buttonDatabaseCopy.Id = 20;
            this.buttonDatabaseCopy.Name = "buttonDatabaseCopy";
            this.buttonDatabaseCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyArticleToolStripMenuItem_Click);
            // 
            // buttonDatabasePaste
            // 
            this.buttonDatabasePaste.Caption = "Einfügen";
            this.buttonDatabasePaste.Id = 21;
            this.buttonDatabasePaste.Name = "buttonDatabasePaste";
            this.buttonDatabasePaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // buttonDatabaseDelete
            // 
            this.buttonDatabaseDelete.Caption = "Löschen";
            this.buttonDatabaseDelete.Id = 22;
            this.buttonDatabaseDelete.Name = "buttonDatabaseDelete";
            this.buttonDatabaseDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // buttonDatabaseSetActiveInactive
            // 
            this.buttonDatabaseSetActiveInactive.Caption = "Ein-/ausblenden";
            this.buttonDatabaseSetActiveInactive.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseSetActiveInactive.Glyph")));
            this.buttonDatabaseSetActiveInactive.Id = 23;
            this.buttonDatabaseSetActiveInactive.Name = "buttonDatabaseSetActiveInactive";
            this.buttonDatabaseSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.setActiveInactiveToolStripMenuItem_Click);
            // 
            // subitemDatabaseExtended
            // 
            this.subitemDatabaseExtended.Caption = "Erweitert";
            this.subitemDatabaseExtended.Id = 25;
            this.subitemDatabaseExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseCopyUrl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseReadBackExternally, true)});
            this.subitemDatabaseExtended.Name = "subitemDatabaseExtended";
            // 
            // buttonDatabaseMoveUp
            // 
            this.buttonDatabaseMoveUp.Caption = "Nach oben";
            this.buttonDatabaseMoveUp.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseMoveUp.Glyph")));
            this.buttonDatabaseMoveUp.Id = 26;
            this.buttonDatabaseMoveUp.Name = "buttonDatabaseMoveUp";
            this.buttonDatabaseMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // buttonDatabaseMoveDown
            // 
            this.buttonDatabaseMoveDown.Caption = "Nach unten";
            this.buttonDatabaseMoveDown.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseMoveDown.Glyph")));
            this.buttonDatabaseMoveDown.Id = 27;
            this.buttonDatabaseMoveDown.Name = "buttonDatabaseMoveDown";
            this.buttonDatabaseMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // buttonDatabaseCopyUrl
            // 
            this.buttonDatabaseCopyUrl.Caption = "URL kopieren";
            this.buttonDatabaseCopyUrl.Id = 28;
            this.buttonDatabaseCopyUrl.Name = "buttonDatabaseCopyUrl";
            this.buttonDatabaseCopyUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyUrlToolStripMenuItem2_Click);
            // 
            // buttonDatabaseReadBackExternally
            // 
            this.buttonDatabaseReadBackExternally.Caption = "Extern bearbeiteten Artikel einlesen";
            this.buttonDatabaseReadBackExternally.Id = 29;
            this.buttonDatabaseReadBackExternally.Name = "buttonDatabaseReadBackExternally";
            this.buttonDatabaseReadBackExternally.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // buttonDatabaseNewArticle
            // 
            this.buttonDatabaseNewArticle.Caption = "Neuer Artikel";
            this.buttonDatabaseNewArticle.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseNewArticle.Glyph")));
            this.buttonDatabaseNewArticle.Id = 30;
            this.buttonDatabaseNewArticle.Name = "buttonDatabaseNewArticle";
            this.buttonDatabaseNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // noItemPopupMenu
            // 
            this.noItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoItemNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoItemPaste, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subitemNoItemExtended, true)});
            this.noItemPopupMenu.Manager = this.barManager;
            this.noItemPopupMenu.Name = "noItemPopupMenu";
            // 
            // articlePopupMenu
            // 
            this.articlePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticlePaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subItemArticleExtended, true)});
            this.articlePopupMenu.Manager = this.barManager;
            this.articlePopupMenu.Name = "articlePopupMenu";
            // 
            // databasePopupMenu
            // 
            this.databasePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabasePaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDatabaseSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subitemDatabaseExtended, true)});
            this.databasePopupMenu.Manager = this.barManager;
            this.databasePopupMenu.Name = "databasePopupMenu";
            // 
            // AreaPageItemListUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AreaPageItemListUserControl";
            this.Size = new System.Drawing.Size(254, 235);
            this.Load += new System.EventHandler(this.PageItemListUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.databasePopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The list view that holds one item per page item; every item's Tag is its WebPageItem.
        /// </summary>
        private CoreAreaPageItemListControl listViewControl;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForMainWindowAreaLists groupControl;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Shown on right-click when nothing is selected; it offers only New Article, Paste and
        /// reading back an externally edited article.
        /// </summary>
        private SolsaRel.Skinning.CustomBar.MyPopupMenu noItemPopupMenu;
        /// <summary>
        /// Used when the first selected item is an article; it is the only menu with the Edit
        /// Externally button.
        /// </summary>
        private SolsaRel.Skinning.CustomBar.MyPopupMenu articlePopupMenu;
        /// <summary>
        /// Used when the first selected item is a database; it has the same items as the article
        /// menu except Edit Externally.
        /// </summary>
        private SolsaRel.Skinning.CustomBar.MyPopupMenu databasePopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonNoItemNewArticle;
        private DevExpress.XtraBars.BarSubItem subitemNoItemExtended;
        private DevExpress.XtraBars.BarButtonItem buttonNoItemReadBackExternalArticle;
        private DevExpress.XtraBars.BarButtonItem buttonNoItemPaste;
        private DevExpress.XtraBars.BarButtonItem buttonArticleProperties;
        private DevExpress.XtraBars.BarButtonItem buttonArticleNewArticle;
        private DevExpress.XtraBars.BarButtonItem buttonArticleCut;
        private DevExpress.XtraBars.BarButtonItem buttonArticleCopy;
        private DevExpress.XtraBars.BarButtonItem buttonArticlePaste;
        private DevExpress.XtraBars.BarButtonItem buttonArticleDelete;
        private DevExpress.XtraBars.BarButtonItem buttonArticleSetActiveInactive;
        private DevExpress.XtraBars.BarSubItem subItemArticleExtended;
        private DevExpress.XtraBars.BarButtonItem buttonArticleMoveUp;
        private DevExpress.XtraBars.BarButtonItem buttonArticleMoveDown;
        private DevExpress.XtraBars.BarButtonItem buttonArticleCopyUrl;
        private DevExpress.XtraBars.BarButtonItem buttonArticleEditExternally;
        private DevExpress.XtraBars.BarButtonItem buttonArticleReadBackExternal;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseProperties;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseCut;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseCopy;
        private DevExpress.XtraBars.BarButtonItem buttonDatabasePaste;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseDelete;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseSetActiveInactive;
        private DevExpress.XtraBars.BarSubItem subitemDatabaseExtended;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseMoveUp;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseMoveDown;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseCopyUrl;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseReadBackExternally;
        private DevExpress.XtraBars.BarButtonItem buttonDatabaseNewArticle;
    }
}
