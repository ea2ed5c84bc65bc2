/*
 * Opens one modal edit dialog per page element: search field, breadcrumb, extra menu and freeware
 * link. All four follow one pattern: create the form, Initialize it, show it owned by _owner, read
 * WantSettings, and return true only for OK with NeedsRebuild set. The form is disposed by the
 * using block after its properties are read. _owner must also be an IWin32Window, or the cast
 * throws InvalidCastException.
 */
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ArticleContentOperations.PageEditVarious
{
   internal sealed class PageEditVariousController
   {
      private readonly IUpdateUI _owner;

      public PageEditVariousController(IUpdateUI owner)
      {
         _owner = owner;
      }

      /// <summary>
      /// The return value means "rebuild needed"; wantSettings is set even when the dialog is
      /// cancelled, so callers can act on it independently.
      /// </summary>
      public bool EditSearchField(WebPage page, out bool wantSettings)
      {
          using (SearchFieldEditForm form = new SearchFieldEditForm())
          {
              form.Initialize(page);
              // ShowDialog blocks until the form closes, so WantSettings and NeedsRebuild are read
              // from the final dialog state.
              DialogResult res = form.ShowDialog((IWin32Window)_owner);

              wantSettings = form.WantSettings;
              return res == DialogResult.OK && form.NeedsRebuild;
          }
      }

      public bool EditBreadCrumb(WebPage page, out bool wantSettings)
      {
          using (BreadCrumbEditForm form = new BreadCrumbEditForm())
          {
              form.Initialize(page);
              DialogResult res = form.ShowDialog((IWin32Window)_owner);

              wantSettings = form.WantSettings;
              return res == DialogResult.OK && form.NeedsRebuild;
          }
      }

      /// <summary>
      /// The only editor here without a page; Initialize takes no arguments.
      /// </summary>
      public bool EditExtraMenu(out bool wantSettings)
      {
          using (ExtraMenuEditForm form = new ExtraMenuEditForm())
          {
              form.Initialize();
              DialogResult res = form.ShowDialog((IWin32Window)_owner);

              wantSettings = form.WantSettings;
              return res == DialogResult.OK && form.NeedsRebuild;
          }
      }

      /// <summary>
      /// A Cancel result returns false even if NeedsRebuild is true.
      /// </summary>
      public bool EditFreewareLink(WebPage page, out bool wantSettings)
      {
          using (FreewareLinkEditForm form = new FreewareLinkEditForm())
          {
              form.Initialize(page);
              DialogResult res = form.ShowDialog((IWin32Window)_owner);

              wantSettings = form.WantSettings;
              return res == DialogResult.OK && form.NeedsRebuild;
          }
      }
   }
}
