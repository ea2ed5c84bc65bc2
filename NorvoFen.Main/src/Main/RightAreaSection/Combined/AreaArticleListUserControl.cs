/*
 * Shows the content items of one template area of a web page in a tree list and lets the user
 * edit, cut, copy, paste, link, delete and toggle them through two context menus and through the
 * application's command routing. Every route ends in a bar-button click handler: right-clicks,
 * double-clicks, the Return and Delete keys, and routed commands (which ExecuteCommand turns into
 * PerformClick). Each click handler builds a controller for one operation and passes this control
 * to it. Whether a command is enabled is decided in CheckCommandEnabled from the tree's current
 * selection and the producer clipboard, and is read back through
 * UICommandRoutingEngine.IsCommandEnabled before buttons are shown or clicked. The three-argument
 * Refill must run once before the parameterless Refill or RefillAll, because only it stores the
 * page that later refills reuse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomListHeaderNew;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Container.Delete;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Delete;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Delete;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined.CoreList;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Main.RightAreaSection.Operations.Article;
using NorvoFen.Main.Main.RightAreaSection.Operations.Container;
using NorvoFen.Main.Main.RightAreaSection.Operations.Paragraph;
using NorvoFen.Main.Main.RightAreaSection.Operations.ParagraphColumn;
using NorvoFen.Main.Main.RightAreaSection.Operations.Symlink;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using BarExtensions = NorvoFen.Main.Tools.BarExtensions;
using NorvoFen.Main.Main.ContentOperations.Container.Edit;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Edit;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Edit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;



namespace NorvoFen.Main.Main.RightAreaSection.Combined
{
    /// <summary>
    /// UserControl für die Anzeige einer Items im Seitenbaum anhand einer PageTemplateAreaInfo
    /// </summary>
    public class AreaArticleListUserControl : FocusHandlingUserControlBase, IUICommandRoutingTarget
    {
        #region Membervariablen
        /// <summary>
        /// Page passed to the last three-argument Refill. The parameterless Refill reuses it
        /// together with the tree's AreaInfo and throws while it is still null.
        /// </summary>
        private WebPage _parentPage;
        #endregion
        #region Elemente
        /// <summary>
        /// Tree list holding the area's items. It owns the selection, the AreaInfo and the refill
        /// logic, and every enable check and button action here reads its selection.
        /// </summary>
        private CoreAreaArticleListControlNew treeView;
        private ColumnHeader columnHeader1;
        private ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Context menu for a right-click that hits no node. It links new article, paste, the
        /// second expand/collapse pair and the "more" submenu.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu noItemPopupMenu;
        private BarButtonItem buttonProperties;
        private BarButtonItem buttonNewArticle;
        private BarButtonItem buttonCut;
        private BarButtonItem buttonCopy;
        private BarButtonItem buttonPaste;
        private BarButtonItem buttonDelete;
        private BarButtonItem buttonSetActiveInactive;
        private BarButtonItem buttonArticleCopyUrl;
        /// <summary>
        /// Context menu for a right-click on a node. It links edit, new article, cut, copy, paste,
        /// delete, show/hide, the first expand/collapse pair and the "more" submenu.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu hasItemPopupMenu;
        private BarButtonItem buttonCollapseAll;
        private BarButtonItem buttonExpandAll;
        /// <summary>
        /// The "2" expand/collapse buttons appear only in noItemPopupMenu and use the same click
        /// handlers as the first pair. DoUpdateUI changes the visibility of this pair only.
        /// </summary>
        private BarButtonItem buttonCollapseAll2;
        private BarButtonItem buttonExpandAll2;
        private MyMainFormCustomListHeaderControl headerControl;
        /// <summary>
        /// Submenu linked into both context menus. It holds the symlink list, paste-as-link and
        /// show-original buttons.
        /// </summary>
        private BarSubItem buttonMore2;
        private BarButtonItem buttonPasteLink;
        private BarButtonItem buttonSymlinks;
        private BarButtonItem buttonSymlinkShowOriginal;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Outside design mode the control registers itself as a routing target, so the engine can
        /// ask it about enable states and forward commands to it.
        /// </summary>
        public AreaArticleListUserControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                UICommandRoutingEngine.Current.AddTarget(this);

                // Helfer für die Kontext-Menüs:
                new PopupMenuCloseHelper(noItemPopupMenu);
                new PopupMenuCloseHelper(hasItemPopupMenu);
            }
        }



        #region Ereignishandler
        /// <summary>
        /// Skipped while the tree reports IgnoreSelectionChanges. Otherwise the engine is told the
        /// state changed and the buttons are refreshed, so enable states follow the new selection.
        /// </summary>
        private void treeView_AfterSelect(object sender, EventArgs e)
        {
            if (!treeView.IgnoreSelectionChanges)
            {
                //Mod: Aufruf NotifyStateDirty() wird für Projektänderungskennzeichen benötigt
                UICommandRoutingEngine.Current.NotifyStateDirty();
                // Runs after NotifyStateDirty, so the refresh comes only once the engine has been
                // told about the change.
                PerformUpdateUI();
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gives the operation controllers, which receive this control, access to the tree and its
        /// selection.
        /// </summary>
        public CoreAreaArticleListControlNew ListViewControl
        {
            get { return treeView; }
        }

        /// <summary>
        /// Read from the tree, so it stays null until the tree has been filled. Refill() and
        /// ToString check for that.
        /// </summary>
        public PageTemplateAreaInfo AreaInfo
        {
            get { return treeView.AreaInfo; }
        }
        #endregion


        #region Events

        /// <summary>
        /// Does nothing in design mode, while the application is exiting, or when UuiController
        /// rejects the update. Otherwise it refreshes the Properties and Delete enables from the
        /// routing engine, shows the no-item menu's expand/collapse pair only if the tree has
        /// items, and passes the same update on to the main form.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode
                && !MainHost.Instance.IsExiting
                && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                buttonProperties.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);
                buttonDelete.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);

                BarExtensions.SetVisible(buttonExpandAll2, treeView.HasItems);
               
                BarExtensions.SetVisible(buttonCollapseAll2, treeView.HasItems);

                // The main form is cast to MainForm, so it must be of that type whenever it is
                // set.
                if (MainHost.Instance != null && MainHost.Instance.ApplicationContext.MainForm != null)
                {
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).DoUpdateUI(information);
                }
            }
        }
        #endregion
        #region IUICommandRouting Member

        /// <summary>
        /// Each handled command sets isEnabled and returns WasProcessed; any other command returns
        /// ContinueRouting so another target can answer it. The symlink test runs only if the basic
        /// test passed. Example for Copy: two selected articles give isOneOrMultiple true, one type
        /// true and no symlink true, so Copy is enabled; one article plus one container fails
        /// IsOfOneTypeOnly, so Copy is disabled.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            /*
             * Auch wenn der Code aussieht, als würden da Ternär-Evaluationen stattfinden,
             * so ist das nicht der Fall, da event. erfüllte if-Bedingungen direkt eine
             * Rückgabe bewirken.
             */

            bool canAcceptNewItem = MainHost.Instance.Project.IsLoaded && !MainHost.Instance.Project.IsEmpty;

            // A count of zero or below both count as no selection.
            bool hasNoItems = (treeView.SelectedItemCount <= 0);
            bool hasExactlyOneItems = (treeView.SelectedItemCount == 1);
            bool hasMultipleItems = (treeView.SelectedItemCount > 1);
            // Same as a count of at least one.
            bool isOneOrMultiple = (hasExactlyOneItems || hasMultipleItems);

            if (command == AppCommandTypes.Copy)
            {
                isEnabled = isOneOrMultiple;

                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsOfOneTypeOnly();

                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkAtAll();

                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Cut)
            {
                // Unlike Copy, Cut does not require a single entity type; a mixed selection passes
                // as long as it contains no symlink.
                isEnabled = isOneOrMultiple;
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Paste)
            {
                // Needs a loaded, non-empty project, at most one selected item, and an article,
                // container, paragraph or column on the producer clipboard. Example: nothing
                // selected with a paragraph on the clipboard passes; two selected items fail.
                isEnabled = (canAcceptNewItem && (hasExactlyOneItems || hasNoItems)
                    && (Clipboard.ProducerClipboard.IsArticleOnClipboard || Clipboard.ProducerClipboard.IsContainerOnClipboard || Clipboard.ProducerClipboard.IsParagraphOnClipboard || Clipboard.ProducerClipboard.IsParagraphColumnOnClipboard));
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.PasteLink)
            {
                // Same condition as Paste. The two commands differ only in the asSymlink flag that
                // DoPaste receives.
                isEnabled = (canAcceptNewItem && (hasExactlyOneItems || hasNoItems)
                    && (Clipboard.ProducerClipboard.IsArticleOnClipboard || Clipboard.ProducerClipboard.IsContainerOnClipboard || Clipboard.ProducerClipboard.IsParagraphOnClipboard || Clipboard.ProducerClipboard.IsParagraphColumnOnClipboard));
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                // Delete, CopyUrl, MoveUp, MoveDown and SetActiveInactive test
                // IsNoSymlinkChildAtAll, not the IsNoSymlinkAtAll used by Copy, Cut, Paste,
                // PasteLink and InsertNewArticle.
                isEnabled = isOneOrMultiple;
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkChildAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.CopyUrl)
            {
                // Needs exactly one selected item that is an article. The null-conditional call
                // turns a missing SelectedItem into disabled.
                isEnabled = hasExactlyOneItems && treeView.SelectedItem?.AsArticle() != null;
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkChildAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.InsertNewArticle)
            {
                // Does not depend on the selection count, so a new article can be added with
                // nothing selected, as in the no-item menu.
                isEnabled = canAcceptNewItem;
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkAtAll();
                return UICommandResultInformation.WasProcessed;
            }
           
            else if (command == AppCommandTypes.MoveDown)
            {
                // Needs a usable project, exactly one selected item and a non-empty tree.
                isEnabled = canAcceptNewItem && hasExactlyOneItems && treeView.HasItems;
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkChildAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = canAcceptNewItem && hasExactlyOneItems && treeView.HasItems;
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkChildAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.SetActiveInactive)
            {
                isEnabled = isOneOrMultiple;
                if (isEnabled)
                    isEnabled = treeView.SelectedItems.TypedSelection().IsNoSymlinkChildAtAll();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                // Only the project and single-selection tests apply; there is no symlink test.
                isEnabled = (canAcceptNewItem && hasExactlyOneItems);
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return UICommandResultInformation.ContinueRouting;
            }
        }

        /// <summary>
        /// Each handled command clicks its matching button, so routed commands run the same
        /// handlers as the context menus. Commands without a branch here return ContinueRouting.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.Copy)
            {
                buttonCopy.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Cut)
            {
                buttonCut.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                buttonDelete.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Paste)
            {
                buttonPaste.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.PasteLink)
            {
                buttonPasteLink.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.InsertNewArticle)
            {
                buttonNewArticle.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.SetActiveInactive)
            {
                buttonSetActiveInactive.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                buttonProperties.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return UICommandResultInformation.ContinueRouting;
            }
        }

        /// <summary>
        /// The routing engine gets the tree, not this user control, as the control tied to this
        /// target.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl
        {
            get { return treeView; }
        }
        #endregion
        #region ToString
        /// <summary>
        /// Example: an area named Main gives the base text followed by " - „Main“". Before the
        /// first fill the text is "(null)".
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " - „" + (AreaInfo == null ? "(null)" : AreaInfo.Name) + "“";
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Walks up the parent chain to the nearest CombinedAreaListsUserControl and calls Refill
        /// on every AreaArticleListUserControl it iterates. Without such an ancestor nothing is
        /// refilled, not even this control.
        /// </summary>
        public void RefillAll(Action<NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList> alternativeSelectAction = null, bool pushPop = false)
        {
            Control control = this.Parent;
            while (control != null && !(control is CombinedAreaListsUserControl))
                control = control.Parent;
            if (control is CombinedAreaListsUserControl _this)
            {
                _this.IterateControls(c =>
                {
                    // Controls of other types are skipped. Each list that is reached runs the
                    // parameterless Refill, which throws if that list was never filled.
                    if (c is not AreaArticleListUserControl tabContainerUC)
                        return;


                    tabContainerUC.Refill(alternativeSelectAction, pushPop);
                });
            }
        }

        /// <summary>
        /// Repeats the last fill with the stored page and the tree's current AreaInfo. It throws
        /// ZpMainException if either is still null.
        /// </summary>
        public void Refill(Action<NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList> alternativeSelectAction = null, bool pushPop = false)
        {
            if (AreaInfo == null)
                throw new NorvoFen.Main.App.ZpMainException("Refill() can be called only if ever filled.");

            if (_parentPage == null)
                throw new NorvoFen.Main.App.ZpMainException("Refill() can be called only if ever filled.");

            Refill(AreaInfo, _parentPage, alternativeSelectAction, pushPop);
        }

        /// <summary>
        /// The page is stored only after the tree refill returns, so if that refill throws, the
        /// previous page stays.
        /// </summary>
        public void Refill(PageTemplateAreaInfo areaInfo, WebPage parentPage, Action<NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList> alternativeSelectAction = null, bool pushPop = false)
        {

            treeView.Refill(areaInfo, parentPage, alternativeSelectAction, pushPop);
            _parentPage = parentPage;
        }

        /// <summary>
        /// Only the tree is cleared; _parentPage is not reset here.
        /// </summary>
        public void Clear()
        {
            treeView.Clear();
        }
        #endregion
        #region Ereignishandler
        /// <summary>
        /// Sets the first button states once the control loads, outside design mode.
        /// </summary>
        private void PageItemListUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                base.PerformUpdateUI();
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Enables are refreshed first, so the click happens only if Properties is valid for the
        /// current selection.
        /// </summary>
        private void listViewControl_DoubleClick(object sender, EventArgs e)
        {
            base.PerformUpdateUI();
            if (buttonProperties.Enabled)
                buttonProperties.PerformClick();
        }
        #endregion
        #region Ereignishandler
        /// <summary>
        /// Return opens the properties and Delete deletes, each after a refresh and only if the
        /// button is enabled. All other keys are ignored.
        /// </summary>
        private void listViewControl_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    base.PerformUpdateUI();
                    if (buttonProperties.Enabled)
                        buttonProperties.PerformClick();
                    break;

                case Keys.Delete:
                    base.PerformUpdateUI();
                    if (buttonDelete.Enabled)
                        buttonDelete.PerformClick();
                    break;
            }
        }
        #endregion

        #region Methoden
        public void SetHeaderText(string text)
        {
            headerControl.Text = text;
        }
        #endregion
        #region Ereignishandler
        /// <summary>
        /// Reacts only to a right-click without modifier keys while the tree is in its regular
        /// state. It focuses the tree, finds the row under the cursor, refreshes the enables and
        /// then opens one of the two context menus.
        /// </summary>
        private void listViewControl_MouseUp(object sender, MouseEventArgs e)
        {
            var treeList = (TreeList)sender;

            if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && treeList.State == TreeListState.Regular)
            {
                treeList.Select();
                treeList.Focus();
                // The hit test uses the current screen position of the cursor, converted to tree
                // coordinates, instead of the event's own location.
                var location = treeList.PointToClient(Control.MousePosition);
                var hi = treeList.CalcHitInfo(location);
                switch (hi.HitInfoType)
                {
                    case HitInfoType.Cell:
                    case HitInfoType.DataCell:
                    case HitInfoType.EmptyRow:
                    case HitInfoType.Row:
                    case HitInfoType.RowIndicator:
                        TreeListNode hitNode = hi.Node;
                        // Right-clicking a node that is already selected keeps a multi-selection.
                        // Example: with three nodes selected, right-clicking one of them keeps all
                        // three; right-clicking a fourth node leaves only the fourth selected.
                        if (hitNode != null && !hitNode.Selected)
                        {
                            treeView.Selection.Clear();
                            treeView.SelectedNode = hi.Node;
                            treeView.FocusedNode = hi.Node;
                        }
                        break;
                }

                // Refreshed here so the buttons already match any selection change made just
                // above.
                doUpdateUIForPopup();

                // The menu depends only on whether the hit test found a node; a hit on another
                // part of the tree counts as no node.
                MyPopupMenu popupMenu = (hi.Node == null ? noItemPopupMenu : hasItemPopupMenu);
                popupMenu?.ShowPopup(MousePosition);
            }
        }
        #endregion

        #region Popup-Menüs
        /// <summary>
        /// BeforePopup refreshes the enables as well, so the menu is current however it is opened.
        /// </summary>
        private void noItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            doUpdateUIForPopup();
        }
        private void hasItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            doUpdateUIForPopup();
        }

        /// <summary>
        /// Nine buttons take their state from the routing engine. The two symlink buttons are
        /// computed here from the single selected item. A null SymlinkableEntity turns both into
        /// disabled through the null-coalescing defaults.
        /// </summary>
        private void doUpdateUIForPopup()
        {
            buttonProperties.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);
            buttonDelete.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);
            buttonNewArticle.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewArticle);
            buttonPaste.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Paste);
            buttonPasteLink.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.PasteLink);
            buttonCut.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);
            buttonCopy.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);
            buttonSetActiveInactive.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.SetActiveInactive);
            buttonArticleCopyUrl.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CopyUrl);

            bool hasExactlyOneItem = (treeView.SelectedItemCount == 1);
            buttonSymlinks.Enabled = hasExactlyOneItem && (treeView.SelectedItem?.SymlinkableEntity?.IsStandaloneSymlink() ?? false);
            // Enabled for exactly one item whose entity is a direct or an implicit symlink.
            buttonSymlinkShowOriginal.Enabled = hasExactlyOneItem && treeView.SelectedItem != null && ((treeView.SelectedItem.SymlinkableEntity?.IsSymlink ?? false) || (treeView.SelectedItem.SymlinkableEntity?.IsImplicitSymlink() ?? false));
        }
        #endregion

        #region Ereignishandler


        /// <summary>
        /// Takes the first selected item, so at least one must be selected; the Properties enable
        /// requires exactly one. It picks the edit controller by the runtime type of the wrapped
        /// entity and throws for any other type. Afterwards it refreshes the UI and checks for
        /// empty containers, paragraphs and columns.
        /// </summary>
        private void buttonProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            AreaSingleListItem item = treeView.SelectedItems.First();
            object entity = item.Entity.Entity;

            switch (entity)
            {
                case WebArticle:
                    new AreaListEditArticleController(this).EditArticle(item.AsArticle()!);
                    break;

                case WebContainer:
                    WebContainer container = item.AsContainer()!;
                    // Null if the container has no paragraphs; the edit controller then receives
                    // no start paragraph.
                    WebParagraph? firstParagraph = container.Paragraphs.FirstOrDefault();
                    new ContainerEditController(this).EditContainer(container, firstParagraph);
                    break;

                case WebParagraph:
                    new ParagraphEditController(this).EditParagraph(item.AsParagraph()!);
                    break;

                case WebParagraphColumn:
                    new ParagraphColumnEditController(this).EditParagraphColumn(item.AsColumn()!);
                    break;

                default:
                    throw new NorvoFen.Main.App.ZpMainException($"Unbekannter Entitäten-Typ „{entity?.GetType()}“.");
            }


            base.PerformUpdateUI();
            ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
        }



        /// <summary>
        /// After the article is added, empty containers, paragraphs and columns are checked.
        /// </summary>
        private void buttonNewArticle_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AreaListAddArticleController(this).AddArticle();
            ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
        }

        /// <summary>
        /// Only the first non-empty group is cut, in the order containers, paragraphs, columns,
        /// articles. Cut allows mixed selections, so one container plus two paragraphs cuts only
        /// the container.
        /// </summary>
        private void buttonCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            TypedSelection selection = treeView.SelectedItems.TypedSelection();

            if (selection.Container.Any())
                new AreaListCutContainerController(this).CutContainer(selection.Container);
            else if (selection.Paragraphs.Any())
                new AreaListCutParagraphController(this).CutParagraphs(selection.Paragraphs);
            else if (selection.Columns.Any())
                new AreaListCutParagraphColumnController(this).CutParagraphColumns(selection.Columns);
            else if (selection.Articles.Any())
                new AreaListCutArticleController(this).CutArticles(selection.Articles);

        }

        /// <summary>
        /// Uses the same group order as Cut. The Copy enable requires one entity type, so normally
        /// a single group is present. Empty elements are checked afterwards.
        /// </summary>
        private void buttonCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            TypedSelection selection = treeView.SelectedItems.TypedSelection();

            if (selection.Container.Any())
                new AreaListCopyContainerController(this).CopyContainer(selection.Container);
            else if (selection.Paragraphs.Any())
                new AreaListCopyParagraphController(this).CopyParagraphs(selection.Paragraphs);
            else if (selection.Columns.Any())
                new AreaListCopyParagraphColumnController(this).CopyParagraphColumns(selection.Columns);
            else if (selection.Articles.Any())
                new AreaListCopyArticleController(this).CopyArticles(selection.Articles);

            ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
        }

        private void buttonPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoPaste(false);
        }

        private void buttonPasteLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoPaste(true);
        }
        
        /// <summary>
        /// Tests the clipboard kinds in the order paragraph, container, column, article and passes
        /// asSymlink to the chosen controller. If none of the four kinds is on the clipboard, it
        /// throws before any cleanup.
        /// </summary>
        private void DoPaste(bool asSymlink)
        {
            if (Clipboard.ProducerClipboard.IsParagraphOnClipboard)
                new AreaListPasteParagraphController(this).PasteParagraphs(asSymlink);
            else if (Clipboard.ProducerClipboard.IsContainerOnClipboard)
                new AreaListPasteContainerController(this).PasteContainer(asSymlink);
            else if (Clipboard.ProducerClipboard.IsParagraphColumnOnClipboard)
                new AreaListPasteParagraphColumnController(this).PasteParagraphColumns(asSymlink);
            else if (Clipboard.ProducerClipboard.IsArticleOnClipboard)
                new AreaListPasteArticleController(this).PasteArticles(asSymlink);
            else
                throw new App.ZpMainException("Unbekannter Clipboard-Typ.");

            ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
        }

        /// <summary>
        /// Builds two views of the selection: without explicitly selected children for what the
        /// user chose, and fully unwound for the articles. A selection of one non-article type goes
        /// to its own delete controller. Articles and mixed selections go through the article
        /// delete dialog and then delete the remaining entities.
        /// </summary>
        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            TypedSelection selectionWithoutExplicitChilds = treeView.SelectedItems.TypedSelection(modus: TypedSelectionMode.RemoveExplicitChildren);
            if (selectionWithoutExplicitChilds.IsEmpty())
                return; // Implizite Artikel können zu diesem Zeitpunkt nicht gelöscht werden, sondern werden danach gelöscht. Ohne eine Auswahl im Baum durch den User kann aber nichts gelöscht werden.

            // Only the articles of this unwound view are passed to the article delete controller.
            TypedSelection selectionUnwinded = treeView.SelectedItems.TypedSelection(modus: TypedSelectionMode.UnwindAll);

            // Mixed selections skip this block and go straight to the combined article path below.
            if (selectionWithoutExplicitChilds.IsOfOneTypeOnly())
            {
                if (selectionWithoutExplicitChilds.Container.Any())
                {
                    new ContainerDeleteController(this).DeleteContainers(selectionWithoutExplicitChilds.Container);
                    // Each single-type branch ends here with a refill using pushPop set to true.
                    Refill(pushPop: true);
                    return;
                }
                else if (selectionWithoutExplicitChilds.Paragraphs.Any())
                {
                    new ParagraphDeleteController(this).DeleteParagraphs(selectionWithoutExplicitChilds.Paragraphs);
                    Refill(pushPop: true);
                    return;
                }
                else if (selectionWithoutExplicitChilds.Columns.Any())
                {
                    new ParagraphColumnDeleteController(this).DeleteParagraphColumns(selectionWithoutExplicitChilds.Columns);
                    Refill(pushPop: true);
                    return;
                }
                else if (selectionWithoutExplicitChilds.Articles.Any())
                {
                    // Nachfolgender Code
                }
                else
                    throw new App.ZpMainException();
            }

            // Artikel als auch Sammelauswahl von Artikeln und anderen Entitäten:
            ContentOperations.Article.Delete.ArticleDeleteInformation deleteInformation = new()
            {
                AllowGoto = false,
                AlternateConfirmMessageSingle = "Möchten Sie das Element wirklich löschen?",
                AlternateConfirmMessageMultiple = "Möchten Sie die Elemente wirklich löschen?",
                AlternateDeleteButtonCaptionSingle = "Element löschen",
                AlternateDeleteButtonCaptionMultiple = "Elemente löschen",
                AdditionalCount = selectionWithoutExplicitChilds.Container.Length + selectionWithoutExplicitChilds.Paragraphs.Length + selectionWithoutExplicitChilds.Columns.Length,
            };

            // Example: two articles, one container and one paragraph give an AdditionalCount of 2,
            // so the dialog can include the non-article items in its texts.
            var result = new AreaListDeleteArticleController(this).DeleteArticles(selectionUnwinded.Articles, deleteInformation);

            // If the article controller reports None, the same delete information is shown in
            // DeleteUsedElementForm, and OK there counts as WasDeleted.
            if (result == ContentOperations.Article.Delete.ArticleDeleteResult.None)
            {
                using var form = new DeleteUsedElementForm();
                form.Initialize(deleteInformation);
                result = (form.ShowDialog(this) == DialogResult.OK) ? ContentOperations.Article.Delete.ArticleDeleteResult.WasDeleted : ContentOperations.Article.Delete.ArticleDeleteResult.None;
            }

            // The remaining containers, paragraphs and columns are deleted only after a WasDeleted
            // result. They are deleted without a further prompt and without the recycler, because
            // the article step already asked for confirmation.
            if (result == ContentOperations.Article.Delete.ArticleDeleteResult.WasDeleted)
            {
                // Artikel sind gelöscht, nun auch alle anderen:
                new AreaListDeleteContainerController(this).DeleteContainer(selectionWithoutExplicitChilds.Container, new ContainerDeleteInformation()
                {
                    WantConfirm = false,
                    WantRecycler = false,
                });
                new AreaListDeleteParagraphController(this).DeleteParagraphs(selectionWithoutExplicitChilds.Paragraphs, new ParagraphDeleteInformation()
                {
                    WantConfirm = false,
                    WantRecycler = false,
                });
                new AreaListDeleteParagraphColumnController(this).DeleteParagraphColumns(selectionWithoutExplicitChilds.Columns, new ParagraphColumnDeleteInformation()
                {
                    WantConfirm = false,
                    WantRecycler = false,
                });
                // Empty parents are removed before the refill, so the refilled tree shows the
                // final state.
                ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
                Refill(pushPop: true);
            }
        }

        /// <summary>
        /// The controller receives this control and works on its current selection.
        /// </summary>
        private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AreaListActivateArticleController(this).ToggleArticlesActiveState();
        }

        /// <summary>
        /// Delegates to the copy controller, which receives this control.
        /// </summary>
        private void buttonArticleCopyUrl_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AreaListCopyArticleController(this).CopyArticleUrls();
        }

        /// <summary>
        /// Used by both expand buttons.
        /// </summary>
        private void buttonExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeView.ExpandAll();
        }

        /// <summary>
        /// Used by both collapse buttons.
        /// </summary>
        private void buttonCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeView.CollapseAll();
        }

        /// <summary>
        /// Returns whatever the tree reports for the selection request.
        /// </summary>
        internal bool SelectElementByID(SelectInfo selectInfo)
        {
            return ListViewControl.SelectElementByID(selectInfo);
        }

        /// <summary>
        /// The show information is built from this control, and the refill is passed as the
        /// callback that runs after the symlink dialog.
        /// </summary>
        private void ButtonSymlinks_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AreaListSymlinkShowController(this).ShowSymlinks(AreaListSymlinkShowController.CreateSymlinkShowInformation(this), () =>
            {
                Refill(null, false); // Symlink-Ziele erzeugen keine neue Verknüpfung. Darum kann die verknüpfte Auswahl hier beibehalten (pushPop == false) werden.
            });
        }

        /// <summary>
        /// The goto information is built from this control's current state.
        /// </summary>
        private void ButtonSymlinkShowOriginal_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AreaListSymlinkGotoController(this).GotoSymlinkOriginal(AreaListSymlinkGotoController.CreateSymlinkGotoInformation(this));
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// The components container disposes what was created with it, such as the bar manager and
        /// both popup menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tree, the bar manager and its buttons, both context menus and the header,
        /// and wires their events. Both menus link the same button instances, so an enable or
        /// visibility change on a button affects every menu that shows it. The tree fills the space
        /// below the 32-pixel header.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaArticleListUserControl));
            this.treeView = new NorvoFen.Main.Main.RightAreaSection.Combined.CoreList.CoreAreaArticleListControlNew();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNewArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCut = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.buttonPaste = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleCopyUrl = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.buttonExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCollapseAll2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonExpandAll2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMore2 = new DevExpress.XtraBars.BarSubItem();
            this.buttonSymlinks = new DevExpress.XtraBars.BarButtonItem();
            this.buttonPasteLink = new DevExpress.XtraBars.BarButtonItem();
            this.noItemPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.hasItemPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.headerControl = new NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomListHeaderNew.MyMainFormCustomListHeaderControl();
            this.buttonSymlinkShowOriginal = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hasItemPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.AutoCheckChilds = false;
            this.treeView.AutoCheckParents = false;
            this.treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.EnableNavigationList = false;
            this.treeView.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView.IsRssEnabled = false;
            this.treeView.LeftPadding = 0;
            this.treeView.Location = new System.Drawing.Point(0, 32);
            this.treeView.Name = "treeView";
            this.treeView.NoItemsMessage = "Keine Elemente";
            this.treeView.ShowNoItemsMessage = true;
            this.treeView.Size = new System.Drawing.Size(254, 203);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.EventHandler(this.treeView_AfterSelect);
            this.treeView.DoubleClick += new System.EventHandler(this.listViewControl_DoubleClick);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewControl_MouseUp);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonProperties,
            this.buttonNewArticle,
            this.buttonCut,
            this.buttonCopy,
            this.buttonPaste,
            this.buttonDelete,
            this.buttonSetActiveInactive,
            this.buttonArticleCopyUrl,
            this.buttonCollapseAll,
            this.buttonExpandAll,
            this.buttonCollapseAll2,
            this.buttonExpandAll2,
            this.buttonMore2,
            this.buttonPasteLink,
            this.buttonSymlinks,
            this.buttonSymlinkShowOriginal});
            this.barManager.MaxItemId = 45;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(254, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 235);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(254, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 235);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(254, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 235);
            // 
            // buttonProperties
            // 
            this.buttonProperties.Caption = "Bearbeiten";
            this.buttonProperties.Id = 5;
            this.buttonProperties.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonProperties.ImageOptions.SvgImage")));
            this.buttonProperties.Name = "buttonProperties";
            this.buttonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonProperties_ItemClick);
            // 
            // buttonNewArticle
            // 
            this.buttonNewArticle.Caption = "Neuer Artikel";
            this.buttonNewArticle.Id = 6;
            this.buttonNewArticle.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNewArticle.ImageOptions.SvgImage")));
            this.buttonNewArticle.Name = "buttonNewArticle";
            this.buttonNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNewArticle_ItemClick);
            // 
            // buttonCut
            // 
            this.buttonCut.Caption = "Ausschneiden";
            this.buttonCut.Id = 7;
            this.buttonCut.Name = "buttonCut";
            this.buttonCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCut_ItemClick);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Caption = "Kopieren";
            this.buttonCopy.Id = 8;
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCopy_ItemClick);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Caption = "Einfügen";
            this.buttonPaste.Id = 9;
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPaste_ItemClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Caption = "Löschen";
            this.buttonDelete.Id = 10;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete_ItemClick);
            // 
            // buttonSetActiveInactive
            // 
            this.buttonSetActiveInactive.Caption = "Ein-/ausblenden";
            this.buttonSetActiveInactive.Id = 11;
            this.buttonSetActiveInactive.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonSetActiveInactive.ImageOptions.SvgImage")));
            this.buttonSetActiveInactive.Name = "buttonSetActiveInactive";
            this.buttonSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSetActiveInactive_ItemClick);
            // 
            // buttonArticleCopyUrl
            // 
            this.buttonArticleCopyUrl.Caption = "URL kopieren";
            this.buttonArticleCopyUrl.Id = 15;
            this.buttonArticleCopyUrl.Name = "buttonArticleCopyUrl";
            this.buttonArticleCopyUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleCopyUrl_ItemClick);
            // 
            // buttonCollapseAll
            // 
            this.buttonCollapseAll.Caption = "Alles zuklappen";
            this.buttonCollapseAll.Id = 37;
            this.buttonCollapseAll.Name = "buttonCollapseAll";
            this.buttonCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCollapseAll_ItemClick);
            // 
            // buttonExpandAll
            // 
            this.buttonExpandAll.Caption = "Alles aufklappen";
            this.buttonExpandAll.Id = 38;
            this.buttonExpandAll.Name = "buttonExpandAll";
            this.buttonExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExpandAll_ItemClick);
            // 
            // buttonCollapseAll2
            // 
            this.buttonCollapseAll2.Caption = "Alles zuklappen";
            this.buttonCollapseAll2.Id = 39;
            this.buttonCollapseAll2.Name = "buttonCollapseAll2";
            this.buttonCollapseAll2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCollapseAll_ItemClick);
            // 
            // buttonExpandAll2
            // 
            this.buttonExpandAll2.Caption = "Alles aufklappen";
            this.buttonExpandAll2.Id = 40;
            this.buttonExpandAll2.Name = "buttonExpandAll2";
            this.buttonExpandAll2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExpandAll_ItemClick);
            // 
            // buttonMore2
            // 
            this.buttonMore2.Caption = "Mehr";
            this.buttonMore2.Id = 41;
            this.buttonMore2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSymlinks),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPasteLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSymlinkShowOriginal)});
            this.buttonMore2.Name = "buttonMore2";
            // 
            // buttonSymlinks
            // 
            this.buttonSymlinks.Caption = "Verknüpfungen";
            this.buttonSymlinks.Id = 43;
            this.buttonSymlinks.Name = "buttonSymlinks";
            this.buttonSymlinks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonSymlinks_ItemClick);
            // 
            // buttonPasteLink
            // 
            this.buttonPasteLink.Caption = "Verknüpfung einfügen";
            this.buttonPasteLink.Id = 42;
            this.buttonPasteLink.Name = "buttonPasteLink";
            this.buttonPasteLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPasteLink_ItemClick);
            // 
            // noItemPopupMenu
            // 
            this.noItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPaste, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCollapseAll2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonExpandAll2),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonMore2, true)});
            this.noItemPopupMenu.Manager = this.barManager;
            this.noItemPopupMenu.Name = "noItemPopupMenu";
            this.noItemPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.noItemPopupMenu_BeforePopup);
            // 
            // hasItemPopupMenu
            // 
            this.hasItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCollapseAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonExpandAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonMore2, true)});
            this.hasItemPopupMenu.Manager = this.barManager;
            this.hasItemPopupMenu.Name = "hasItemPopupMenu";
            this.hasItemPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.hasItemPopupMenu_BeforePopup);
            // 
            // headerControl
            // 
            this.headerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl.Location = new System.Drawing.Point(0, 0);
            this.headerControl.MaximumSize = new System.Drawing.Size(16384, 32);
            this.headerControl.MinimumSize = new System.Drawing.Size(20, 32);
            this.headerControl.Name = "headerControl";
            this.headerControl.Size = new System.Drawing.Size(254, 32);
            this.headerControl.TabIndex = 8;
            this.headerControl.Text = "<>";
            // 
            // buttonSymlinkShowOriginal
            // 
            this.buttonSymlinkShowOriginal.Caption = "Original anzeigen";
            this.buttonSymlinkShowOriginal.Id = 44;
            this.buttonSymlinkShowOriginal.Name = "buttonSymlinkShowOriginal";
            this.buttonSymlinkShowOriginal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonSymlinkShowOriginal_ItemClick);
            // 
            // AreaArticleListUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.headerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AreaArticleListUserControl";
            this.Size = new System.Drawing.Size(254, 235);
            this.Load += new System.EventHandler(this.PageItemListUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hasItemPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
