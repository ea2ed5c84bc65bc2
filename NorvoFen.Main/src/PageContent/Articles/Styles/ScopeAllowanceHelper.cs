using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
namespace NorvoFen.Main.PageContent.Articles.Styles
{
    internal static class ScopeAllowanceHelper
    {
        /// <summary>
        /// Determines whether a given style can be edited or deleted
        /// according to the current product and project context.
        /// 
        /// By restricting this operation, a Producer user can guarantee
        /// that a currently used layout won’t lose any style which might
        /// be needed in this layout.
        /// </summary>
        public static bool CanEditOrDeleteStyle(WebArticleStyle style)
        {
            if (null == style)
                return false;
            // A manufacturer installation may edit or delete styles from every scope, including
            // Unknown.
            if (LicenseManager.Instance.IsManufacturerInstallation)
                return true;

            var project = MainHost.Instance.Project;
            switch (style.LoadedFromScope)
            {
                case FolderScope.Local:
                    return false;
                // Local-layout styles stay editable only while the project's current layout is
                // itself a local layout.
                case FolderScope.LocalLayout:
                    return LayoutLocationHelper.IsLocalLayout(project, project.GetLayout(false));
                case FolderScope.GlobalLayout:
                    return true;
                case FolderScope.PersonalLayout:
                    return true;
                default:
                    // Any scope value not handled above throws instead of silently allowing or
                    // refusing the edit.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Manufacturer installations get every FolderScope value, Unknown included; otherwise
        /// LocalLayout comes first and only when the current layout is local.
        /// </summary>
        public static IEnumerable<FolderScope> GetAllowedStoreScopes()
        {
            if (LicenseManager.Instance.IsManufacturerInstallation)
                return Enum.GetValues(typeof(FolderScope)).Cast<FolderScope>();

            var project = MainHost.Instance.Project;
            var result = new List<FolderScope>();
            if (LayoutLocationHelper.IsLocalLayout(project, project.GetLayout(false)))
                result.Add(FolderScope.LocalLayout);
            result.Add(FolderScope.GlobalLayout);
            result.Add(FolderScope.PersonalLayout);
            return result;
        }
    }
}
