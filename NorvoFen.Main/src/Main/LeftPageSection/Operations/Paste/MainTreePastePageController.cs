/*
 * Pastes pages from the clipboard into the main page tree. PastePage targets the current
 * selection, and PasteOnProjectFolder targets the first project folder. Each one checks the
 * AddSubPages permission, reads the pages clipboard and opens an IPC controller that gives the
 * source project. It then imports a recycler item, deep-copies the first clipboard page in a
 * background worker with a progress window, or moves the existing node. After a copy or move,
 * sub-page permissions are pushed down for the current user, the new or moved node is selected,
 * and ShowPageInPreview is run. PastePage hands an article on the clipboard to the visible article
 * list.
 */
#region Using

using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZetaLongPaths;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
#endregion

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Paste
{
    /// <summary>
    /// Eine einzelne Seite aus der Zwischenablage einfügen.
    /// </summary>
    internal sealed class MainTreePastePageController
    {
        #region Fields

        /// <summary>
        /// Supplies the TreeView whose selection decides the paste target and the ParentForm that
        /// owns the progress window.
        /// </summary>
        private readonly MainPageTreeUserControl _owner;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Keeps the owner; nothing is read from it until a paste method runs.
        /// </summary>
        public MainTreePastePageController(MainPageTreeUserControl owner)
        {
            this._owner = owner;
        }

        #endregion

        #region Public

        /// <summary>
        /// An einer bestimmten Position auf ein Element einfügen.
        /// </summary>
        public void PastePage(bool isOnGearIcon)
        {
            // Both the permission check and every copy below use the host's current project as the
            // target project.
            var project = MainHost.Instance.Project;
            WebPage logicallySelectedPage;

            TreeListNode selectedTreeListNode;
            WebProjectFolder selectedProjectFolder;

            // On the gear icon, a tree node is used only when a project folder is selected;
            // otherwise the node is null and the target page falls back to the first project
            // folder.
            if (isOnGearIcon)
            {
                selectedTreeListNode = this._owner.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder
                    ? this._owner.TreeView.SelectedNode
                    : null;

                selectedProjectFolder = this._owner.TreeView.SelectedProjectFolder ??
                                        MainHost.Instance.Project.PageManager.GetFirstProjectFolder();

                // The folder itself becomes the page under which the pasted pages are added.
                logicallySelectedPage = selectedProjectFolder;
            }
            else
            {
                // Without the gear icon, the selected node, folder and page are used as they are.
                selectedTreeListNode = this._owner.TreeView.SelectedNode;
                selectedProjectFolder = this._owner.TreeView.SelectedProjectFolder;
                logicallySelectedPage = this._owner.TreeView.SelectedPage;
            }

            // The returned object is disposed at the end of this block, so the whole paste runs
            // inside the AddSubPages check for the target page.
            using (project.AccessControlCentral.Check(PageAccessOperation.AddSubPages, logicallySelectedPage))
            {
                // Null when no pages are on the clipboard, which leads to the article branch
                // below.
                var pagesClipboard = ProducerClipboard.GetPagesFromClipboard();
                if (pagesClipboard != null)
                {
                    // Disposed when the paste branch finishes; sourceWebProject is read from it
                    // and used only inside this block.
                    using (var ipc = new ProducerClipboardIpcController(pagesClipboard))
                    {
                        var sourceWebProject = ipc.WebProject;

                        // Recycler items are loaded from the folder path stored on the clipboard
                        // instead of being looked up by page ID.
                        if (pagesClipboard.IsFromRecycler)
                        {
                            //
                            // Kopiere nun die Seite aus einem anderen Projekt
                            // (ggf. auf auf einem anderen Rechner, ggf. wurde zuvor im anderen Rechner
                            // in den Papierkorb gelegt, wird im Moment aber nicht beachtet.)
                            //

                            RecyclerDeletedItemModel deletedItem = null;
                            // Assigned inside the worker lambda and read after the progress window
                            // returns, so the tree update depends on the worker having completed.
                            WebPage copyPage = null;

                            // Stops the tree from reacting to selection changes while the copy
                            // runs and nodes are added.
                            this._owner.TreeView.IgnoreSelectionChanges = true;
                            try
                            {
                                // The progress window appears only if the work takes longer than
                                // the default delay, and it offers cancel and pause buttons.
                                var p = new BackgroundWorkerLongProgressGuiParameters
                                {
                                    OwnerForm = this._owner.ParentForm,
                                    CancellationMode = ProgressCancellationMode.WithCancelAndPauseButtons,
                                    ShowIfWorksLongerThan =
                                        BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                                    Text = Resources.Str_UIMain_CopyingPages,
                                    Worker = (a, b) =>
                                    {
                                        // Applies the host culture inside the worker before any
                                        // import work starts.
                                        MainHost.Instance.ApplyCulture();

                                        //
                                        // Lies den zu kopierenden Teilbaum logisch in den Arbeitsspeicher ein
                                        //

                                        deletedItem = new RecyclerController(project)
                                            .GetDeletedItem(new ZlpDirectoryInfo(pagesClipboard.RecyclerFolderPath));

                                        //
                                        // Erstelle die Kopie der Seite
                                        //

                                        copyPage =
                                            new RecyclerItemDeserializationController(project)
                                                .ImportPage(deletedItem, logicallySelectedPage);

                                        //
                                        // Berechtigungsstruktur aktualisieren
                                        //

                                        project.PageManager.PushSubPagePermissionDown(copyPage,
                                            project.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                                    }
                                };


                                // The body is empty; creating and disposing the object runs the
                                // worker, and the code after it relies on deletedItem and copyPage
                                // being set.
                                using (new BackgroundWorkerLongProgressGui(p))
                                {
                                }


                                // Turned back on before SelectedNode is set so that selecting the
                                // new node is handled; the finally block repeats this if an
                                // exception occurs first.
                                this._owner.TreeView.IgnoreSelectionChanges = false;


                                //
                                // Dialog-Ende, Baum aktualisieren
                                //

                                // As a new page: when the target's children are loaded now, the copy's node is among them.
                                var node = this._owner.TreeView.CheckRefreshDynamicChildren(selectedTreeListNode)
                                    ? this._owner.TreeView.GetNodeByPage(copyPage, selectedTreeListNode)
                                    : this._owner.TreeView.InsertChildPage(selectedTreeListNode, copyPage);
                                // Whichever way the node was found or made, it is scrolled into
                                // view before it is selected.
                                node.EnsureVisible();



                                // After selection, the node's children are reloaded so the copied
                                // sub-pages show up, and then the node is expanded.
                                this._owner.TreeView.SelectedNode = node;
                                this._owner.TreeView.ReloadChildren(node);
                                node.Expanded = true;
                            }
                            finally
                            {
                                // Makes sure selection handling is restored even if the worker or
                                // the tree update throws.
                                this._owner.TreeView.IgnoreSelectionChanges = false;
                            }

                            //
                            // Zwischenablage leeren
                            //

                            System.Windows.Forms.Clipboard.Clear();

                            //
                            // Temporär geöffnetes Element im Papierkorb schließen
                            //

                            new RecyclerController(project).DeleteDeletedItem(deletedItem);


                            //
                            // Neue Seite anzeigen
                            //
                            UICommandRoutingEngine
                                .Current
                                .ExecuteCommand(
                                    AppCommandTypes.ShowPageInPreview,
                                    new UICommandArgs()
                                        .SetValue("page", copyPage));


                            // Runs the selection handling for the new selection once, after the
                            // preview command, since it was suppressed during the tree update.
                            this._owner.TreeView.ForceSelectionChangedCurrentSelection();
                        }
                        else
                        {
                            // Only the first clipboard element ID is used, and it is resolved in
                            // the source project from the IPC controller, not in the target
                            // project.
                            var originalSourcePage =
                                sourceWebProject.PageManager.GetPageByID(pagesClipboard.FirstElementID);

                            // IsCopy chooses between a deep copy into the target and a move of the
                            // existing node.
                            if (ipc.IsCopy(pagesClipboard))
                            {
                                WebPage copyPage = null;


                                //
                                // Kopiere nun die Seite
                                //

                                this._owner.TreeView.IgnoreSelectionChanges = true;
                                try
                                {
                                    // These are the same progress settings as in the recycler
                                    // branch, set one property at a time.
                                    var p = new BackgroundWorkerLongProgressGuiParameters();
                                    p.OwnerForm = this._owner.ParentForm;
                                    p.CancellationMode = ProgressCancellationMode.WithCancelAndPauseButtons;
                                    p.ShowIfWorksLongerThan =
                                        BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                                    p.Text = Resources.Str_UIMain_CopyingPages;

                                    p.Worker = (a, b) =>
                                    {
                                        MainHost.Instance.ApplyCulture();
                                        
                                        // The new page gets an order position one above the
                                        // highest child of the target, so it comes last; for
                                        // example, with children at 1, 2 and 5 the copy gets 6.
                                        copyPage = project.PageManager.FactorNewPage();
                                        copyPage.OrderPosition = project.PageManager.GetMaxChildPosition(logicallySelectedPage) + 1;
                                        // Copies the source page and its sub-pages under the
                                        // target and stores them, using the order position set
                                        // just before.
                                        copyPage.CopyAndStoreDeepFrom(originalSourcePage, logicallySelectedPage, StoreInformation.All);

                                        // Pushes the sub-page permissions down from the copy for
                                        // the current user, so the copied sub-pages get matching
                                        // permissions.
                                        project.PageManager.PushSubPagePermissionDown(copyPage, project.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                                    };


                                    using (new BackgroundWorkerLongProgressGui(p))
                                    {
                                    }


                                    // Turned back on before the new node is selected, as in the
                                    // recycler branch.
                                    this._owner.TreeView.IgnoreSelectionChanges = false;

                                    //
                                    // Dialog-Ende, Baum aktualisieren
                                    //

                                    var node = this._owner.TreeView.CheckRefreshDynamicChildren(selectedTreeListNode)
                                        ? this._owner.TreeView.GetNodeByPage(copyPage, selectedTreeListNode)
                                        : this._owner.TreeView.InsertChildPage(selectedTreeListNode, copyPage);
                                    // If CheckRefreshDynamicChildren reloads the target's
                                    // children, the copy is looked up among them; otherwise a
                                    // child node is inserted for it.
                                    node.EnsureVisible();



                                    // The node is selected first, then its copied children are
                                    // reloaded, then it is expanded.
                                    this._owner.TreeView.SelectedNode = node;
                                    this._owner.TreeView.ReloadChildren(node);
                                    node.Expanded = true;
                                }
                                finally
                                {
                                    // Restores selection handling if the copy or the tree update
                                    // throws.
                                    this._owner.TreeView.IgnoreSelectionChanges = false;
                                }

                                //
                                // Neue Seite anzeigen
                                //
                                UICommandRoutingEngine
                                    .Current
                                    .ExecuteCommand(
                                        AppCommandTypes.ShowPageInPreview,
                                        new UICommandArgs()
                                            .SetValue("page", copyPage));



                                // Runs the selection handling that was suppressed during the copy.
                                this._owner.TreeView.ForceSelectionChangedCurrentSelection();
                            }
                            else
                            {
                                // The move branch works on the source page's existing node,
                                // passing null instead of a parent node for the lookup.
                                var originalNode = this._owner.TreeView.GetNodeByPage(originalSourcePage, null);
                                // succ decides only whether the preview and the forced selection
                                // run; the node changes, the permission push and the clipboard
                                // clear happen whatever MoveTo returns.
                                var succ = this._owner.TreeView.MoveTo(originalNode, selectedTreeListNode, this._owner.TreeView);

                                // The moved node is shown, selected and expanded at once, with
                                // selection handling left on.
                                originalNode.EnsureVisible();
                                this._owner.TreeView.SelectedNode = originalNode;
                                originalNode.Expanded = true;

                                // Pushes permissions down from the moved page so its sub-pages
                                // match its new place.
                                project.PageManager.PushSubPagePermissionDown(originalSourcePage, project.SettingsGeneral.CurrentUser, true, StoreInformation.All);

                                // The clipboard is cleared so the same cut cannot be pasted twice;
                                // the copy branch leaves the clipboard as it is.
                                System.Windows.Forms.Clipboard.Clear();

                                // Written as a comparison with true, so anything but true skips
                                // the preview and the selection refresh.
                                if (succ == true)
                                {
                                    UICommandRoutingEngine
                                        .Current
                                        .ExecuteCommand(
                                            AppCommandTypes.ShowPageInPreview,
                                            new UICommandArgs()
                                                .SetValue("page", originalSourcePage));


                                    // Runs the selection handling for the moved node, only after a
                                    // successful move.
                                    this._owner.TreeView.ForceSelectionChangedCurrentSelection();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Articles are pasted only while the area page item list is visible; otherwise
                    // this call does nothing.
                    if (ProducerClipboard.IsArticleOnClipboard)
                    {
                        // article
                        if (((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.AreaPageItemListVisible)
                        {
                            ((IUICommandRoutingTarget)((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.AreaArticleList)
                                .ExecuteCommand(AppCommandTypes.Paste, UICommandArgs.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An einer bestimmten Position auf ein Element einfügen.
        /// </summary>
        public void PasteOnProjectFolder()
        {
            // Uses the first project folder, found with inactive and hidden pages included, as the
            // target instead of the tree selection.
            var webProject = MainHost.Instance.Project;
            var projectFolder =
                webProject.PageManager.GetFirstProjectFolder(PageActiveMode.Indifferent, PageVisibleMode.ShowHiddenPages);

            // As in PastePage, the whole paste runs inside the AddSubPages check, here for that
            // folder.
            using (webProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, projectFolder))
            {
                // With no pages on the clipboard, this method does nothing; it has no article
                // branch.
                var pagesClipboard = ProducerClipboard.GetPagesFromClipboard();
                if (pagesClipboard != null)
                {
                    // Resolved from the source project by the first clipboard element ID, as in
                    // PastePage.
                    WebPage originalPage;

                    using (var ipc = new ProducerClipboardIpcController(pagesClipboard))
                    {
                        var sourceWebProject = ipc.WebProject;

                        if (pagesClipboard.IsFromRecycler)
                        {
                            throw new NotImplementedException(
                                "TODO: Paste auf Projektordner-Ebene aus Papierkorb implementieren.");
                        }
                        else
                        {
                            //
                            // Volatile Projekte sind auf gleiche Seite bezogen
                            //

                            originalPage = sourceWebProject.PageManager.GetPageByID(pagesClipboard.FirstElementID);

                            // Chooses between a deep copy into the folder and a move of the
                            // existing node.
                            if (ipc.IsCopy(pagesClipboard))
                            {
                                WebPage copyPage = null;


                                //
                                // Kopiere nun die Seite
                                //

                                this._owner.TreeView.IgnoreSelectionChanges = true;
                                try
                                {
                                    // Same progress settings as the copy in PastePage.
                                    var p = new BackgroundWorkerLongProgressGuiParameters();
                                    p.OwnerForm = this._owner.ParentForm;
                                    p.CancellationMode = ProgressCancellationMode.WithCancelAndPauseButtons;
                                    p.ShowIfWorksLongerThan =
                                        BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                                    p.Text = Resources.Str_UIMain_CopyingPages;

                                    p.Worker = (a, b) =>
                                    {
                                        // Applies the host culture inside the worker before
                                        // copying.
                                        MainHost.Instance.ApplyCulture();
                                        
                                        copyPage = webProject.PageManager.FactorNewPage();
                                        // Appended after the folder's highest child position, then
                                        // deep-copied under the folder and stored.
                                        copyPage.OrderPosition = webProject.PageManager.GetMaxChildPosition(projectFolder) + 1;
                                        copyPage.CopyAndStoreDeepFrom(originalPage, projectFolder, StoreInformation.All);

                                        // Gives the copied sub-pages permissions that match the
                                        // new page, for the current user.
                                        webProject.PageManager.PushSubPagePermissionDown(copyPage, webProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                                    };


                                    // Empty body; the code after relies on copyPage having been
                                    // assigned by the worker.
                                    using (new BackgroundWorkerLongProgressGui(p))
                                    {
                                    }


                                    // Re-enabled before the new node is selected; the finally
                                    // block covers the exception path.
                                    this._owner.TreeView.IgnoreSelectionChanges = false;

                                    //
                                    // Dialog-Ende, Baum aktualisieren
                                    //

                                    var node = this._owner.TreeView.InsertChildPage(null, copyPage);
                                    // The node was inserted with null as the parent node, and
                                    // unlike PastePage there is no CheckRefreshDynamicChildren
                                    // step.
                                    node.EnsureVisible();



                                    // The new node is selected, its children are reloaded so the
                                    // copied sub-pages appear, and then it is expanded.
                                    this._owner.TreeView.SelectedNode = node;
                                    this._owner.TreeView.ReloadChildren(node);
                                    node.Expanded = true;
                                }
                                finally
                                {
                                    // Restores selection handling whatever happened during the
                                    // copy.
                                    this._owner.TreeView.IgnoreSelectionChanges = false;
                                }

                                //
                                // Neue Seite anzeigen
                                //
                                UICommandRoutingEngine
                                    .Current
                                    .ExecuteCommand(
                                        AppCommandTypes.ShowPageInPreview,
                                        new UICommandArgs()
                                            .SetValue("page", copyPage));



                                // Runs the selection handling for the new page after the preview
                                // command.
                                this._owner.TreeView.ForceSelectionChangedCurrentSelection();
                            }
                            else
                            {
                                //
                                // Lese Quelle aus.
                                //
                                
                                var originalNode = this._owner.TreeView.GetNodeByPage(originalPage, null);
                                // Moves the source node with null as the target node; the return
                                // value is not checked here, so the preview below always runs.
                                this._owner.TreeView.MoveTo(originalNode, null, this._owner.TreeView);

                                // The moved node is shown, selected and expanded.
                                originalNode.EnsureVisible();
                                this._owner.TreeView.SelectedNode = originalNode;
                                originalNode.Expanded = true;

                                // Pushes permissions down from the moved page for the current
                                // user.
                                webProject.PageManager.PushSubPagePermissionDown(originalPage, webProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

                                // The clipboard is cleared after a move, but not after a copy.
                                System.Windows.Forms.Clipboard.Clear();

                                UICommandRoutingEngine
                                    .Current
                                    .ExecuteCommand(
                                        AppCommandTypes.ShowPageInPreview,
                                        new UICommandArgs()
                                            .SetValue("page", originalPage));


                                // Runs the selection handling for the moved node.
                                this._owner.TreeView.ForceSelectionChangedCurrentSelection();
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
