/*
 * Clears the host's web project, then recalculates the shared UI state and hides the preview's
 * loading panel; a step is skipped when its target is null.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Tools.Idle;

namespace NorvoFen.Main.Main.MainWindow.Core
{
  public partial class MainForm : DevExpressXtraFormBase, IUICommandRoutingTarget, IIdleQueueProcessor
  {
    private void clearWebProjectAndRefreshUI()
    {
      MainHost.Instance?.ClearWebProject();

      MainHost.Instance?.CommonUIStateContext.Recalc();

      AreaTabControl?.PreviewControl?.HideLoadingPanel();
    }
  }
}
