/*
 * Runs four preview-side edits of page features (search field, breadcrumb, extra menu and freeware
 * link) through a PageEditVariousController. Each method follows the same order: run the edit; on
 * a true result, flag all pages dirty with a reason text, issue BuildWebsiteCurrentPage and
 * refresh the owner's UI; then, whatever that result was, open the matching layout settings dialog
 * when the edit set showDialog. The page handed to the edits is whatever is selected in the main
 * form's page tree at the moment of the call.
 */
using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Page
{
    internal sealed class PreviewPageEditVariousController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewPageEditVariousController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Read again on every access from the main form's page-tree selection; the cast requires
        /// the application's main form to be a MainForm, otherwise an InvalidCastException is
        /// thrown.
        /// </summary>
        private static WebPage currentPage
        {
            get
            {
                MainForm mainForm = (MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm;
                return mainForm.PageTreeControl.TreeView.SelectedPage;
            }
        }

        public void EditSearchField()
        {
            if (new Main.ContentOperations.Page.EditVarious.PageEditVariousController(_owner).EditSearchField(currentPage, out var showDialog))
            {
                // The dirty flag is set on all pages rather than on the selected one; the mode
                // combines UntilLastChange and AllPagesAndUserAttributes with a bitwise OR, and
                // the first argument is passed as the reason text.
                AppHost.MainHost.Instance.Project.DependencyManager.SetAllPagesDirty("Suchfeld wurde geändert.", PageSetDirtyMode.UntilLastChange | PageSetDirtyMode.AllPagesAndUserAttributes);
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }

            // Checked after the save block and independently of it, so the settings dialog can
            // open even when the edit returned false; showDialog is always assigned because it is
            // an out parameter.
            if (showDialog)
            {
                LayoutEditingQuickHelper.EditSearchSettings();
            }
        }

        public void EditBreadCrumb()
        {
            if (new Main.ContentOperations.Page.EditVarious.PageEditVariousController(_owner).EditBreadCrumb(currentPage, out var showDialog))
            {
                AppHost.MainHost.Instance.Project.DependencyManager.SetAllPagesDirty("Breadcrumbs wurden geändert.", PageSetDirtyMode.UntilLastChange | PageSetDirtyMode.AllPagesAndUserAttributes);
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }

            if (showDialog)
            {
                LayoutEditingQuickHelper.EditBreadCrumbSettings();
            }
        }

        public void EditExtraMenu()
        {
            // Unlike the other three edits, EditExtraMenu takes no page, so the current tree
            // selection plays no part in this method.
            if (new Main.ContentOperations.Page.EditVarious.PageEditVariousController(_owner).EditExtraMenu(out var showDialog))
            {
                AppHost.MainHost.Instance.Project.DependencyManager.SetAllPagesDirty("Extra-Menü wurde geändert.", PageSetDirtyMode.UntilLastChange | PageSetDirtyMode.AllPagesAndUserAttributes);
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }

            if (showDialog)
            {
                LayoutEditingQuickHelper.EditExtraMenuSettings();
            }
        }

        public void EditFreewareLink()
        {
            if (new Main.ContentOperations.Page.EditVarious.PageEditVariousController(_owner).EditFreewareLink(currentPage, out var showDialog))
            {
                AppHost.MainHost.Instance.Project.DependencyManager.SetAllPagesDirty("Freeware-Link wurde geändert.", PageSetDirtyMode.UntilLastChange | PageSetDirtyMode.AllPagesAndUserAttributes);
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }

            if (showDialog)
            {
                LayoutEditingQuickHelper.EditFreewareSettings();
            }
        }
    }
}
