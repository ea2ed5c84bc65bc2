/*
 * Closes the open web project from the main form: it first stops any build or publish still
 * running, then cancels and closes every other open form, then has the main form close the
 * project. The GUI's non-blocking mode is turned off for the whole sequence and restored
 * afterwards, even when an exception or cancellation occurs.
 */
using System.Windows.Forms;
using EltaTor.Common.IO;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBase;
using System.Linq;

namespace NorvoFen.Main.Project.Closing
{
  internal sealed class HighLevelMainProjectCloser
  {
    /// <summary>
    /// Checked before any work starts and again before each dialog is closed.
    /// </summary>
    private readonly Cancelable _cancelable;
    private readonly ProgressReporter _progressReporter;

    public HighLevelMainProjectCloser(Cancelable cancelable, ProgressReporter progressReporter)
    {
      _cancelable = cancelable;
      _progressReporter = progressReporter;
    }

    public void CancelEverythingAndCloseProject()
    {
      var mainFormLocal = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
      // The previous mode is saved so the finally block can restore it.
      bool wasNonBlockingGui = MainHost.Instance.IsNonblockingGui;
      MainHost.Instance.IsNonblockingGui = false;
      try
      {
        CancelHelper.CheckThrowCancel(_cancelable);
        _progressReporter?.Invoke(false, "Schließe Projekt…");
        var buildPublishController = mainFormLocal.BuildPublishUIController;
        if(buildPublishController is not null && ! buildPublishController.IsIdle)
        {
          // if still building / publishing: kill it and wait untill finished
          var guiParameters = new BackgroundWorkerLongProgressGuiParameters
          {
            Worker = delegate { buildPublishController.CancelProcessingAndWait("Projekt wird geschlossen."); },
            Text = NorvoFen.Main.Properties.Resources.MainForm_mainForm_FormClosing_Cancelling_operation,
            CancellationMode = ProgressCancellationMode.NotCancelable
          };
          // The progress GUI is disposed when this if block ends.
          using var gui = new BackgroundWorkerLongProgressGui(guiParameters);
        }

        // ToList takes a snapshot, because closing a form changes Application.OpenForms while it
        // is being walked.
        var dialogForms
          = Application.OpenForms.Cast<Form>()
            .NotOfType<Form, MainForm>()
            .ToList();
        dialogForms.ForEach(form =>
        {
          CancelHelper.CheckThrowCancel(_cancelable);
          // Modal dialogs then return Cancel to their callers.
          form.DialogResult = DialogResult.Cancel;
          form.Close();
        });

        mainFormLocal.CloseWebProject(false, false);
      }
      finally
      {
        MainHost.Instance.IsNonblockingGui = wasNonBlockingGui;
      }
    }
  }
}
