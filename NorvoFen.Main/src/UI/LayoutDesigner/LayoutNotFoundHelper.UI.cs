/*
 * Recovers from a missing project layout by asking the user whether to apply the default layout
 * instead. On Yes, the handler applies the default layout under a progress dialog and then
 * confirms with a message. Both answers return true, so the caller may treat the exception as
 * handled either way. The apply method can also be called directly with a host and a project.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.UI.LayoutDesigner.Main;
using SolsaRel.Specialized.MessageBox;

namespace NorvoFen.Main.UI.LayoutDesigner
{
	internal static class LayoutNotFoundHelper
	{
    /// <summary>
    /// Handles the layout not found exception and returns true
    /// (so the exception may be suppressed).
    /// </summary>
    /// <param name="exception">The exception.</param>
    /// <param name="host">The host.</param>
    public static bool HandleLayoutNotFoundException(IRuntimeBusinessLogicHost host, LayoutNotFoundException exception)
    {
      // A null or whitespace-only name selects the message variant without a name. The formatted
      // variant inserts the untrimmed original, so " Blue " is shown with its spaces.
      string text = exception.LayoutName ?? string.Empty;
      text = text.Trim();

      // The second button, Cancel, is the default, so pressing Enter declines the new layout.
      var rdialog =
        Code.AppHost.MainHost.Current.MessageBoxShow(
          new MyMessageBoxInformation
          {
            Owner = Code.AppHost.MainHost.IntelligentActiveForm,
            Text = string.IsNullOrEmpty(text)
            ? Properties.Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_LayoutNotFoundEmpty
            : string.Format(Properties.Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_LayoutNotFound, exception.LayoutName),
            Caption = RuntimeBaseConfiguration.ApplicationTitle,
            Buttons = MessageBoxButtons.YesNo,
            Icon = MessageBoxIcon.Warning,
            DefaultButton = MessageBoxDefaultButton.Button2
          }
          .SetButtonText(DialogResult.Yes, Properties.Resources.SR_NewLayout)
          .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel));

      // Declining still returns true, so the exception counts as handled without any change.
      if (rdialog != DialogResult.Yes)
      {
        return true;
      }

      var backgroundWorkerParameters =
        new BackgroundWorkerLongProgressGuiParameters
        {
          Host = Code.AppHost.MainHost.Current,
          OwnerForm = Code.AppHost.MainHost.IntelligentActiveForm,
          Worker = delegate(object sender, DoWorkEventArgs args)
                     {
                       Code.AppHost.MainHost.Current.ApplyCulture();
                       // The cast requires exception.WebProject to be a WebProject. The apply step
                       // runs in the worker after the culture is set.
                       ApplyDefaultLayoutToWebProject(host, (WebProject)exception.WebProject);
                     },
          ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
          CancellationMode = ProgressCancellationMode.CancellationByUser
        };
      using (new BackgroundWorkerLongProgressGui(backgroundWorkerParameters))
      {
      }

      // Shown once the progress object is disposed. The worker's outcome is not checked here.
      Code.AppHost.MainHost.Current.MessageBoxShow(
                Code.AppHost.MainHost.IntelligentActiveForm,
                Properties.Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_NewLayoutApplied,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

      return true;
    }


    /// <summary>
    /// Applies the default layout to web project.
    /// </summary>
    /// <param name="host">The host.</param>
    /// <param name="webProject">The web project.</param>
    public static void ApplyDefaultLayoutToWebProject(IRuntimeBusinessLogicHost host, WebProject webProject)
    {
      // Two separate controller instances are used: one fetches the default layout, and the other
      // applies it with the project's own template manager and NotAllowed as the override mode.
      // The template modifications are applied last, on top of the newly applied layout.
      Layout defaultLayout = new LayoutController().GetDefaultLayout(host);
      new LayoutController().ApplyLayoutToWebProject(host, defaultLayout, webProject,
                                                     webProject.TemplateProjectsManager,
                                                     OverrideAllowApplyLayout.NotAllowed);

      LayoutEditingUIController.ApplyTemplateModificationsToWebProject(webProject);
    }
	}
}
