/*
 * Handles a missing layout by showing a Yes/No message box. On Yes, it runs a cancellable
 * background worker behind a delayed progress window, then confirms with a second message box.
 * Each dialog and the progress window is owned by whichever form is active when it is created.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Layout.LayoutDesigner.Helper;

internal static class LayoutNotFoundHelper
{
  /// <summary>
  /// Asks whether to apply a new layout; the default button is No. Always returns true, whichever
  /// button is chosen.
  /// </summary>
  public static bool HandleLayoutNotFoundException(LayoutNotFoundException exception)
  {
    // A null layout name becomes empty, and trimming lets a whitespace-only name such as "  " pick
    // the message that has no name in it.
    var name = exception.LayoutName ?? string.Empty;
    name = name.Trim();

    var d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
    {
      Owner = MainHost.GetIntelligentActiveForm(),
      Text = string.IsNullOrEmpty(name) ? Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_LayoutNotFoundEmpty : string.Format(Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_LayoutNotFound, exception.LayoutName),
      Caption = RuntimeBaseConfiguration.ApplicationTitle,
      Buttons = MessageBoxButtons.YesNo,
      Icon = MessageBoxIcon.Exclamation,
      DefaultButton = MessageBoxDefaultButton.Button2
    }.SetButtonText(DialogResult.Yes, Resources.SR_NewLayout)
     .SetButtonText(DialogResult.No, Resources.SR_Cancel));
    // Any other result, including No, skips the worker and the confirmation.
    if (d == DialogResult.Yes)
    {
      var p = new BackgroundWorkerLongProgressGuiParameters
      {
        OwnerForm = MainHost.GetIntelligentActiveForm(),
        Worker = (_, _) =>
        {
          // The worker's only action is re-applying the host's culture.
          MainHost.Instance.ApplyCulture();
        },
        ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
        CancellationMode = ProgressCancellationMode.Enabled
      };
      // Constructing and disposing the progress GUI runs the worker; the block itself is empty by
      // design of that call.
      using (new BackgroundWorkerLongProgressGui(p))
      {
      }

      // This is shown only after the using block ends, so it follows the worker's run.
      MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_NewLayoutApplied, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    return true;
  }
}
