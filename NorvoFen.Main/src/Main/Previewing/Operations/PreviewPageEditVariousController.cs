/*
 * Handles the preview's requests to edit site-wide elements: search field, breadcrumbs, extra menu
 * and freeware link. Each method asks PageEditVariousController to edit one element and gets back
 * two separate outcomes: a bool for a confirmed change and an out flag for changed sources. A
 * confirmed change marks every page in the project dirty with a reason text, rebuilds the current
 * page preview and refreshes the owner's UI. Changed sources then open the matching layout
 * designer settings through LayoutEditingQuickHelper. Both outcomes can happen in one call, and
 * the preview is always rebuilt before the designer opens.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.PageEditVarious;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Data;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Web;
using NorvoFen.RuntimeBusinessLogic.Rendering.Csv;
using NorvoFen.RuntimeBusinessLogic.Rendering.Plugins.Custom;
using NorvoFen.RuntimeBusinessLogic.Rendering.Zeta;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Pdf;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts.ResponsiveTable;
using NorvoFen.RuntimeBusinessLogic.Webbing.Mails.MailSending;
using NorvoFen.RuntimeBusinessLogic.Webbing.Members;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.SortItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Rss.Simple;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
    internal sealed class PreviewPageEditVariousController
    {
        private readonly IUpdateUI _owner;
        
        public PreviewPageEditVariousController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Reads the main window's tree selection again on each access, so it reflects the
        /// selection at call time; the cast throws if the main form is not a MainForm.
        /// </summary>
        private static WebPage currentPage
        {
            get
            {
                var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
                return mainForm.PageTreeControl.TreeView.SelectedPage;
            }
        }

        #region EditSearchField

        /// <summary>
        /// sourcesChanged is an out parameter, so it is assigned by the callee and can be tested
        /// even when the edit returns false.
        /// </summary>
        public void EditSearchField()
        {
            // Jetzt ggf. in den Quellen rumwurschteln.
            bool sourcesChanged;
            if (new PageEditVariousController(_owner).EditSearchField(currentPage, out sourcesChanged))
            {
                // Vorschau neu bauen.
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Suchfeld wurde geändert.");
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI();
            }

            // Checked on its own, not inside the branch above, so the designer opens even when the
            // edit itself was not confirmed.
            if (sourcesChanged)
            {
                // Den Designer für die Quellen öffnen.
                LayoutEditingQuickHelper.EditSearchSettings();
            }
        }

        #endregion

        #region EditBreadCrumb

        /// <summary>
        /// Same two-outcome flow as EditSearchField, applied to the breadcrumb settings of the
        /// current page.
        /// </summary>
        public void EditBreadCrumb()
        {
            // Jetzt ggf. in den Quellen rumwurschteln.
            bool sourcesChanged;
            if (new PageEditVariousController(_owner).EditBreadCrumb(currentPage, out sourcesChanged))
            {
                // Vorschau neu bauen.
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Breadcrumbs wurden geändert.");
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI();
            }

            if (sourcesChanged)
            {
                // Den Designer für die Quellen öffnen.
                LayoutEditingQuickHelper.EditBreadCrumbSettings();
            }
        }

        #endregion

        #region EditExtraMenu

        /// <summary>
        /// Unlike the other three edits, this one passes no page; the extra menu edit works without
        /// the current selection.
        /// </summary>
        public void EditExtraMenu()
        {
            // Jetzt ggf. in den Quellen rumwurschteln.
            bool sourcesChanged;
            if (new PageEditVariousController(_owner).EditExtraMenu(out sourcesChanged))
            {
                // Vorschau neu bauen.
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Extra-Menü wurde geändert.");
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI();
            }

            if (sourcesChanged)
            {
                // Den Designer für die Quellen öffnen.
                LayoutEditingQuickHelper.EditExtraMenuSettings();
            }
        }

        #endregion

        #region EditFreewareLink

        /// <summary>
        /// Same two-outcome flow, applied to the freeware link; changed sources open the freeware
        /// settings in the layout designer.
        /// </summary>
        public void EditFreewareLink()
        {
            // Jetzt ggf. in den Quellen rumwurschteln.
            bool sourcesChanged;
            if (new PageEditVariousController(_owner).EditFreewareLink(currentPage, out sourcesChanged))
            {
                // Vorschau neu bauen.
                MainHost.Instance.WebProject.DependencyManager.SetAllPagesDirty("Freeware-Link wurde geändert.");
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI();
            }

            if (sourcesChanged)
            {
                // Den Designer für die Quellen öffnen.
                LayoutEditingQuickHelper.EditFreewareSettings();
            }
        }

        #endregion
    }
}
