/*
 * Handles four site-wide settings opened from the preview: search field, breadcrumb, extra menu
 * and freeware link. Each method runs the matching PageEditVariousController editor. After an edit
 * it marks every page dirty, rebuilds the current page and refreshes the owner. Separately, the
 * editor's switchToLvd output can send the user on to the matching layout settings through
 * LayoutEditingQuickHelper, whether or not anything was edited.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Main.ArticleContentOperations.Page.EditVarious;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Page
{
    internal sealed class PreviewPageEditVariousController
    {
        private readonly IUpdateUI _owner;


        public PreviewPageEditVariousController(IUpdateUI owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// Reads the selection from the main form's page tree on every access, so each edit uses
        /// the page selected at the moment it runs. The cast throws InvalidCastException if the
        /// main form is of another type.
        /// </summary>
        private static WebPage currentPage
        {
            get
            {
                var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
                return form.PageTreeControl.TreeView.SelectedPage;
            }
        }


        public void EditSearchField()
        {
            bool switchToLvd;
            bool edited = new PageEditVariousController(_owner).EditSearchField(currentPage, out switchToLvd);

            if (edited)
            {
                // All pages are marked dirty for search, breadcrumb and extra-menu output at once,
                // with a reason text, before the rebuild command runs. All four methods use the
                // same flag set.
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Suchfeld wurde geändert.",
                    PageSetDirtyMode.RestrictedSearch | PageSetDirtyMode.BreadCrumb | PageSetDirtyMode.ExtraMenu);

                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

                _owner.PerformUpdateUI();
            }

            // Checked after the edit branch, so it also applies when edited is false.
            if (switchToLvd)
            {
                LayoutEditingQuickHelper.EditSearchSettings();
            }
        }


        public void EditBreadCrumb()
        {
            bool switchToLvd;
            bool edited = new PageEditVariousController(_owner).EditBreadCrumb(currentPage, out switchToLvd);

            if (edited)
            {
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Breadcrumbs wurden geändert.",
                    PageSetDirtyMode.RestrictedSearch | PageSetDirtyMode.BreadCrumb | PageSetDirtyMode.ExtraMenu);

                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

                _owner.PerformUpdateUI();
            }

            if (switchToLvd)
            {
                LayoutEditingQuickHelper.EditBreadCrumbSettings();
            }
        }


        public void EditExtraMenu()
        {
            bool switchToLvd;
            // The extra-menu editor takes no page; besides the edited result, only switchToLvd
            // comes back.
            bool edited = new PageEditVariousController(_owner).EditExtraMenu(out switchToLvd);

            if (edited)
            {
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Extra-Menü wurde geändert.",
                    PageSetDirtyMode.RestrictedSearch | PageSetDirtyMode.BreadCrumb | PageSetDirtyMode.ExtraMenu);

                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

                _owner.PerformUpdateUI();
            }

            if (switchToLvd)
            {
                LayoutEditingQuickHelper.EditExtraMenuSettings();
            }
        }


        public void EditFreewareLink()
        {
            bool switchToLvd;
            bool edited = new PageEditVariousController(_owner).EditFreewareLink(currentPage, out switchToLvd);

            if (edited)
            {
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Freeware-Link wurde geändert.",
                    PageSetDirtyMode.RestrictedSearch | PageSetDirtyMode.BreadCrumb | PageSetDirtyMode.ExtraMenu);

                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

                _owner.PerformUpdateUI();
            }

            if (switchToLvd)
            {
                LayoutEditingQuickHelper.EditFreewareSettings();
            }
        }
    }
}
