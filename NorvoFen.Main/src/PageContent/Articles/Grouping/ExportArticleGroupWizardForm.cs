/*
 * Collects article-group export settings from three wizard pages and runs the export on a
 * background worker, then shows an error page or a success page. Initialize looks up the page by
 * ID and hands it to each of the three content controls. Each control raises NeedUpdateUI, which
 * refreshes the buttons through DoUpdateUI. Pressing Next on the save page calls process, which
 * merges all three controls' settings into one ArticleGroupExportInformation and starts the
 * worker. DoWork stores the exporter's result in _result, and RunWorkerCompleted reads it on the
 * UI thread to build the success text, open the folder and start the auto-close timer.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Backup;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.Grouping
{
    public partial class ExportArticleGroupWizardForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Written by DoWork on the worker thread and read in RunWorkerCompleted. It stays null
        /// when the export is cancelled or throws, which is why the reads use ?.
        /// </summary>
        ArticleGroupExportResult _result = null;

        public ExportArticleGroupWizardForm()
        {
            InitializeComponent();

            // Routes each content control's NeedUpdateUI to the form's refresh, so Next/Start
            // enablement follows the user's input.
            if (!DesignModeHelper.IsDesignMode)
            {
                welcomeWizardContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
                attributesWizardContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
                saveWizardContent.NeedUpdateUI += (a, b) => PerformUpdateUI();
            }
        }

        public void Initialize(Int32 pageID)
        {
            // The same page object is passed to all three content controls, and each later writes
            // its own part of the export settings in FillInfos.
            var p = MainHost.Instance.Project.PageManager.GetPageByID(pageID);

            welcomeWizardContent.Initialize(p);
            attributesWizardContent.Initialize(p);
            saveWizardContent.Initialize(p);
        }

        /// <summary>
        /// Buttons are reset first and then adjusted for the selected page. Any tab page without a
        /// branch here throws ArgumentException, so a new page needs a branch both here and in
        /// InitiallyFillLists.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode) return;

            if (MainHost.Instance.IsExiting) return;

            if (!UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            wizardControl.ResetButtons();

            wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();


            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
                wizardControl.PreviousButton.Visible = false;

                wizardControl.NextButton.Enabled = welcomeWizardContent.CanNext();
            }
            else if (wizardControl.SelectedTabPage == selectPageAttributesWizardPage)
            {
                // The attributes page keeps the buttons exactly as ResetButtons left them; Next is
                // not gated by any CanNext check here.
                return;
            }
            else if (wizardControl.SelectedTabPage == saveWizardPage)
            {
                // On the save page, Next acts as the start button and is enabled only while the
                // save content reports CanNext.
                wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;
                wizardControl.NextButton.Enabled = saveWizardContent.CanNext();
            }
            else if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                wizardControl.PreviousButton.Visible = false;
                wizardControl.NextButton.Visible = false;

            }
            else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                // On the error page only Next is disabled; Previous stays available and leads back
                // to the save page through PreviousButtonClick.
                wizardControl.NextButton.Enabled = false;
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                wizardControl.PreviousButton.Visible = false;
                wizardControl.NextButton.Visible = false;
                wizardControl.CancelButton.Text = Resources.Close;
            }
            else
            {
                throw new ArgumentException();
            }
        }


        /// <summary>
        /// Holds the pages whose lists are already filled. Load and every SelectedPageChanged call
        /// InitiallyFillLists, so each page's content fills at most once, while the base method
        /// runs on every call.
        /// </summary>
        readonly List<Control> _initializedTabs = new List<Control>();
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            if (_initializedTabs.Contains(wizardControl.SelectedTabPage)) return;

            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
                welcomeWizardContent.InitiallyFillLists();
            }
            else
            if (wizardControl.SelectedTabPage == selectPageAttributesWizardPage)
            {
                attributesWizardContent.InitiallyFillLists();

            }
            else
            if (wizardControl.SelectedTabPage == saveWizardPage)
            {
                saveWizardContent.InitiallyFillLists();
            }
            else
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
            }
            else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
            }
            else
            {
                throw new ArgumentException();
            }

            // The page is recorded only after its fill returns, so a fill that throws is retried
            // on the next visit.
            _initializedTabs.Add(wizardControl.SelectedTabPage);
        }



        private void ExportArticleGroupWizardForm_Load(Object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;

            CenterToParent();

            // At load time the selected page is the welcome page set in the designer, so only its
            // lists are filled before the first refresh.
            InitiallyFillLists();
            FillItemToControls();

            PerformUpdateUI();
        }

        private void ExportArticleGroupWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirmation is asked only while an export runs, cancellation has not yet been
            // requested, and the close came from the user or an unknown reason. Other close
            // reasons skip the question and go straight to waiting.
            if (exportBackgroundWorker.IsBusy
               && !exportBackgroundWorker.CancellationPending
               && (e.CloseReason == CloseReason.None
                   || e.CloseReason == CloseReason.UserClosing))
            {
                // If the user answers No, the close is vetoed and the export keeps running.
                if (!checkQueryCancel())
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached on every close that is not vetoed, so the form never finishes closing while
            // the worker is still busy.
            waitUntilExportBackgroundWorkerFinished();

            autoClosingTimer.Stop();

            // The result depends only on the page shown at close time, so it overrides
            // DialogResult values set earlier by the cancel and completion handlers.
            this.DialogResult = wizardControl.SelectedTabPage == successWizardPage
                ? DialogResult.OK
                : DialogResult.Cancel;
        }

        void waitUntilExportBackgroundWorkerFinished()
        {
            // DoEvents keeps pumping the UI queue. The worker's IsBusy clears only when its
            // completion is processed on this thread, so without DoEvents this loop would not end.
            while (exportBackgroundWorker.IsBusy)
            {
                Thread.Sleep(0);
                Thread.Sleep(1000);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The default button is No. On Yes, cancellation is only requested and the worker may
        /// still be running when this returns true.
        /// </summary>
        Boolean checkQueryCancel()
        {
            if (MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle,
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                 MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                checkStopBackgroundWorker();

                return true;
            }

            return false;
        }

        void checkStopBackgroundWorker()
        {
            if (exportBackgroundWorker.IsBusy)
            {
                exportBackgroundWorker.CancelAsync();
            }

        }

        void process()
        {
            progressControl.ShowProgressBar();

            // The three controls fill the same info object in page order. The object is then
            // passed to the worker as its argument, so the worker reads no controls.
            ArticleGroupExportInformation info = new ArticleGroupExportInformation();

            welcomeWizardContent.FillInfos(info);
            attributesWizardContent.FillInfos(info);
            saveWizardContent.FillInfos(info);

            exportBackgroundWorker.RunWorkerAsync(info);

            PerformUpdateUI();
        }


        static WebProject webProject => MainHost.Instance.Project;

        private void exportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a thread-pool thread rather than the UI thread, so the culture is
            // applied here.
            MainHost.Instance.ApplyCulture();

            try
            {
                ArticleGroupExportInformation info = (ArticleGroupExportInformation)e.Argument;

                // The cancelable object links the exporter to CancelAsync. A cancel surfaces as
                // OperationCanceledException, possibly wrapped, which CancelHelper detects.
                // Setting e.Cancel makes e.Cancelled true in RunWorkerCompleted, and any other
                // exception is rethrown and arrives there as e.Error.
                info.Cancelable = exportBackgroundWorker.GetCancelable();
                info.Project = webProject;

                _result = ArticleGroupExporter.Export(info);

                // Style caches are cleared only after an export that returned normally.
                Styles.Overview.ArticleStylesForm.ClearCaches(true);
            }
            catch (OperationCanceledException)
            {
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
            finally
            {
                // Runs after success, cancel and failure alike.
                MainHost.Instance.PreviewWebServer.ClearUrlRewrites();
            }

        }

        private void exportBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void exportBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancellation that escaped as an error is treated like a regular cancel, so the
            // form closes instead of showing the error page.
            if (e.Cancelled
                || CancelHelper.IsOperationCanceledException(e.Error))
            {
                this.DialogResult = DialogResult.Cancel;

                Close();
            }
            else
            if (e.Error != null)
            {
                errorOccurredInsideWizardUserControl1.SetError(e.Error);

                this.wizardControl.SelectedTabPage = errorOccurredWizardPage;

                PerformUpdateUI();
            }
            else
            {
                // For example, two messages give the prefix line, a blank line, and then each
                // message on its own line; null or empty messages give the plain success text.
                if (_result?.Messages?.Length>0)
                {
                    String msg = "Mit Warnungen exportiert:" + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, _result.Messages);

                    WizardSuccessUserControlSimple.PutInto(successWizardPage, msg);

                }
                else
                {
                    WizardSuccessUserControlSimple.PutInto(successWizardPage, "Erfolgreich exportiert");
                }

                this.wizardControl.SelectedTabPage = successWizardPage;

                PerformUpdateUI();

                // The folder is opened, preview palettes are refreshed and auto-close is armed
                // only when the saved folder exists. Otherwise the wizard stays on the success
                // page until the user closes it.
                if (_result?.SavedAsFolderPath != null
                    && ZlpSafeFileOperations.SafeDirectoryExists(_result.SavedAsFolderPath))
                {
                    MainHost.Instance.ShellExecute(_result.SavedAsFolderPath);

                    (MainHost.Instance.ApplicationContext.MainForm as MainForm)?.AreaTabControl?.PreviewControl?.NotifyRefreshPalettes("ArticleGroupExportForm");
                    // The designer sets the interval to 1000 ms, so the form closes about one
                    // second after success.
                    autoClosingTimer.Start();
                }

            }
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            // On the progress page the form closes only if the export is busy and the user
            // confirms. Other pages except the success page take no action in this handler.
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                if (exportBackgroundWorker.IsBusy)
                {
                    if (checkQueryCancel())
                    {
                        this.DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Runs while the old page is still selected; SelectedPageChanged refreshes again for
            // the new page.
            PerformUpdateUI();
        }

        private void wizardControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            PerformUpdateUI();

            // Fills the new page's lists once, and then the save content is notified each time its
            // page is entered.
            InitiallyFillLists();

            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
            }
            else
            if (wizardControl.SelectedTabPage == selectPageAttributesWizardPage)
            {
            }
            else
            if (wizardControl.SelectedTabPage == saveWizardPage)
            {
                saveWizardContent.NotifySelectedPageChanged();
            }
        }

        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                // Going back from the error page returns to the save page, so the user can change
                // options and start again.
                wizardControl.SelectedTabPage = saveWizardPage;
            }
        }

        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == saveWizardPage)
            {
                // The wizard switches to the progress page before process starts the worker.
                wizardControl.SelectedTabPage = progressWizardPage;
                process();
            }

            PerformUpdateUI();
        }

        private void autoClosingTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire only once.
            autoClosingTimer.Stop();

            Close();
        }







    }
}
