/*
 * Runs a modal wizard that creates a snapshot of the current web project while a BackgroundWorker
 * does the work. The welcome page collects the snapshot settings. Next, labelled Start, switches
 * to the progress page and hands those settings to the worker. The worker builds a
 * SnapshotCreationInformation from MainHost.Instance and passes it to SnapshotCreationController.
 * On completion the wizard shows the error page, shows the success page and sets DidCreate, or
 * closes with Cancel. After every navigation step, DoUpdateUI recomputes the button states from
 * the selected page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Snapshots.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;

using NorvoFen.CommonInterfaces;

using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;

using NorvoFen.Main.Backup;
using DevExpress.XtraTab;

namespace NorvoFen.Main.Snapshots.Create {
    public class CreateSnapshotWizardForm : DevExpressXtraFormBase {
        private System.ComponentModel.BackgroundWorker processingBackgroundWorker;
        private MyWizardTabControl wizardControl;
        private MyWizardTabPage welcomeWizardPage;
        private MyWizardTabPage progressWizardPage;
        private WizardProgressUserControlSimple progressControl;
        private MyWizardTabPage errorOccurredWizardPage;
        private ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
        private MyWizardTabPage successWizardPage;
        private MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private MyWizardTopHeaderPanelControl wizardTopPanel;
        private CreateSnapshotWelcomeWizardPageContentControl welcomeWizardContent;
        private FormTopHorizontalLine formTopHorizontalLine;
        private System.ComponentModel.IContainer components = null;

        public CreateSnapshotWizardForm() {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode) {
                // Lets the welcome content ask for a UI refresh whenever its input changes, so the
                // Next button's enabled state follows CanNext(). The handler is not attached in
                // design mode.
                welcomeWizardContent.NeedUpdateUI += (a, b) => PerformUpdateUI(null);
            }
        }

        protected override void FillItemToControls() {
            base.FillItemToControls();

            welcomeWizardContent.FillItemToControls();
        }

        protected override void FillControlsToItem() {
            base.FillControlsToItem();

            welcomeWizardContent.FillControlsToItem();
        }

        /// <summary>
        /// Rebuilds the footer buttons for the selected page. Each page starts from ResetButtons()
        /// and then hides, disables or relabels buttons. Any page other than the four known ones
        /// throws ZpMainException.
        /// </summary>
        public override void DoUpdateUI(
            NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information
            ) {
            if (UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);

                wizardControl.ResetButtons();

                // The selected page decides for itself whether the header panel is shown.
                wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();

                if (wizardControl.SelectedTabPage == welcomeWizardPage) {
                    wizardControl.PreviousButton.Visible = false;
                    // Start stays disabled until the welcome content reports that its input is
                    // sufficient.
                    wizardControl.NextButton.Enabled =
                        welcomeWizardContent.CanNext();
                    wizardControl.NextButton.Text = Resources.Start;
                }
                else if (wizardControl.SelectedTabPage == progressWizardPage) {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                }
                else if (wizardControl.SelectedTabPage == errorOccurredWizardPage) {
                    // Previous stays visible here, so the user can return to the welcome page and
                    // try again.
                    wizardControl.NextButton.Enabled = false;
                }
                else if (wizardControl.SelectedTabPage == successWizardPage) {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
                }
                else {
                    throw new ZpMainException();
                }
            }
        }

        /// <summary>
        /// Carries the welcome page input across to the worker thread, so DoWork never has to read
        /// controls directly.
        /// </summary>
        internal sealed class SnapshotInformation {
            public string Description { get; set; }
        }

        /// <summary>
        /// The input is read into SnapshotInformation on the UI thread before the worker starts.
        /// The UI is refreshed before and after RunWorkerAsync, so the progress page's hidden
        /// buttons apply at once.
        /// </summary>
        private void doCreate() {
            SnapshotInformation snapshotInformation = new SnapshotInformation();
            this.welcomeWizardContent.FillInfos(snapshotInformation);

            PerformUpdateUI();

            processingBackgroundWorker.RunWorkerAsync(snapshotInformation);

            PerformUpdateUI();
        }

        /// <summary>
        /// Runs on the worker thread. Any exception thrown here reaches
        /// processingBackgroundWorker_RunWorkerCompleted as e.Error rather than propagating.
        /// </summary>
        private void processingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            // Applies the application culture to this worker thread.
            MainHost.Instance.ApplyCulture();

            SnapshotInformation configInfo = (SnapshotInformation) e.Argument;

            WebProject project = MainHost.Instance.Project;

            SnapshotCreationController controller = new SnapshotCreationController(project);

            // The worker itself is passed as Cancelable, so a CancelAsync request from the Cancel
            // button or from closing the form can reach the controller. The rendering context is
            // given null Gui, GuiServices and ShopValidation.
            controller.CreateSnapshot(new SnapshotCreationInformation() {
                Description = configInfo.Description,

                Cancelable = processingBackgroundWorker.GetCancelable(),

                GlobalFolderEnvironment = MainHost.Instance,

                CachingEnvironment = MainHost.Instance,

                BackupEnvironment = MainHost.Instance,

                LayoutAndVariantLocator = MainHost.Instance.LayoutAndVariantLocator,

                PhpCheckEnvironment = MainHost.Instance,

                PrintingEngineExeFolderPath = MainHost.Instance.FolderStorageManager.PrintingModuleFolder,

                RenderingContext = new NorvoFen.RuntimeBusinessLogic.Rendering.Engine.RenderEngineContext() {
                    WebProject = MainHost.Instance.Project,
                    GlobalFolderEnvironment = MainHost.Instance,
                    PersistanceEnvironment = MainHost.Instance,
                    CachingEnvironment = MainHost.Instance,
                    Gui = null,
                    GuiServices = null,
                    LayoutAndVariantLocator = MainHost.Instance.LayoutAndVariantLocator,
                    PreviewOutputWebServerEnvironment = MainHost.Instance,
                    FreewareVersionNotifyFetcher = MainHost.Instance,
                    ShopValidation = null
                },

                LoggingInfos = LogFileManager.LoggingInfos,

                UseProfiler = LogFileManager.ProfilerInfos,
                NoScreenshotAvailableImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SnapshotResourcesHolder.NoScreenshotAvailableImage,
            });
        }

        private void processingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // A UserState that is not a string ends up as a null status text.
            string newStatus = e.UserState as string;
            progressControl.Text = newStatus;
        }

        private void processingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Both a cancelled run and an error that counts as an operation cancellation close the
            // form with DialogResult.Cancel, with no error page shown.
            if (e.Cancelled || e.Error.IsOperationCanceledException()) {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null) {
                errorOccurredInsideWizardUserControl1.SetError(e.Error);
                wizardControl.SelectedTabPage = errorOccurredWizardPage;
                PerformUpdateUI();
            }
            else {
                WizardSuccessUserControlSimple.PutInto(successWizardPage, "Snapshot erstellt");
                wizardControl.SelectedTabPage = successWizardPage;
                PerformUpdateUI();

                // Only this success branch ever sets DidCreate, so callers can tell whether a
                // snapshot was actually made.
                this.DidCreate = true;
            }
        }

        /// <summary>
        /// True only after a run completes without error or cancellation.
        /// </summary>
        public bool DidCreate { get; set; }

        private void CreateSnapshotWizardForm_Load(object sender, EventArgs e) {
            if(!DesignModeHelper.IsDesignMode) {
                CenterToParent();

                // Lists are filled before item values are copied into the controls, so selections
                // can find their entries.
                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI();
            }
        }

        private void CreateSnapshotWizardForm_FormClosing(object sender, FormClosingEventArgs e) {
            // A user close while the worker is busy is refused. The only way to stop a running
            // creation is the Cancel button, which asks for confirmation first. Programmatic
            // closes fall through and stop the worker.
            if(e.CloseReason == CloseReason.UserClosing) {
                if(processingBackgroundWorker.IsBusy) {
                    e.Cancel = true;
                    return;
                }
            }

            checkStopCreateBackupBackgroundWorker();

            // Control values are written back to the item on every close that is not refused.
            FillControlsToItem();
        }

        private void CreateSnapshotWizardForm_Shown(object sender, EventArgs e) {
            // The welcome content is started only once the form is visible, not during Load.
            welcomeWizardContent.Start();
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e) {
            if (wizardControl.SelectedTabPage == welcomeWizardPage) {
                // Leaving from the welcome page returns OK even though nothing was created;
                // DidCreate is what shows the outcome.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else if (wizardControl.SelectedTabPage == progressWizardPage) {
                // The confirmation defaults to Button2, the No answer, so an accidental Enter does
                // not abort the creation.
                if (MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes) {

                    checkStopCreateBackupBackgroundWorker();
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                }
                else {
                    // Setting None keeps the dialog open after the user declines.
                    this.DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedTabPage == errorOccurredWizardPage) {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else if (wizardControl.SelectedTabPage == successWizardPage) {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else {
                throw new ZpMainException();
            }

            // This still runs after a Close() call in the branches above.
            PerformUpdateUI();
        }

        private void wizardControl_NextButtonClick(object sender, EventArgs e) {
            if (wizardControl.SelectedTabPage == welcomeWizardPage) {
                // The progress page is selected before the worker starts, so SelectedPageChanged
                // has already refreshed the UI for it.
                wizardControl.SelectedTabPage = progressWizardPage;
                doCreate();
            }
            else if (wizardControl.SelectedTabPage == progressWizardPage ||
                wizardControl.SelectedTabPage == errorOccurredWizardPage ||
                wizardControl.SelectedTabPage == successWizardPage
                ) {
            }
            else {
                throw new ZpMainException();
            }

            PerformUpdateUI();
        }

        private void wizardControl_PreviousButtonClick(object sender, EventArgs e) {
            if (wizardControl.SelectedTabPage == welcomeWizardPage) {
            }
            else if (wizardControl.SelectedTabPage == progressWizardPage ||
                        wizardControl.SelectedTabPage == successWizardPage
                ) {
            }
            else if (wizardControl.SelectedTabPage == errorOccurredWizardPage) {
                // Error page only: Previous goes back to the welcome page so the input can be
                // changed and creation started again. On the other pages Previous is hidden or has
                // no effect.
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }
            else {
                throw new ZpMainException();
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Checks that the new page is one of the four known pages and then refreshes the buttons;
        /// any other page throws.
        /// </summary>
        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            if (wizardControl.SelectedTabPage == welcomeWizardPage) {
            }
            else if (wizardControl.SelectedTabPage == progressWizardPage ||
                wizardControl.SelectedTabPage == errorOccurredWizardPage ||
                wizardControl.SelectedTabPage == successWizardPage
                ) {
            }
            else {
                throw new ZpMainException();
            }

            PerformUpdateUI();
        }

        private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e) {
            PerformUpdateUI();
        }

        /// <summary>
        /// Requests cancellation and then blocks until the worker finishes. IsBusy clears only once
        /// the completion posted back to the UI thread has been processed. Pumping messages with
        /// Application.DoEvents is therefore what lets the loop end, and RunWorkerCompleted may run
        /// inside this loop. A worker that never honours cancellation keeps the loop spinning every
        /// 200 ms.
        /// </summary>
        private void checkStopCreateBackupBackgroundWorker() {
            if (processingBackgroundWorker.IsBusy) {
                processingBackgroundWorker.CancelAsync();
                while (processingBackgroundWorker.IsBusy) {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases the designer component container only on explicit disposal, not when called
            // from a finalizer.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.processingBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.wizardControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.welcomeWizardContent = new Snapshots.Create.CreateSnapshotWelcomeWizardPageContentControl();
            this.progressWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlSimple();
            this.errorOccurredWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.errorOccurredInsideWizardUserControl1 = new NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl();
            this.successWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.myWizardFooterPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.wizardTopPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // processingBackgroundWorker
            // 
            this.processingBackgroundWorker.WorkerReportsProgress = true;
            this.processingBackgroundWorker.WorkerSupportsCancellation = true;
            this.processingBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.processingBackgroundWorker_DoWork);
            this.processingBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.processingBackgroundWorker_ProgressChanged);
            this.processingBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.processingBackgroundWorker_RunWorkerCompleted);
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 56);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.Size = new System.Drawing.Size(584, 361);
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
            this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.welcomeWizardContent);
            this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(584, 361);
            this.welcomeWizardPage.Text = "Snapshot erstellen";
            // 
            // welcomeWizardContent
            // 
            this.welcomeWizardContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.welcomeWizardContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.welcomeWizardContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.welcomeWizardContent.Appearance.Options.UseBackColor = true;
            this.welcomeWizardContent.Appearance.Options.UseFont = true;
            this.welcomeWizardContent.Appearance.Options.UseForeColor = true;
            this.welcomeWizardContent.AutoScrollPositionX = 0;
            this.welcomeWizardContent.AutoScrollPositionY = 0;
            this.welcomeWizardContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomeWizardContent.Location = new System.Drawing.Point(22, 0);
            this.welcomeWizardContent.Name = "welcomeWizardContent";
            this.welcomeWizardContent.Size = new System.Drawing.Size(540, 339);
            this.welcomeWizardContent.TabIndex = 0;
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.progressWizardPage.Name = "progressWizardPage";
            this.progressWizardPage.Size = new System.Drawing.Size(578, 334);
            this.progressWizardPage.Tag = "hideheader";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.Appearance.Options.UseForeColor = true;
            this.progressControl.AutoScrollPositionX = 0;
            this.progressControl.AutoScrollPositionY = 0;
            this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressControl.Location = new System.Drawing.Point(22, 0);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(534, 312);
            this.progressControl.StatusText = "";
            this.progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
            this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            this.errorOccurredWizardPage.Size = new System.Drawing.Size(578, 334);
            this.errorOccurredWizardPage.Text = "Fehler";
            // 
            // errorOccurredInsideWizardUserControl1
            // 
            this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.errorOccurredInsideWizardUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
            this.errorOccurredInsideWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorOccurredInsideWizardUserControl1.Location = new System.Drawing.Point(22, 0);
            this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
            this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(534, 312);
            this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.successWizardPage.Name = "successWizardPage";
            this.successWizardPage.Size = new System.Drawing.Size(578, 334);
            this.successWizardPage.Tag = "-";
            this.successWizardPage.Text = "Erfolg";
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myWizardFooterPanelControl1.Appearance.Options.UseBackColor = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
            this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
            this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
            this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 417);
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(584, 44);
            this.myWizardFooterPanelControl1.TabIndex = 3;
            // 
            // wizardTopPanel
            // 
            this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
            this.wizardTopPanel.Name = "wizardTopPanel";
            this.wizardTopPanel.Size = new System.Drawing.Size(584, 55);
            this.wizardTopPanel.TabIndex = 4;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(584, 1);
            this.formTopHorizontalLine.TabIndex = 5;
            // 
            // CreateSnapshotWizardForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.wizardTopPanel);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateSnapshotWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Snapshot erstellen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateSnapshotWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.CreateSnapshotWizardForm_Load);
            this.Shown += new System.EventHandler(this.CreateSnapshotWizardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
