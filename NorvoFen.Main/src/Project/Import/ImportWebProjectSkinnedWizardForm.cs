/*
 * Runs a five-page import wizard (welcome, settings, progress, error, success) whose buttons are
 * recomputed from the selected page in DoUpdateUI. The welcome and settings content controls
 * collect input and raise NeedUpdateUI whenever it changes. Next on the settings page switches to
 * the progress page and starts the background worker with an ImportWorkerInformation filled by
 * both content controls. The worker imports into the host's current project, and its completion
 * handler shows the error or success page, or closes the form on cancellation. A user close is
 * refused while the worker is busy, and control values are written back to the item on every
 * close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.Project.Import
{
	public partial class ImportWebProjectSkinnedWizardForm : DevExpressXtraFormBase
  {
    #region instance fields

    #region Konstruktor

    public ImportWebProjectSkinnedWizardForm()
    {
      InitializeComponent();

      if (!DesignModeHelper.IsDesignMode)
      {
        // Any input change reruns DoUpdateUI, so Next stays enabled only while the page's CanNext
        // holds.
        welcomeContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
        settingsContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
      }
    }

    #endregion

    #region FillItemToControls FillControlsToItem

    /// <summary>
    /// The base runs first, then the welcome and settings controls, each filling its own part from
    /// the item.
    /// </summary>
    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      welcomeContent.FillItemToControls();
      settingsContent.FillItemToControls();
    }

    /// <summary>
    /// Mirrors FillItemToControls in the same order, writing control values back.
    /// </summary>
    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();
      welcomeContent.FillControlsToItem();
      settingsContent.FillControlsToItem();
    }

    #endregion

    #endregion

    #region UpdateUI

    public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
    {
      // Nothing below runs unless UuiController.ShouldProcess accepts this update.
      if (UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);

        //  Buttons reset
        wizardControl.ResetButtons();

        //  Top Panel
        wizardTopPanel.Visible = MyWizardExtensions.WantShowTopWizardPanel(wizardControl.SelectedTabPage);

        if (wizardControl.SelectedTabPage == welcomeWizardPage)
        {
          wizardControl.PreviousButton.Visible = false;
          wizardControl.NextButton.Enabled = welcomeContent.CanNext();
        }
        else if (wizardControl.SelectedTabPage == importSettingsWizardPage)
        {
          // Next on the settings page starts the import, so it carries the start label instead of
          // the usual one.
          wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;
          wizardControl.NextButton.Enabled = settingsContent.CanNext();
        }
        else if (wizardControl.SelectedTabPage == progressWizardPage)
        {
          wizardControl.NextButton.Visible = false;
          wizardControl.PreviousButton.Visible = false;
        }
        else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
        {
          wizardControl.NextButton.Enabled = false;
        }
        else if (wizardControl.SelectedTabPage == successWizardPage)
        {
          wizardControl.NextButton.Visible = false;
          wizardControl.PreviousButton.Visible = false;
          wizardControl.CancelButton.Text = Resources.Close;
        }
        else
        {
          // Only the five pages added in InitializeComponent are known; a new page needs its own
          // branch here and in wizardControl_CancelButtonClick, or this throws.
          throw new ZpMainException();
        }
      }
    }


    #endregion

    #region Event Handler

    #region Handle window actions

    private void ImportWebProjectForm_Load(object sender, System.EventArgs e)
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        CenterToParent();

        InitiallyFillLists();
        FillItemToControls();

        PerformUpdateUI();
      }
    }

    private void ImportWebProjectForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Only user-initiated closes are vetoed while the worker runs; other close reasons go
      // straight on to FillControlsToItem.
      if (e.CloseReason == CloseReason.UserClosing)
      {
        if (createBackupBackgroundWorker.IsBusy)
        {
          e.Cancel = true;
        }
        else
        {
          checkStopCreateBackupBackgroundWorker();
        }
      }

      FillControlsToItem();
    }

    #endregion

    #region BackgroundWorker

    /// <summary>
    /// Carries the settings from the UI thread to DoWork as the RunWorkerAsync argument, so the
    /// worker never reads controls.
    /// </summary>
    internal sealed class ImportWorkerInformation
    {
      public string WebProjectSourcePath
      {
        get;
        set;
      }

      public string ObjectIDPrefix
      {
        get;
        set;
      }
    }

    private void createBackupBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // DoWork runs on a worker thread, so the culture is applied on that thread before any import
      // work.
      MainHost.Instance.ApplyCulture();

      var info = (ImportWorkerInformation)e.Argument;

      var controller = new WebProjectImportController();
      // Any exception thrown here, including one raised on cancellation, reaches
      // RunWorkerCompleted as e.Error.
      controller.DoImport(MainHost.Instance.Project, info.WebProjectSourcePath, info.ObjectIDPrefix, createBackupBackgroundWorker.GetCancelable());
    }

    private void doBackup()
    {
      
      // Both content controls fill the same info object on the UI thread before the worker starts.
      var info = new ImportWorkerInformation();
      welcomeContent.FillInfos(info);
      settingsContent.FillInfos(info);

      PerformUpdateUI();
      // The second PerformUpdateUI runs after the worker is busy, so the UI reflects the running
      // state.
      createBackupBackgroundWorker.RunWorkerAsync(info);      
      PerformUpdateUI();
    }

    private void createBackupBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      // UserState is expected to be a string; any other type yields null text.
      var text = (e.UserState as string);
      progressControl.Text = text;
    }

    private void createBackupBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // Cancellation is tested before e.Error so that an operation-canceled exception closes the
      // dialog instead of showing the error page.
      if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
      {
        DialogResult = DialogResult.Cancel;
        Close();
      }
      else if (e.Error != null)
      {
        errorOccurredInsideWizardUserControl1.SetError(e.Error);

        // Setting SelectedTabPage also raises the page-change events, which rerun PerformUpdateUI
        // as well.
        wizardControl.SelectedTabPage = errorOccurredWizardPage;
        PerformUpdateUI();
      }
      else
      {
        WizardSuccessUserControlSimple.PutInto(successWizardPage, "Erfolgreich importiert");

        wizardControl.SelectedTabPage = successWizardPage;
        PerformUpdateUI();
      }
    }

    #endregion

    #region checkStopCreateBackupBackgroundWorker

    /// <summary>
    /// Blocks the caller until the worker ends, pumping messages every 200 ms; without DoEvents,
    /// RunWorkerCompleted could not run on the UI thread, IsBusy would never clear and the loop
    /// would hang.
    /// </summary>
    private void checkStopCreateBackupBackgroundWorker()
    {
      if (createBackupBackgroundWorker.IsBusy)
      {
        createBackupBackgroundWorker.CancelAsync();

        while (createBackupBackgroundWorker.IsBusy)
        {
          System.Threading.Thread.Sleep(200);
          System.Windows.Forms.Application.DoEvents();
        }
      }
    }

    #endregion

    #region wizardControl

    private void wizardControl_CancelButtonClick(object sender, System.EventArgs e)
    {
      if (wizardControl.SelectedTabPage == welcomeWizardPage)
      {
        DialogResult = DialogResult.Cancel;
        Close();
      }
      else if (wizardControl.SelectedTabPage == importSettingsWizardPage)
      {
        DialogResult = DialogResult.Cancel;
        Close();
      }
      else if (wizardControl.SelectedTabPage == progressWizardPage)
      {
        // On Yes the worker is cancelled and awaited, and its completion handler closes the form
        // with Cancel; on No, DialogResult None keeps the dialog open.
        var result = MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        if (result == DialogResult.Yes)
        {
          checkStopCreateBackupBackgroundWorker();
        }
        else
        {
          DialogResult = DialogResult.None;
        }
      }
      else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
      {
        DialogResult = DialogResult.Cancel;
        Close();
      }
      else if (wizardControl.SelectedTabPage == successWizardPage)
      {
        // The success page is the only path that returns OK to the caller.
        DialogResult = DialogResult.OK;
        Close();
      }
      else
      {
        throw new ZpMainException();
      }

      PerformUpdateUI();
    }

    private void wizardControl_NextButtonClick(object sender, System.EventArgs e)
    {
      if (wizardControl.SelectedTabPage == importSettingsWizardPage)
      {
        // The progress page is selected before doBackup so it is shown while the worker runs.
        wizardControl.SelectedTabPage = progressWizardPage;
        doBackup();
      }

      PerformUpdateUI();
    }

    private void wizardControl_PreviousButtonClick(object sender, System.EventArgs e)
    {
      if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
      {
        // Previous from the error page returns to the settings page so the import can be retried.
        wizardControl.SelectedTabPage = importSettingsWizardPage;
      }

      PerformUpdateUI();
    }

    private void wizardControl_SelectedTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    private void wizardControl_SelectedTabPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
      // Runs before the selection actually changes, while SelectedChanged runs after it.
      PerformUpdateUI();
    }

    #endregion

    #endregion
  }
}
