/*
 * Runs a wizard that moves the open project to another database. The welcome page chooses SQL
 * Server or SQL CE, and SQL Server first goes through a connection page. Then process closes the
 * project through a ProjectMover kept in _mover and starts the move on a BackgroundWorker. The
 * completion handler shows the error or success page, or closes the form when the move was
 * cancelled, and FormClosed reopens the project through the same mover. Button states are
 * recomputed from the selected page every time PerformUpdateUI runs DoUpdateUI.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Project.Moving
{
    public partial class MoveProjectFromToSqlServerSkinnedWizardForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Passed as the worker argument; process fills it from the currently open project and the
        /// destination chosen in the wizard.
        /// </summary>
        private sealed class AsyncInformation
        {
            public WebProject SourceProject { get; set; }

            public RuntimeBusinessLogic.Webbing.Projects.Moving.IMoveConfiguration DestinationConfiguration { get; set; }
        }

        /// <summary>
        /// Stays null until process starts a move, so FormClosed only reopens the project when a
        /// move was actually begun; process, DoWork and FormClosed all share this one instance.
        /// </summary>
        private ProjectMover _mover = null;

        public MoveProjectFromToSqlServerSkinnedWizardForm()
        {
            InitializeComponent();

            // Hooking the welcome content only at run time keeps the designer from running its
            // initialization.
            if (DesignModeHelper.IsDesignMode == false)
            {
                // Any change on the welcome page refreshes the buttons, so Next follows the chosen
                // target.
                welcomeContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(); };
                welcomeContent.DoInitialize();
            }
        }

        /// <summary>
        /// The base class fills its own controls before the welcome content fills its own.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            welcomeContent.FillItemToControls();
        }

        /// <summary>
        /// Does nothing in design mode, while the application is exiting, or when UuiController
        /// rejects the request. ResetButtons runs first, so each page branch below only sets what
        /// differs from the defaults.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                if (MainHost.Instance.IsExiting == false)
                {
                    if (UuiController.ShouldProcess(information))
                    {
                        base.DoUpdateUI(information);
                        wizardControl.ResetButtons();

                        wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();

                        if (wizardControl.SelectedTabPage == welcomeWizardPage)
                        {
                            wizardControl.PreviousButton.Visible = false;

                            wizardControl.NextButton.Enabled = welcomeContent.CanNext();
                            // The Next button reads Start when the welcome choice leads straight
                            // into the move, because process_buttons skips the connection page for
                            // anything but SQL Server.
                            if (welcomeContent.CanNextButtonText())
                            {
                                wizardControl.NextButton.Text = Properties.Resources.Str_UIHelper_ButtonStartStopTextStart;
                            }
                        }
                        else if (wizardControl.SelectedTabPage == destinationConfigurationWizardPage)
                        {
                            // Next on the connection page starts the move, so it also reads Start.
                            wizardControl.NextButton.Text = Properties.Resources.Str_UIHelper_ButtonStartStopTextStart;
                        }
                        else if (wizardControl.SelectedTabPage == progressWizardPage)
                        {
                            wizardControl.PreviousButton.Visible = false;
                            wizardControl.NextButton.Visible = false;
                        }
                        else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
                        {
                            // Only Previous stays usable here, and it leads back to the page where
                            // the move was started.
                            wizardControl.NextButton.Enabled = false;
                        }
                        else if (wizardControl.SelectedTabPage == successWizardPage)
                        {
                            wizardControl.PreviousButton.Visible = false;
                            wizardControl.NextButton.Visible = false;
                            // The Cancel button becomes Close here, and
                            // wizardControl_CancelButtonClick closes the form with
                            // DialogResult.OK.
                            wizardControl.CancelButton.Text = Properties.Resources.Close;
                        }
                        else
                        {
                            // Every page in the tab control needs a branch above, or refreshing
                            // the UI on it throws.
                            throw new ArgumentException();
                        }
                    }
                }
            }
        }

        private void MoveProjectFromToSqlServerWizardForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                CenterToParent();
                // Lists and controls are filled before PerformUpdateUI, so the first button state
                // reflects the loaded values.
                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI();
            }
        }

        private void MoveProjectFromToSqlServerWizardForm_Shown(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                Main.ActivationHelper.Activate(this);
            }
        }

        private void MoveProjectFromToSqlServerWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user is asked only while the worker runs with no cancel pending, and only for a
            // user or unspecified close reason; a No answer keeps the form open.
            if (moveBackgroundWorker.IsBusy &&
                !moveBackgroundWorker.CancellationPending &&
                (e.CloseReason == CloseReason.None ||
                        e.CloseReason == CloseReason.UserClosing))
            {
                if (checkQueryCancel() == false)
                {
                    //Abbrechen des abbrechens verhindern-.-;
                    e.Cancel = true;
                    return;
                }
            }

            // Closing waits for the worker to end, so the form cannot close while the move still
            // runs; settings are saved and the result is OK only when the success page is showing.
            waitUntilMoveBackgroundworkerFinished();
            configureSqlServerConnectionControl.SaveSettings();

            DialogResult = wizardControl.SelectedTabPage == successWizardPage ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// BackgroundWorker reports completion on the UI thread, so Application.DoEvents must pump
        /// messages for IsBusy to turn false; the loop checks about once a second.
        /// </summary>
        private void waitUntilMoveBackgroundworkerFinished()
        {
            while (moveBackgroundWorker.IsBusy)
            {
                System.Threading.Thread.Sleep(0);
                System.Threading.Thread.Sleep(1000);
                Application.DoEvents();
            }
        }

        private bool checkQueryCancel()
        {
            // No is the default button, so pressing Enter keeps the move running. Yes only
            // requests cancellation, and the worker may still be running when this returns true.
            if (MainHost.Instance.MessageBoxShow(this, Properties.Resources.ConfirmCancel, NorvoFen.RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //Cancel
                checkStopBackgroundWorker();

                return true;
            }
            else
            {
                return false;
            }
        }

        private void checkStopBackgroundWorker()
        {
            if (moveBackgroundWorker.IsBusy)
            {
                // CancelAsync is allowed because the designer sets WorkerSupportsCancellation.
                moveBackgroundWorker.CancelAsync();
            }
        }

        private void process()
        {
            // The steps run in this order: show the progress bar, build the destination, close the
            // project through the mover, and only then start the worker, which moves a project
            // that is already closed.
            progressControl.ShowProgressBar();

            var inoutParameter = new AsyncInformation()
            {
                SourceProject = MainHost.Instance.Project,
                DestinationConfiguration = generateDestinationConfiguration()
            };

            _mover = new NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving.ProjectMover(inoutParameter.SourceProject, inoutParameter.DestinationConfiguration);
            _mover.CloseProject();

            moveBackgroundWorker.RunWorkerAsync(inoutParameter);

            // The progress page is already selected, so this refresh hides Previous and Next while
            // the move runs.
            PerformUpdateUI();
        }

        /// <summary>
        /// For SQL Server this returns the configuration edited on the connection page. For SQL CE
        /// it builds one from the project's config file path, which is null when the project has no
        /// DatabaseInformation. Any other choice throws.
        /// </summary>
        private IMoveConfiguration generateDestinationConfiguration()
        {
            if (welcomeContent.IsToSqlServer())
            {
                return configureSqlServerConnectionControl.Configuration;
            }
            else if (welcomeContent.IsToSqlCe())
            {
                var helper = new ProjectMoveDatabaseHelper(MainHost.Instance.Project.DatabaseInformation?.ConfigurationFileSettings.ConfigFilePath);
                return helper.MakeSqlCeMoveConfiguration();
            }
            else
            {
                throw new ArgumentException();
            }
        }

        private void moveBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Culture is set per thread, so the worker applies the application's culture itself.
            MainHost.Instance.ApplyCulture();

            try
            {
                // The mover calls this action with each message. Cancellation is noticed only at
                // those calls, where CheckThrowCancel throws, and non-empty messages are reported
                // with a percentage of 0.
                _mover.Action = (msg) =>
                {
                    CancelHelper.CheckThrowCancel(moveBackgroundWorker);

                    if (string.IsNullOrEmpty(msg) == false)
                    {
                        moveBackgroundWorker.ReportProgress(0, msg);
                    }
                };

                _mover.Move();
            }
            catch (OperationCanceledException)
            {
                // Both cancellation forms end as e.Cancel. Any other exception is rethrown and
                // reaches RunWorkerCompleted as e.Error.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                if (CancelHelper.IsOperationCanceledException(ex))
                {
                    e.Cancel = true;
                }
                else
                {
                    throw;
                }
            }
        }

        private void moveBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is string)
            {
            }
        }

        private void moveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled move closes the form. The worker is no longer busy by then, so
            // FormClosing asks no question.
            if (e.Cancelled ||
                CancelHelper.IsOperationCanceledException(e.Error))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null)
            {
                // The exception is handed to the error page, and Previous on that page goes back
                // to the page that started the move.
                errorOccurredInsideWizardUserControl1.SetError(e.Error);

                wizardControl.SelectedTabPage = errorOccurredWizardPage;

                PerformUpdateUI();
            }
            else
            {
                // The success page is empty in the designer and receives its content only here,
                // after the move succeeds.
                RuntimeGui.MiscControls.WizardSuccessUserControlSimple.PutInto(successWizardPage, "Erfolgreich verschoben");
                wizardControl.SelectedTabPage = successWizardPage;

                PerformUpdateUI();
            }
        }

        private void MoveProjectFromToSqlServerWizardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every outcome: success, error or cancel.
            _mover?.ReopenProject();
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            // Only the progress and success pages are handled here; on the progress page nothing
            // happens unless the worker is still busy and the user confirms.
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                if (moveBackgroundWorker.IsBusy)
                {
                    if (checkQueryCancel())
                    {
                        // Close runs FormClosing again. The cancel is pending then, so the user
                        // is not asked a second time.
                        DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void process_buttons()
        {
            // SQL Server goes to the connection page with the saved settings restored. Any other
            // choice goes straight to the progress page and starts the move.
            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
                if (welcomeContent.IsToSqlServer())
                {
                    configureSqlServerConnectionControl.RestoreSettings();
                    wizardControl.SelectedTabPage = destinationConfigurationWizardPage;
                }
                else
                {
                    wizardControl.SelectedTabPage = progressWizardPage;
                    process();
                }
            }
            else if (wizardControl.SelectedTabPage == destinationConfigurationWizardPage)
            {
                // The connection settings are saved before the move starts, so they are kept even
                // if the move later fails.
                configureSqlServerConnectionControl.SaveSettings();
                wizardControl.SelectedTabPage = progressWizardPage;
                process();
            }

            PerformUpdateUI();
        }
        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            process_buttons();
        }

        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            // Only the error page is handled, and it returns to the connection page or the welcome
            // page, whichever started the move.
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                wizardControl.SelectedTabPage = welcomeContent.IsToSqlServer() ? destinationConfigurationWizardPage : welcomeWizardPage;
            }
        }

        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // The buttons are refreshed both before and after a page switch.
            PerformUpdateUI();
        }
    }
}
