/*
 * Keeps two change flags in the current project's dynamic settings, so they persist between
 * notifications and builds. With no project loaded, or an empty one, reads return false and writes
 * are dropped.
 */
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;

internal static class FileChangedProjectStorage
{
  /// <summary>
  /// Resolved anew on every access, so the flags always follow whichever project is current.
  /// </summary>
  private static WebProject? webProject
  {
    get
    {
      var wp = MainHost.Instance.Project;
      return wp is { IsLoaded: true, IsEmpty: false }
        ? wp
        : null;
    }
  }

  public static bool WereAssetsChanged
  {
    get => webProject is { } wp && ConvertHelper.ToBoolean(wp.SettingsDynamic["WereAssetsChanged"]);
    set
    {
      if (webProject is { } wp)
        wp.SettingsDynamic["WereAssetsChanged"] = value;
    }
  }

  public static bool MustBuildCssFiles
  {
    get => webProject is { } wp && ConvertHelper.ToBoolean(wp.SettingsDynamic["MustBuildCssFiles"]);
    set
    {
      if (webProject is { } wp)
        wp.SettingsDynamic["MustBuildCssFiles"] = value;
    }
  }
}
