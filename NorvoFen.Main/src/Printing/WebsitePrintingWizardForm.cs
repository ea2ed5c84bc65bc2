/*
 * Collects printing options on a welcome page, then renders the current web project to a PDF on a
 * background worker while a progress page is shown, and ends on an error or success page. Next on
 * the welcome page fills a WebsitePrintingInformation from welcomeContent and starts
 * printBackgroundWorker. DoWork installs URL rewrites on the preview web server and calls
 * WebsitePrintingController.Print. RunWorkerCompleted then picks the next page from the outcome.
 * On success the PDF is opened and autoClosingTimer closes the form; closing during a run asks
 * first, cancels the worker and waits for it before saving the welcome settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Persistance;
using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
using EltaTor.Common.IO;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.Backup;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Printing;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.Tools;
using EltaTor.Tools.Miscellaneous;
using NorvoFen.Main.Main.RightPreviewing;

namespace NorvoFen.Main.Printing
{
    public class WebsitePrintingWizardForm : DevExpressXtraFormBase
    {
        #region Members

        /// <summary>
        /// Written by DoWork on the worker thread and read by RunWorkerCompleted on the UI thread;
        /// it stays null when Print threw or was cancelled, so the completion handler checks it
        /// before using it.
        /// </summary>
        private WebsitePrintingResult _result;

        private MyWizardTabControl wizardControl;
        private MyWizardTabPage welcomeWizardPage;
        private MyWizardTabPage progressWizardPage;
        private WizardProgressUserControlSimple progressControl;
        private MyWizardTabPage errorOccurredWizardPage;
        private MyWizardTabPage successWizardPage;
        private MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private MyWizardTopHeaderPanelControl wizardTopPanel;
        private System.ComponentModel.BackgroundWorker printBackgroundWorker;
        private System.Windows.Forms.Timer autoClosingTimer;
        private FormTopHorizontalLine formTopHorizontalLine;
        private ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
        private WebsitePrintingWelcomeWizardPageContentControl welcomeContent;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public WebsitePrintingWizardForm()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Skipped in the designer, while the application is exiting, or when UuiController
        /// declines the update. Buttons are reset first and then adjusted per page. Any page other
        /// than the four known ones throws ArgumentException, so a new page needs its own branch
        /// here.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode == false
                && MainHost.Instance.IsExiting == false
                && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                wizardControl.ResetButtons();

                // Asked of the selected page on every update, so the header follows page changes.
                wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();

                if (wizardControl.SelectedTabPage == welcomeWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Enabled = true;
                    // The welcome content gets its own update pass, and Next is relabelled as the
                    // start button because pressing it launches printing.
                    welcomeContent.PerformUpdateUI(null);
                    wizardControl.NextButton.Text = NorvoFen.Main.Properties.Resources.Str_UIHelper_ButtonStartStopTextStart;
                }
                else if (wizardControl.SelectedTabPage == progressWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                }
                else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
                {
                    // Previous stays available here so wizardControl_PreviousButtonClick can
                    // return to the welcome page for another try.
                    wizardControl.NextButton.Enabled = false;
                }
                else if (wizardControl.SelectedTabPage == successWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    // Only the cancel button remains, relabelled Close; clicking it on this page
                    // closes with DialogResult.OK in wizardControl_CancelButtonClick.
                    wizardControl.CancelButton.Text = NorvoFen.Main.Properties.Resources.Close;
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            welcomeContent.InitiallyFillLists();
        }

        /// <summary>
        /// Does nothing in the designer. Lists are filled before the items are put into the
        /// controls, and the UI update runs last.
        /// </summary>
        private void WebsitePrintingWizardForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                CenterToParent();

                this.InitiallyFillLists();
                this.FillItemToControls();

                this.PerformUpdateUI();
            }
        }

        /// <summary>
        /// The prompt is shown only while the worker is busy, no cancel is pending yet, and the
        /// close reason is None or UserClosing. Answering No keeps the form open; a cancel that is
        /// already pending is not asked about again.
        /// </summary>
        private void WebsitePrintingWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (printBackgroundWorker.IsBusy && printBackgroundWorker.CancellationPending == false && (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing))
            {
                if (checkQueryCancel() == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // The worker must have finished, including its finally block that clears the preview
            // server's URL rewrites, before the settings are persisted and the form goes away.
            waitUntilprintBackgroundWorkerFinished();

            autoClosingTimer.Stop();

            welcomeContent.Persist();

            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Polls about once a second and pumps messages with DoEvents, because ProgressChanged and
        /// RunWorkerCompleted are delivered on the UI thread and need the message loop to run while
        /// this loop waits.
        /// </summary>
        private void waitUntilprintBackgroundWorkerFinished()
        {
            while (printBackgroundWorker.IsBusy == true)
            {
                System.Threading.Thread.Sleep(0);
                System.Threading.Thread.Sleep(1000);

                Application.DoEvents();
            }
        }

        /// <summary>
        /// No is the default button. Yes only requests cancellation and returns true; the worker
        /// stops later, when the engine's next Cancelable callback sees the pending cancel.
        /// </summary>
        private bool checkQueryCancel()
        {
            if (MainHost.Instance.MessageBoxShow(this, NorvoFen.Main.Properties.Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                checkStopBackgroundWorker();
                return true;
            }
            return false;
        }

        private void checkStopBackgroundWorker()
        {
            if (printBackgroundWorker.IsBusy == true)
            {
                printBackgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread: the welcome content writes the user's choices into a fresh
        /// information object, which reaches the worker as e.Argument. RunWorkerAsync throws if the
        /// worker is still busy; this method is reached only from Next on the welcome page.
        /// </summary>
        private void process()
        {
            progressControl.ShowProgressBar();

            var information = new WebsitePrintingInformation();

            welcomeContent.FillInfos(information);

            printBackgroundWorker.RunWorkerAsync(information);

            this.PerformUpdateUI();
        }

        private void printBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture(); // we are in background thread and need to do it manually

            try
            {
                // Gui, GuiServices and ShopValidation are left null; the host instance supplies
                // the project and every other environment.
                var context = new RenderEngineContext()
                {
                    WebProject = MainHost.Instance.Project,
                    GlobalFolderEnvironment = MainHost.Instance,
                    CachingEnvironment = MainHost.Instance,
                    PersistanceEnvironment = MainHost.Instance,
                    Gui = null,
                    GuiServices = null,
                    LayoutAndVariantLocator = MainHost.Instance.LayoutAndVariantLocator,
                    PreviewOutputWebServerEnvironment = MainHost.Instance,
                    FreewareVersionNotifyFetcher = MainHost.Instance,
                    ShopValidation = null,
                };

                var engine = new WebsitePrintingController(context);

                var info = (WebsitePrintingInformation)e.Argument;

                info.PrintingEngineExeFolderPath = MainHost.Instance.FolderStorageManager.PrintingModuleFolder;
                // On each callback from the engine, CancelHelper first checks the worker for a
                // pending cancel. Then userState is forwarded as a progress message to the UI
                // thread, always with percentage 0, which ProgressChanged ignores.
                info.Cancelable = new Cancelable(userState =>
                {
                    CommonInterfaces.CancelHelper.CheckThrowCancel(printBackgroundWorker);

                    printBackgroundWorker.ReportProgress(0, userState);

                    return CancelMode.RethrowCancel;
                });

                // Pages are addressed under /preview/; HelperUrlMapper registers each local file
                // with the preview web server under its absolute URL.
                info.BaseUrl = "/preview/";
                info.UrlMapper = new HelperUrlMapper();

                // The map and the rewrites are cleared before this run's rules are added, so
                // entries from an earlier run do not apply. The rewrites are cleared again in
                // finally.
                MainHost.Instance.PreviewWebServer.ClearUrlMap();

                MainHost.Instance.PreviewWebServer.ClearUrlRewrites();

                // Every /preview/ request except the print page itself is sent to
                // /external-preview/ with the rest of the path kept. Example:
                // /preview/css/site.css becomes /external-preview/css/site.css, while
                // /preview/print.html and /preview/print-2.html stay unchanged.
                MainHost.Instance.PreviewWebServer.AddUrlRewrite((ref string absolute) =>
                {
                    if (absolute.StartsWith("/preview/"))
                    {
                        if (absolute.EndsWith("print.html")) return;
                        if (System.Text.RegularExpressions.Regex.IsMatch(absolute,@"print-\d+\.html$")) return;

                        absolute = "/external-preview/" + absolute.Substring("/preview/".Length);
                    }
                });

                // Print runs synchronously on this worker thread; its result is kept for
                // RunWorkerCompleted.
                _result = engine.Print(info);

                printBackgroundWorker.ReportProgress(0, "Fertig");
            }
            catch (OperationCanceledException)
            {
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                if (CommonInterfaces.CancelHelper.IsOperationCanceledException(ex) == true)
                {
                    e.Cancel = true;
                    return;
                }
                throw;
            }
            finally
            {
                MainHost.Instance.PreviewWebServer.ClearUrlRewrites();
            }
        }

        /// <summary>
        /// Only non-empty string states replace the status text; null, non-string and empty states
        /// leave the previous text shown.
        /// </summary>
        private void printBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var asString = e.UserState as string;

            if (asString == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(asString) == true)
            {
                return;
            }
            progressControl.StatusText = asString;
        }

        /// <summary>
        /// Three outcomes: a cancel closes the form with Cancel, an error shows the error page with
        /// the exception, and success shows the success page and then opens the PDF if the result
        /// names a file that exists.
        /// </summary>
        private void printBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true || CommonInterfaces.CancelHelper.IsOperationCanceledException(e.Error))
            {
                this.DialogResult = DialogResult.Cancel;

                this.Close();
            }
            else if (e.Error != null == true)
            {
                errorOccurredInsideWizardUserControl1.SetError(e.Error);

                this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;

                this.PerformUpdateUI();
            }
            else
            {
                WizardSuccessUserControlSimple.PutInto(successWizardPage, "PDF erfolgreich erstellt");

                wizardControl.SelectedTabPage = successWizardPage;

                PerformUpdateUI();

                if (_result != null)
                {
                    var pdfFile = _result.PdfFilePath;

                    if (pdfFile.Exists)
                    {
                        // With no program registered for .pdf, Explorer opens with the file
                        // selected instead of the file being shell-executed.
                        var isRegistered = FileExtensionRegistration.IsFileExtensionRegistered("pdf");

                        if (isRegistered)
                        {
                            MainHost.Instance.ShellExecute(pdfFile.FullName);
                        }
                        else
                        {
                            MainHost.Instance.OpenExplorerAndSelectFile(pdfFile);
                        }

                        // The timer interval is 1000 ms, so the form closes about a second later.
                        // This happens only when the file exists; otherwise the success page stays
                        // open.
                        autoClosingTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// While the worker runs on the progress page, the user is asked before the form closes
        /// with Cancel. On the success page it closes with OK. On the welcome and error pages this
        /// handler does nothing.
        /// </summary>
        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                if (printBackgroundWorker.IsBusy == true)
                {
                    if (this.checkQueryCancel() == true)
                    {
                        this.DialogResult = DialogResult.Cancel;

                        this.Close();
                    }
                }
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// The welcome content is told when it becomes the selected page again, for example after
        /// returning from the error page.
        /// </summary>
        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.PerformUpdateUI();

            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
                this.welcomeContent.NotifySelectedPageChanged();
            }
        }

        /// <summary>
        /// Previous is handled only on the error page, where it returns to the welcome page so
        /// printing can be started again.
        /// </summary>
        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }
        }

        /// <summary>
        /// Before the switch, the proxy connection is ensured; the text and flag are passed as they
        /// stand. The progress page is selected before process starts the worker.
        /// </summary>
        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
                NorvoFen.Main.WebAccess.ProxyEnsurer.EnsureProxyConnected("Modul-Download", true);

                wizardControl.SelectedTabPage = progressWizardPage;
                this.process();
            }
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Stops itself first so the tick fires only once.
        /// </summary>
        private void autoClosingTimer_Tick(object sender, EventArgs e)
        {
            autoClosingTimer.Stop();
            Close();
        }

        /// <summary>
        /// The welcome content is notified only if the form opens on the welcome page.
        /// </summary>
        private void WebsitePrintingWizardForm_Shown(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
                this.welcomeContent.NotifyShown();
            }
        }

        /// <summary>
        /// components holds autoClosingTimer, which was created with this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four pages in the order welcome, progress, error, success, with welcome
        /// selected. It wires the wizard, worker and form events. The worker is set to report
        /// progress and support cancellation, which ReportProgress and CancelAsync require.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wizardControl = new MyWizardTabControl();
            this.welcomeWizardPage = new MyWizardTabPage();
            this.welcomeContent = new WebsitePrintingWelcomeWizardPageContentControl();
            this.progressWizardPage = new MyWizardTabPage();
            this.progressControl = new WizardProgressUserControlSimple();
            this.errorOccurredWizardPage = new MyWizardTabPage();
            this.errorOccurredInsideWizardUserControl1 = new ErrorOccurredInsideWizardUserControl();
            this.successWizardPage = new MyWizardTabPage();
            this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
            this.wizardTopPanel = new MyWizardTopHeaderPanelControl();
            this.printBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.autoClosingTimer = new System.Windows.Forms.Timer(this.components);
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 56);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.Size = new System.Drawing.Size(474, 252);
            this.wizardControl.TabIndex = 2;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.welcomeContent);
            this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(474, 252);
            this.welcomeWizardPage.Text = "PDF erstellen";
            // 
            // welcomeContent
            // 
            this.welcomeContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.welcomeContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.welcomeContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.welcomeContent.Appearance.Options.UseBackColor = true;
            this.welcomeContent.Appearance.Options.UseFont = true;
            this.welcomeContent.Appearance.Options.UseForeColor = true;
            this.welcomeContent.AutoScrollPositionX = 0;
            this.welcomeContent.AutoScrollPositionY = 0;
            this.welcomeContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomeContent.Location = new System.Drawing.Point(22, 0);
            this.welcomeContent.Name = "welcomeContent";
            this.welcomeContent.Size = new System.Drawing.Size(430, 230);
            this.welcomeContent.TabIndex = 7;
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.progressWizardPage.Name = "progressWizardPage";
            this.progressWizardPage.Size = new System.Drawing.Size(474, 252);
            this.progressWizardPage.Tag = "hideheader";
            this.progressWizardPage.Text = "Druck erstellen";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.Appearance.Options.UseForeColor = true;
            this.progressControl.AutoScrollPositionX = 0;
            this.progressControl.AutoScrollPositionY = 0;
            this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressControl.Location = new System.Drawing.Point(22, 0);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(430, 230);
            this.progressControl.StatusText = "Bitte warten Sie";
            this.progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
            this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            this.errorOccurredWizardPage.Size = new System.Drawing.Size(474, 252);
            this.errorOccurredWizardPage.Text = "Fehler";
            // 
            // errorOccurredInsideWizardUserControl1
            // 
            this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.errorOccurredInsideWizardUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
            this.errorOccurredInsideWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorOccurredInsideWizardUserControl1.Location = new System.Drawing.Point(22, 0);
            this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
            this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(430, 230);
            this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.successWizardPage.Name = "successWizardPage";
            this.successWizardPage.Size = new System.Drawing.Size(474, 252);
            this.successWizardPage.Tag = "hideheader";
            this.successWizardPage.Text = "Erfolg!";
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
            this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
            this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
            this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 308);
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(474, 44);
            this.myWizardFooterPanelControl1.TabIndex = 3;
            // 
            // wizardTopPanel
            // 
            this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
            this.wizardTopPanel.Name = "wizardTopPanel";
            this.wizardTopPanel.Size = new System.Drawing.Size(474, 55);
            this.wizardTopPanel.TabIndex = 4;
            // 
            // printBackgroundWorker
            // 
            this.printBackgroundWorker.WorkerReportsProgress = true;
            this.printBackgroundWorker.WorkerSupportsCancellation = true;
            this.printBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.printBackgroundWorker_DoWork);
            this.printBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.printBackgroundWorker_ProgressChanged);
            this.printBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.printBackgroundWorker_RunWorkerCompleted);
            // 
            // autoClosingTimer
            // 
            this.autoClosingTimer.Interval = 1000;
            this.autoClosingTimer.Tick += new System.EventHandler(this.autoClosingTimer_Tick);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(474, 1);
            this.formTopHorizontalLine.TabIndex = 5;
            // 
            // WebsitePrintingWizardForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 352);
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.wizardTopPanel);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebsitePrintingWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDF erstellen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebsitePrintingWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.WebsitePrintingWizardForm_Load);
            this.Shown += new System.EventHandler(this.WebsitePrintingWizardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Forwards each local file path to the preview web server's URL map and returns the URL
        /// that AddUrlMap gives back; the map is cleared at the start of each print run.
        /// </summary>
        class HelperUrlMapper : ILocalFilePathToHttpUrlMapper
        {
            string ILocalFilePathToHttpUrlMapper.MapLocalFilePathToHttpUrl(string localFilePath, string absoluteUrl)
            {
                return MainHost.Instance.PreviewWebServer.AddUrlMap(localFilePath, absoluteUrl);
            }
        }
    }
}
