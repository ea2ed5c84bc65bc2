/*
 * Exposes the current project's developer-mode switch as one property, reading and writing it
 * through DeveloperModeHelper on each access.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;

namespace NorvoFen.Main.Layout.DeveloperMode.Helper;

internal static class DeveloperModeSwitchController
{
  public static bool IsDeveloperModeActive
  {
    get => DeveloperModeHelper.IsDeveloperModeActive(MainHost.Instance.Project);
    set => DeveloperModeHelper.SetDeveloperModeActive(MainHost.Instance.Project, value);
  }
}
