/*
 * Base class for shop article edit dialogs that refuses to be constructed, outside design mode,
 * unless the shop is enabled and the current user may edit shop items. The check is a public
 * static method, so callers can also run it before creating a dialog, and a failure is raised as a
 * warning MessageBoxException.
 */
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop
{
    public class ShopArticleEditFormBase : ArticleEditFormBase
    {
        protected ShopArticleEditFormBase()
        {
            // Skipped in design mode, so the designer can create derived forms without these
            // checks throwing.
            if (!DesignModeHelper.IsDesignMode)
            {
                CheckThrowCannotEdit();
            }
        }

        public static void CheckThrowCannotEdit()
        {
            // The shop check runs first, so a disabled shop is reported even to users who lack
            // permission.
            bool wantOnlineShop = new ShopSettingsController(
                MainHost.Instance.ShopContext)
                .WantOnlineShop;
            if (!wantOnlineShop)
                throw new MessageBoxException(
                    "Sie können das Element nicht bearbeiten, weil der Shop zurzeit deaktiviert ist.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

            WebProject project = MainHost.Instance.Project;
            // Editing is allowed when user management is disabled, or when the current user is a
            // shop master or an administrator; CurrentUser is only read when user management is
            // enabled.
            if (!project.SettingsGeneral.UserManagementDisabled && !project.SettingsGeneral.CurrentUser.IsShopMaster &&
                !project.SettingsGeneral.CurrentUser.IsAdministrator)
            {
                throw new MessageBoxException("Sie können das Element nicht bearbeiten, weil Sie keine Berechtigung haben.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
