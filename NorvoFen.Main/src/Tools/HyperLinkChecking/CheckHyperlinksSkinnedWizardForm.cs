/*
 * Runs a hyperlink check of the open project as a wizard and lists the broken links. On load, the
 * previous scan's results are restored from the project folder; if they form a valid cache, the
 * wizard opens straight on the results page. Next on the welcome page starts the background
 * worker, which passes this form, as ILinkCheckerEnvironment, to ProjectHyperLinkChecker; progress
 * text and found links come back through the interface members. RunWorkerCompleted then chooses
 * the cancel, error, results or success page, and DoUpdateUI sets the buttons for whichever page
 * is shown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using EltaTor.Common.IO;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Backup;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;
namespace NorvoFen.Main.Tools.HyperLinkChecking {
    /// <summary>
    /// Assistent zum Prüfen von Hyperlinks!
    /// </summary>
    public partial class CheckHyperlinksSkinnedWizardForm : DevExpressXtraFormBase, ILinkCheckerEnvironment {
        /// <summary>
        /// Set once the user confirms cancelling a running scan and the stop request is made. It
        /// disables Cancel on the progress page and makes RunWorkerCompleted close the dialog, even
        /// if the scan had already finished normally.
        /// </summary>
        private bool _closeOnCancel = false;
        /// <summary>
        /// Written on the worker thread in DoWork and read in RunWorkerCompleted, where a failure's
        /// exception is stored on it.
        /// </summary>
        private LinkCheckingProcessResult _result;

        public CheckHyperlinksSkinnedWizardForm() {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode) {
                // Child controls ask for a refresh through these events, so changes such as the
                // welcome page's CanNext state reach the footer buttons. The design-mode guard
                // keeps the designer from running Init.
                welcomeContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI();
                resultsContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI();

                welcomeContent.Init();
                resultsContent.Init();
            }
        }

        /// <summary>
        /// Both IDs come from the item returned by the results control; they are 0 when it returns
        /// no item.
        /// </summary>
        public int PageID => resultsContent.GetGotoItem()?.PageID ?? 0;

        public int ArticleID => resultsContent.GetGotoItem()?.ArticleID ?? 0;

        public override void DoUpdateUI(UpdateUIInformation information) {
            if (UuiController.ShouldProcess(information)) {

                base.DoUpdateUI(information);
                // Buttons are reset first so each branch below only has to change what differs
                // from the defaults.
                wizardControl.ResetButtons();
                wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();

                // Every page in the tab control needs a branch here; any other selected page makes
                // the update throw.
                if (wizardControl.SelectedTabPage == welcomeWizardPage) {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Enabled = welcomeContent.CanNext();
                    wizardControl.NextButton.Text = Resources.Start;
                    welcomeContent.PerformUpdateUI(null);

                } else if (wizardControl.SelectedTabPage == progressWizardPage) {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    if (_closeOnCancel) {
                        wizardControl.CancelButton.Enabled = false;
                    }

                } else if (wizardControl.SelectedTabPage == errorOccurredWizardPage) {
                    wizardControl.NextButton.Enabled = false;

                } else if (wizardControl.SelectedTabPage == successWizardPage) {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;

                } else if (wizardControl.SelectedTabPage == invalidHyperlinksWizardPage) {
                    wizardControl.NextButton.Visible = false;
                    wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
                    // Next is hidden on this page, so Previous takes its place and is relabelled;
                    // it leads back to the welcome page, where a new scan can be started.
                    wizardControl.PreviousButton.Location = wizardControl.NextButton.Location;
                    wizardControl.PreviousButton.Text = Resources.CheckAgain;
                    resultsContent.PerformUpdateUI(null);

                } else {
                    throw new ZpMainException();
                }
            }
        }

        /// <summary>
        /// Restores the last saved scan for the project's base folder. Each stored entry is
        /// enriched against the current project before being handed to the results control together
        /// with the completed flag. A null or empty result list leaves the cache untouched.
        /// </summary>
        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();

            var project = NorvoFen.Main.AppHost.MainHost.Instance.Project;
            var persistanceManager = new LinkCheckingPersistanceManager(project.BaseFolderPath);
            var persistanceData = persistanceManager.TryRestore(true);
            if (persistanceData?.LastScanResults != null && persistanceData.LastScanResults.Any()) {
                resultsContent.SetCacheForLastScanResult(
                new BindingList<ProgressInfoCalculated>(persistanceData.LastScanResults.Select(p => {
                    return ProgressInfoHelper.FillValues(p, project);
                }).ToList())
                , persistanceData.IsCompleted);
            }

        }


        protected override void FillItemToControls() {
            base.FillItemToControls();
            welcomeContent.FillItemToControls();
            resultsContent.FillItemToControls();
        }

        /// <summary>
        /// The order matters: the lists are restored first, then the controls are filled, and only
        /// then is the cache tested. A valid cache opens the results page directly; otherwise the
        /// cache is discarded so a fresh scan starts empty.
        /// </summary>
        private void CheckHyperlinksWizardForm_Load(object sender, EventArgs e) {
            if (!DesignModeHelper.IsDesignMode) {
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();

                if (resultsContent.HasValidCache()) {
                    wizardControl.SelectedTabPage = invalidHyperlinksWizardPage;
                } else {
                    resultsContent.ClearCache();
                }

                this.PerformUpdateUI();
            }
        }


        private void CheckHyperlinksWizardForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                // The user cannot close the window while a scan runs. Other close reasons go on
                // and wait for the worker to stop below.
                if (scanningBackgroundWorker.IsBusy) {
                    e.Cancel = true;
                    return;
                }
            }

            // make sure back ground processes are immediately stopped, to not hang during destroy.
            checkStopScanningBackgroundWorker(true);
            // Runs only after the worker has stopped, so the controls are saved in their final
            // state.
            FillControlsToItem();
        }

        protected override void FillControlsToItem() {
            base.FillControlsToItem();
            // nichts zu tun hier, da wir das Item _nicht_ bearbeiten!
            welcomeContent.FillControlsToItem();
            resultsContent.FillControlsToItem();
        }

        /// <summary>
        /// Checks the links of the open project; the broken ones reach the result list through
        /// ReportProgress while the scan runs.
        /// </summary>
        private void scanningBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            // This handler runs on the worker thread, which is why the app's culture is applied
            // here; the messages from describeInternalLink are built on this thread.
            MainHost.Instance.ApplyCulture();

            var scanInfo = (ScanInfo)e.Argument;
            // The empty result is assigned before the call so that, if CheckProject throws,
            // RunWorkerCompleted still has an object to record the exception on.
            _result = new LinkCheckingProcessResult();
            _result = new ProjectHyperLinkChecker(this, describeInternalLink).CheckProject(MainHost.Instance.Project, scanInfo.CheckInternalHyperLinks, scanInfo.CheckExternalHyperLinks);
        }

        /// <summary>
        /// The message for a broken link to an object of the project (its object ID, and the
        /// template's name for a template's link).
        /// </summary>
        private static string describeInternalLink(InternalLinkFailure failure, string objectID, string templateName) {
            // Each failure kind selects a resource format, and any value not listed falls to the
            // inactive-template-page text. For example, PageInactive picks
            // Str_UITools_PageLinkToAnInactivePage and formats it with objectID as {0} and
            // templateName as {1}.
            var format = failure switch {
                InternalLinkFailure.ImageNotFound => Resources.Str_UITools_ImageLinkNotFound,
                InternalLinkFailure.FileNotFound => Resources.Str_UITools_FileLinkNotFound,
                InternalLinkFailure.PageNotFound => Resources.Str_UITools_PageLinkNotFound,
                InternalLinkFailure.PageInactive => Resources.Str_UITools_PageLinkToAnInactivePage,
                InternalLinkFailure.ArticleNotFound => Resources.Str_UITools_ArticleLinkNotFound,
                InternalLinkFailure.ArticleInactive => Resources.Str_UITools_LinkToAnInactiveArticledatabase,
                InternalLinkFailure.TemplatePageNotFound => Resources.Str_UITools_PageLinkToInTemplateNotFound,
                _ => Resources.Str_UITools_TemplateProjectLinksToAnInactivePage
            };
            return string.Format(format, objectID, templateName);
        }

        private void scanningBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // Only text reports arrive here, through ReportProgressSimple; a non-string UserState
            // shows as null text.
            var text = e.UserState as string;
            progressControl.Text = text;
        }

        private void scanningBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // A worker that ended by throwing an operation-cancelled exception, as judged by
            // CancelHelper, counts as cancelled just like one with the Cancelled flag set.
            bool canceled = e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error);
            if (canceled || _closeOnCancel) {
                this.DialogResult = DialogResult.Cancel;
                this.Close();

            } else if (e.Error != null) {
                // The error is unwound before it is stored on the result, while the error control
                // receives the raw exception.
                if (_result != null) {
                    _result.Exception = ExceptionHelper.CheckUnwindAutomatially(e.Error);
                }
                errorOccurredInsideWizardUserControl1.SetError(e.Error);
                wizardControl.SelectedTabPage = errorOccurredWizardPage;
                PerformUpdateUI();

            } else { // everything OK
                // Selecting the invalid-links page raises SelectedPageChanging, which re-filters
                // the results before they are shown.
                wizardControl.SelectedTabPage = resultsContent.HasAny() ? invalidHyperlinksWizardPage : successWizardPage;
                WizardSuccessUserControlSimple.PutInto(successWizardPage, "Alle Links sind in Ordnung");
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Reads the options from the welcome page, then empties both the result list and its cache
        /// so links reported by the new scan don't mix with earlier ones. RunWorkerAsync throws if
        /// the worker is still busy.
        /// </summary>
        private void doCheckHyperlinks() {
            var scanInfo = new ScanInfo();
            welcomeContent.FillInfos(scanInfo);
            resultsContent.SetDataSource(null);
            resultsContent.ClearCache();

            PerformUpdateUI();

            scanningBackgroundWorker.RunWorkerAsync(scanInfo);

            // Refreshes again now that the worker is running.
            PerformUpdateUI();
        }

        internal sealed class ScanInfo {
            public bool CheckInternalHyperLinks { get; set; }
            public bool CheckExternalHyperLinks { get; set; }
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e) {
            if (wizardControl.SelectedTabPage == progressWizardPage) {

                // Asks for confirmation, defaulting to No. Setting DialogResult to None keeps the
                // modal dialog open; the actual close happens in RunWorkerCompleted once the
                // worker ends. If the worker has already finished, no stop is requested and the
                // flag stays false. Once the flag is set, further clicks only reset DialogResult.
                if (!_closeOnCancel && AppHost.MainHost.Instance.MessageBoxShow(this, NorvoFen.Main.Properties.Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    if (checkStopScanningBackgroundWorker(false)) {
                        _closeOnCancel = true;
                        this.DialogResult = DialogResult.None;
                    }
                } else {
                    this.DialogResult = DialogResult.None;
                }
            } else if (wizardControl.SelectedTabPage == successWizardPage) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            } else {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            PerformUpdateUI();
        }

        private void wizardControl_NextButtonClick(object sender, EventArgs e) {
            if (wizardControl.SelectedTabPage == welcomeWizardPage) {
                // The progress page is selected before the scan starts, so its buttons are the
                // ones updated while the scan runs.
                wizardControl.SelectedTabPage = progressWizardPage;
                doCheckHyperlinks();
            } else if (wizardControl.SelectedTabPage == invalidHyperlinksWizardPage) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            } else if (wizardControl.SelectedTabPage == successWizardPage) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Each of the three end pages returns to the welcome page, where Start begins a new scan
        /// with the options shown there.
        /// </summary>
        private void wizardControl_PreviousButtonClick(object sender, EventArgs e) {
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage) {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            } else if (wizardControl.SelectedTabPage == successWizardPage) {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            } else if (wizardControl.SelectedTabPage == invalidHyperlinksWizardPage) {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Blockiert, wenn wait true ist; gibt true zurück, wenn ein Abbruch angefordert wurde, ohne zu warten.
        /// </summary>
        private bool checkStopScanningBackgroundWorker(bool wait) {
            // With wait true it always returns false. The loop pumps messages because the worker's
            // completion is delivered on this UI thread, and IsBusy does not become false until
            // that happens; sleeping alone would never end.
            if (scanningBackgroundWorker.IsBusy) {
                scanningBackgroundWorker.CancelAsync();
                if (wait) {
                    while (scanningBackgroundWorker.IsBusy) {
                        Thread.Sleep(200);
                        Application.DoEvents();
                    }
                    return false;
                } else {
                    return true;
                }
            } else {
                return false;
            }
        }

        private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e) {
            if (e.Page == invalidHyperlinksWizardPage) {
                // re-filter
                resultsContent.SetDataSource(resultsContent.GetDataSource());
                PerformUpdateUI();
            }
        }

        EltaTor.Common.IO.Cancelable ILinkCheckerEnvironment.Cancelable => scanningBackgroundWorker.GetCancelable();

        /// <summary>
        /// The checker's action runs inside ProxyProtect2 with this form as the owner and receives
        /// the web service manager's current proxy; a null action is skipped.
        /// </summary>
        void ILinkCheckerEnvironment.DoProxyProtect(Action<IWebProxy> methodToProtect) {
            ProxyProtect2.DoProxyProtect(this, delegate {
                methodToProtect?.Invoke(WebServiceManager.Current.WebProxy);
            });
        }

        void ILinkCheckerEnvironment.ReportProgressSimple(string text) {
            // The percentage is always 0, because only the text is shown, and ProgressChanged
            // passes it on to the progress control.
            scanningBackgroundWorker.ReportProgress(0, text);
        }

        void ILinkCheckerEnvironment.ReportProgress(ProgressInfo progressInfo) {
            ProgressInfoCalculated progressInfoCalculated = ProgressInfoHelper.FillValues(progressInfo, MainHost.Instance.Project);
            // Each reported link is enriched against the open project and appended to the results
            // control.
            resultsContent.AddToDataSource(progressInfoCalculated);
        }
    }
}
