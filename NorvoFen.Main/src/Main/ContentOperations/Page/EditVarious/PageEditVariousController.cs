/*
 * Shows one of four editing dialogs for page-level elements, each owned by the window held in
 * _owner. Every method initializes its form, shows it modally and copies WantSettings to the out
 * parameter whatever the dialog result was. Each returns true only when the user confirmed with OK
 * and the form reports NeedsRebuild. EditExtraMenu is the only method that takes no page.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ContentOperations.Page.EditVarious
{
    internal sealed class PageEditVariousController
    {
        /// <summary>
        /// Cast to IWin32Window for every dialog, so the owner passed in has to implement that
        /// interface.
        /// </summary>
        private readonly IUpdateUI _owner;

        public PageEditVariousController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Example: OK with NeedsRebuild false returns false, while wantSettings still carries the
        /// form's value.
        /// </summary>
        public bool EditSearchField(WebPage page, out bool wantSettings)
        {
            using (var form = new SearchFieldEditForm())
            {
                form.Initialize(page);
                DialogResult result = form.ShowDialog((IWin32Window)_owner);
                wantSettings = form.WantSettings;
                return result == DialogResult.OK && form.NeedsRebuild;
            }
        }

        public bool EditBreadCrumb(WebPage page, out bool wantSettings)
        {
            using (var form = new BreadCrumbEditForm())
            {
                form.Initialize(page);
                DialogResult result = form.ShowDialog((IWin32Window)_owner);
                wantSettings = form.WantSettings;
                return result == DialogResult.OK && form.NeedsRebuild;
            }
        }

        /// <summary>
        /// The form is initialized without a page, unlike the other three dialogs.
        /// </summary>
        public bool EditExtraMenu(out bool wantSettings)
        {
            using (var form = new ExtraMenuEditForm())
            {
                form.Initialize();
                DialogResult result = form.ShowDialog((IWin32Window)_owner);
                wantSettings = form.WantSettings;
                return result == DialogResult.OK && form.NeedsRebuild;
            }
        }

        public bool EditFreewareLink(WebPage page, out bool wantSettings)
        {
            using (var form = new FreewareLinkEditForm())
            {
                form.Initialize(page);
                DialogResult result = form.ShowDialog((IWin32Window)_owner);
                wantSettings = form.WantSettings;
                return result == DialogResult.OK && form.NeedsRebuild;
            }
        }
    }
}
