/*
 * Decides which styles may be changed, and into which scopes styles may be stored, from the
 * license, the style's load scope and whether the current layout is local. A manufacturer
 * installation passes both checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.LicensingV14;

namespace NorvoFen.Main.Articles.Styles
{
  internal static class ScopeAllowanceHelper
  {
    /// <summary>
    /// A null style gives false. ReadOnlyLayout and Global styles are locked. LocalLayout styles
    /// are editable only while the project's current layout is local, and ProductLayout and
    /// CommonLayout styles always are. Any other scope throws ArgumentOutOfRangeException.
    /// </summary>
    public static bool CanEditOrDeleteStyle(WebArticleStyle style)
    {
      if (style == null) return false;

      if (LicenseManager.Instance.IsManufacturerInstallation) return true;

      var webProject = MainHost.Instance.WebProject;

      switch (style.LoadedFromScope)
      {
        case FolderScope.ReadOnlyLayout:
        case FolderScope.Global:
          return false;

        case FolderScope.LocalLayout:
          return LayoutLocationHelper.IsLocalLayout(webProject, webProject.GetLayout(false));

        case FolderScope.ProductLayout:
          return true;

        case FolderScope.CommonLayout:
          return true;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// A manufacturer installation gets every FolderScope value. Otherwise the list holds
    /// LocalLayout first when the current layout is local, then ProductLayout and CommonLayout.
    /// </summary>
    public static IEnumerable<FolderScope> GetAllowedStoreScopes()
    {
      if (LicenseManager.Instance.IsManufacturerInstallation)
      {
        return Enum.GetValues(typeof(FolderScope)).Cast<FolderScope>();
      }

      var webProject = MainHost.Instance.WebProject;

      var scopes = new List<FolderScope>();

      if (LayoutLocationHelper.IsLocalLayout(webProject, webProject.GetLayout(false)))
      {
        scopes.Add(FolderScope.LocalLayout);
      }

      scopes.Add(FolderScope.ProductLayout);
      scopes.Add(FolderScope.CommonLayout);

      return scopes;
    }
  }
}
