/*
 * Runs a wizard dialog that backs up the current project. The welcome and storage location pages
 * collect the choices. Next on the storage location page selects the progress page, copies both
 * pages into a BackupWorkerInformation and hands it to a BackgroundWorker, which runs
 * CoreBackupController with a zip target writer. RunWorkerCompleted then closes the dialog on
 * cancel, or it selects the error page or the success page. After each navigation, PerformUpdateUI
 * resets the buttons and DoUpdateUI adapts them to the selected page. Closing waits for the worker
 * to stop, disposes the welcome page's wait handle, and then writes both pages back through
 * FillControlsToItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.Backup.Create
{
  public class CreateBackupSkinnedWizardForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
  {
    /// <summary>
    /// A snapshot of the wizard choices, filled by both content pages on the UI thread and handed
    /// to the worker as its argument.
    /// </summary>
    internal class BackupWorkerInformation
    {
      public bool DownloadOnlineData { get; set; }
      public bool IncludeMedia { get; set; }
      /// <summary>
      /// Drives both IncludeTemplates and WantBackupUserLayoutsAndWidgets in the backup request.
      /// </summary>
      public bool IncludeTemplates { get; set; }

      public bool IncludeOutputFolder { get; set; }
      public bool IncludeCurrentLayout { get; set; }

      public bool WantPublishToWebServer { get; set; }
      public bool WantRegularLocation { get; set; }
      public ZlpDirectoryInfo DestinationFolderPath { get; set; }
      public string[] CloudLocationUniqueNames { get; set; }
    }

    private NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.CoreBackupResult _backupResult;

    private MyWizardTopHeaderPanelControl wizardTopPanel;
    private MyWizardFooterPanelControl myWizardFooterPanelControl1;
    private MyWizardTabControl wizardControl;
    private MyWizardTabPage welcomeWizardPage;
    private MyWizardTabPage progressWizardPage;
    private WizardProgressUserControlSimple progressControl;
    private MyWizardTabPage errorOccurredWizardPage;
    private MyWizardTabPage successWizardPage;
    private BackgroundWorker createBackupBackgroundWorker;
    private MyWizardTabPage cloudWizardPage;
    private FormTopHorizontalLine formTopHorizontalLine;
    private ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
    private CreateBackupWelcomeWizardPageContentControl welcomeWizardContent;
    private CreateBackupCloudWizardPageContentControl cloudWizardContent;
    private IContainer components = null;

    #region " Form Events "

    public CreateBackupSkinnedWizardForm()
    {
      // Creates the controls and the BackgroundWorker and attaches its handlers, before any events
      // are wired below.
      this.InitializeComponent();

      // Event wiring is skipped in the designer, where the host and content pages are not live.
      if (!DesignModeHelper.IsDesignMode)
      {
        // A change on either page refreshes the whole form with no update information.
        this.welcomeWizardContent.NeedUpdateUI += delegate { PerformUpdateUI(null); };
        this.cloudWizardContent.NeedUpdateUI += delegate { PerformUpdateUI(null); };
        // The welcome page asks for defaults and for the visibility of the defaults button. The
        // cloud page holds that state, so these requests are forwarded to it.
        this.welcomeWizardContent.NeedDefaults += delegate { this.cloudWizardContent.SetDefaults(); };
        this.welcomeWizardContent.NeedWantDefaultsButtonVisible += delegate (object _, CreateBackupWelcomeWizardPageContentControl.WantDefaultsButtonVisibleEventArgs e)
        {
          e.ButtonVisible = this.cloudWizardContent.WantShowDefaultsButton();
        };
      }
    }

    protected override void FillItemToControls()
    {
      base.FillItemToControls();

      // The base fill runs first, then the welcome page and then the cloud page; Load calls this
      // after InitiallyFillLists.
      this.welcomeWizardContent.FillItemToControls();
      this.cloudWizardContent.FillItemToControls();
    }

    /// <summary>
    /// FormClosing calls this only after checkStopCreateBackupBackgroundWorker has returned.
    /// </summary>
    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();

      this.welcomeWizardContent.FillControlsToItem();
      this.cloudWizardContent.FillControlsToItem();

    }

    /// <summary>
    /// Buttons are reset first, and each page then overrides only what differs. Any page not listed
    /// here throws, so a new page must be added to every page switch in this form.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // When the controller skips this information, nothing happens, not even the button reset.
      if (this.UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);

        this.wizardControl.ResetButtons();
        this.wizardTopPanel.Visible = this.wizardControl.SelectedTabPage.WantShowTopWizardPanel();

        if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
        {
          this.welcomeWizardContent.CheckShowHideDefaultsButton();
          // The welcome page is the first tab page, so it has no Previous.
          this.wizardControl.PreviousButton.Visible = false;
        }
        else if (this.wizardControl.SelectedTabPage == this.cloudWizardPage)
        {
          this.checkShowHideDefaultsButton();

          // On the storage location page, Next starts the backup, so it is relabelled and enabled
          // only when the cloud page allows it.
          this.wizardControl.NextButton.Text = Resources.CheckHyperlinksForm_DoUpdateUI_Start;
          // CanNext is asked on every refresh, so the Start button follows each change on the
          // cloud page through its NeedUpdateUI event.
          this.wizardControl.NextButton.Enabled = this.cloudWizardContent.CanNext();
        }
        else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
        {
          // Only Cancel remains while the backup runs, and it asks for confirmation first.
          this.wizardControl.PreviousButton.Visible = false;
          this.wizardControl.NextButton.Visible = false;
        }
        else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
        {
          // Previous stays usable here and leads back to the storage location page.
          this.wizardControl.NextButton.Enabled = false;
        }
        else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
        {
          this.wizardControl.PreviousButton.Visible = false;
          this.wizardControl.NextButton.Visible = false;

          // Cancel is relabelled Close; on this page it closes the dialog with OK.
          this.wizardControl.CancelButton.Text =
            Resources.SR_WebProjectCreateWizardForm_Close;
        }
        else
        {
          // Reached only if a tab page is added without a branch here.
          throw new ZpMainException();
        }
      }
    }

    private void checkShowHideDefaultsButton()
    {
    }

    #endregion

    #region " Backup "

    /// <summary>
    /// Runs on a BackgroundWorker thread, not the UI thread, so the application culture is applied
    /// first for any culture-dependent text produced here. Cancellation and errors are not caught
    /// here; they reach RunWorkerCompleted through e.Cancelled or e.Error.
    /// </summary>
    private void createBackupBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      MainHost.Instance.ApplyCulture();

      // The argument is the BackupWorkerInformation built in doBackup. Any other type makes this
      // cast throw, and the exception reaches RunWorkerCompleted as e.Error.
      var information = (BackupWorkerInformation)e.Argument;
      // Read on the worker thread from the host; the same project is given to both the controller
      // and the zip writer.
      NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject project = MainHost.Instance.Project;
      // MainHost.Instance fills four of the constructor's service parameters, and the zip target
      // writer is built for the same project.
      var backupController = new CoreBackupController(
        project, 
        MainHost.Instance, 
        MainHost.Instance,
        MainHost.Instance,
        MainHost.Instance.LayoutAndVariantLocator, 
        new ZipFileBackupTargetWriter(MainHost.Instance, project, false, null));
      
      // Written on the worker thread. Read it only after RunWorkerCompleted has been raised,
      // because the worker is finished by then.
      _backupResult = backupController.CreateBackup(new CoreBackupInformation
      {
        BackupDestinationFolderPath = information.DestinationFolderPath,
        DownloadOnlineData = information.DownloadOnlineData,
        CloudLocationUniqueNames = information.CloudLocationUniqueNames,
        IncludeMedia = information.IncludeMedia,
        IncludeTemplates = information.IncludeTemplates,
        WantBackupUserLayoutsAndWidgets = information.IncludeTemplates,
        IncludeOutputFolder = information.IncludeOutputFolder,
        IncludeCurrentLayout = information.IncludeCurrentLayout,
        WantPublishToWebServer = information.WantPublishToWebServer,
        WantRegularDestination = information.WantRegularLocation,
        Progress = this.createBackupBackgroundWorker.GetCancelable()
      });
    }

    /// <summary>
    /// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
    /// progress control can be set directly.
    /// </summary>
    private void createBackupBackgroundWorker_ProgressChanged(object sender,
      ProgressChangedEventArgs e)
    {
      // A UserState that is not a string sets the text to null.
      string text = e.UserState as string;
      this.progressControl.Text = text;

    }

    private void createBackupBackgroundWorker_RunWorkerCompleted(object sender,
      RunWorkerCompletedEventArgs e)
    {
      // A cancel can arrive as e.Cancelled or as an OperationCanceledException in e.Error. Both
      // close the dialog with Cancel, so a cancel is never shown as an error.
      if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
      {
        this.DialogResult = DialogResult.Cancel;
        // Close goes through FormClosing, where the page state is saved once the worker is idle.
        this.Close();
      }
      else
      {
        if (e.Error != null)
        {
          // Any other exception is shown on the error page. From there, Previous returns to the
          // storage location page so the user can try again.
          this.errorOccurredInsideWizardUserControl1.SetError(e.Error);
          this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
          // The refresh applies the error page's rules: Next is disabled, and Previous leads back
          // to the storage location page.
          this.PerformUpdateUI(null);
        }
        else
        {
          // Erfolg!
          WizardSuccessUserControlSimple.PutInto(
            this.successWizardPage,
            "Erfolgreich gesichert");
          // Selecting the success page and refreshing hides Previous and Next, leaving only Close.
          this.wizardControl.SelectedTabPage = this.successWizardPage;
          this.PerformUpdateUI(null);
        }

      }
    }

    /// <summary>
    /// Both pages write their choices into one object before the worker starts. The worker reads
    /// only this object and never the controls. RunWorkerAsync throws if the worker is already
    /// busy.
    /// </summary>
    private void doBackup()
    {
      BackupWorkerInformation e = new BackupWorkerInformation();
      this.welcomeWizardContent.FillInfos(e);
      // The cloud page fills in after the welcome page, so any property set by both ends up with
      // the cloud page's value.
      this.cloudWizardContent.FillInfos(e);

      this.PerformUpdateUI(null);

      // Returns at once; DoWork runs on a thread-pool thread with e as its argument.
      createBackupBackgroundWorker.RunWorkerAsync(e);

      // The second refresh runs with the worker already busy and the progress page selected.
      this.PerformUpdateUI(null);
    }

    #endregion

    #region " Form"
    /// <summary>
    /// The lists are filled before the stored values are loaded into the controls, and the UI is
    /// refreshed last so the buttons reflect the loaded values.
    /// </summary>
    private void CreateBackupWizardFormNew_Load(object sender, EventArgs e)
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        this.CenterToParent();

        this.InitiallyFillLists();
        this.FillItemToControls();
        this.PerformUpdateUI(null);
      }
    }

    /// <summary>
    /// A close by the user, such as the title bar X, is refused while the worker runs. Other close
    /// reasons, including this.Close() from the cancel paths, fall through and wait for the worker
    /// to stop before state is saved.
    /// </summary>
    private void CreateBackupWizardFormNew_FormClosing(object sender,
      FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing)
      {
        if (createBackupBackgroundWorker.IsBusy)
        {
          // Keeps the form open; a running backup has to be stopped through the Cancel button,
          // which asks for confirmation.
          e.Cancel = true;
          return;
        }
      }

      // Returns at once when the worker is idle; otherwise it cancels the worker and pumps
      // messages until the worker ends.
      this.checkStopCreateBackupBackgroundWorker();
      // The wait handle is disposed only after the worker has stopped, so a running backup never
      // sees it disposed.
      this.welcomeWizardContent.DisposeWaitHandle();

      // Page values are written back last, after the worker has stopped and the wait handle has
      // been disposed.
      this.FillControlsToItem();

    }
    #endregion

    #region " Navigation Buttons "

    private void wizardControl_CancelButtonClick(object sender, EventArgs e)
    {
      // Cancel on the welcome, storage location, error and success pages closes with OK. In this
      // handler, only a confirmed cancel during the backup gives Cancel.
      if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
      else if (this.wizardControl.SelectedTabPage == this.cloudWizardPage)
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
      else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
      {
        // The default button is No, so pressing Enter does not abort a running backup.
        bool confirmCancel =
          MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel,
                                           RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
          DialogResult.Yes;

        if (confirmCancel)
        {
          // The worker is stopped before Close, so FormClosing finds it idle and does not refuse
          // the close.
          this.checkStopCreateBackupBackgroundWorker();
          // This sets Cancel even if the worker finished normally during the wait.
          this.DialogResult = DialogResult.Cancel;
          this.Close();
        }
        else
        {
          // None keeps the dialog open when the user declines to cancel.
          this.DialogResult = DialogResult.None;
        }
      }
      else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
      else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
      else
      {
        throw new ZpMainException();
      }

      this.PerformUpdateUI(null);
    }

    private void wizardControl_NextButtonClick(object sender, EventArgs e)
    {
      if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
      {


      }
      else if (this.wizardControl.SelectedTabPage == this.cloudWizardPage)
      {
        // The progress page is selected before the backup starts, so its buttons are already
        // hidden while the worker runs.
        this.wizardControl.SelectedTabPage = this.progressWizardPage;
        // doBackup snapshots both pages and starts the worker, and this handler returns while the
        // backup runs.
        this.doBackup();
      }
      else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
      {

      }
      else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
      {

      }
      else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
      {

      }
      else
      {
        throw new ZpMainException();
      }

      this.PerformUpdateUI(null);
    }

    private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
    {
      if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
      {
      }
      else if (this.wizardControl.SelectedTabPage == this.cloudWizardPage)
      {

      }
      else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
      {
      }
      else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
      {
        // The progress page is skipped. The storage location page keeps its choices, so Next can
        // retry the backup.
        this.wizardControl.SelectedTabPage = this.cloudWizardPage;
      }
      else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
      {

      }
      else
      {
        throw new ZpMainException();
      }

      this.PerformUpdateUI(null);
    }

    /// <summary>
    /// Does nothing per page except reject unknown pages, then refreshes for the newly selected
    /// page.
    /// </summary>
    private void wizardControl_SelectedPageChanged(object sender,
      DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
      if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
      {
      }
      else if (this.wizardControl.SelectedTabPage == this.cloudWizardPage)
      {

      }
      else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
      {
      }
      else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
      {

      }
      else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
      {

      }
      else
      {
        throw new ZpMainException();
      }

      this.PerformUpdateUI(null);
    }

    private void wizardControl_SelectedPageChanging(object sender,
      DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
      // Refreshes while the old page is still selected; SelectedPageChanged refreshes again for
      // the new one.
      this.PerformUpdateUI(null);
    }
    #endregion

    /// <summary>
    /// Asks the worker to cancel and then waits until it has stopped. RunWorkerCompleted is raised
    /// on the UI thread, and IsBusy only turns false once that completion has been processed.
    /// Application.DoEvents keeps messages pumping so that can happen; a plain wait loop would
    /// never end. Any completion handler can therefore run inside this loop.
    /// </summary>
    private void checkStopCreateBackupBackgroundWorker()
    {
      if (createBackupBackgroundWorker.IsBusy)
      {
        // CancelAsync only sets CancellationPending, so the running backup has to notice the
        // request itself.
        createBackupBackgroundWorker.CancelAsync();

        while (createBackupBackgroundWorker.IsBusy)
        {
          // Checks about five times a second: a 200 ms sleep, then the pending messages are
          // processed.
          Thread.Sleep(200);
          Application.DoEvents();
        }
      }
    }

    /// <summary>
    /// Start is called on Shown rather than Load, so the welcome page begins only once the form is
    /// visible.
    /// </summary>
    private void CreateBackupSkinnedWizardForm_Shown(object sender, EventArgs e)
    {
      // Start belongs to the welcome page content, whose wait handle is disposed in FormClosing.
      this.welcomeWizardContent.Start();
    }

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent does not assign components; while it is null, only the base dispose
      // runs.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region " Designer "

    /// <summary>
    /// Sets the tab page order to welcome, storage location, progress, error and success, and gives
    /// the progress and success pages the Tag hideheader. It also creates the worker with progress
    /// reporting and cancellation switched on; without them, ReportProgress and CancelAsync throw
    /// InvalidOperationException.
    /// </summary>
    private void InitializeComponent()
    {
      this.wizardTopPanel = new MyWizardTopHeaderPanelControl();
      this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
      this.wizardControl = new MyWizardTabControl();
      this.welcomeWizardPage = new MyWizardTabPage();
      this.welcomeWizardContent = new CreateBackupWelcomeWizardPageContentControl();
      this.cloudWizardPage = new MyWizardTabPage();
      this.cloudWizardContent = new CreateBackupCloudWizardPageContentControl();
      this.progressWizardPage = new MyWizardTabPage();
      this.progressControl = new WizardProgressUserControlSimple();
      this.errorOccurredWizardPage = new MyWizardTabPage();
      this.errorOccurredInsideWizardUserControl1 = new ErrorOccurredInsideWizardUserControl();
      this.successWizardPage = new MyWizardTabPage();
      this.createBackupBackgroundWorker = new BackgroundWorker();
      this.formTopHorizontalLine = new FormTopHorizontalLine();
      ((ISupportInitialize)(this.wizardControl)).BeginInit();
      this.wizardControl.SuspendLayout();
      this.welcomeWizardPage.SuspendLayout();
      this.cloudWizardPage.SuspendLayout();
      this.progressWizardPage.SuspendLayout();
      this.errorOccurredWizardPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // wizardTopPanel
      // 
      this.wizardTopPanel.Dock = DockStyle.Top;
      this.wizardTopPanel.Location = new Point(0, 1);
      this.wizardTopPanel.Name = "wizardTopPanel";
      this.wizardTopPanel.Size = new Size(484, 55);
      this.wizardTopPanel.TabIndex = 0;
      // 
      // myWizardFooterPanelControl1
      // 
      this.myWizardFooterPanelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.myWizardFooterPanelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
      this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
      this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
      this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
      this.myWizardFooterPanelControl1.Dock = DockStyle.Bottom;
      this.myWizardFooterPanelControl1.Location = new Point(0, 399);
      this.myWizardFooterPanelControl1.MaximumSize = new Size(16384, 44);
      this.myWizardFooterPanelControl1.MinimumSize = new Size(0, 44);
      this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
      this.myWizardFooterPanelControl1.Size = new Size(484, 44);
      this.myWizardFooterPanelControl1.TabIndex = 1;
      // 
      // wizardControl
      // 
      this.wizardControl.Dock = DockStyle.Fill;
      this.wizardControl.Location = new Point(0, 56);
      this.wizardControl.Name = "wizardControl";
      this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
      this.wizardControl.Size = new Size(484, 343);
      this.wizardControl.TabIndex = 0;
      this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.welcomeWizardPage,
        this.cloudWizardPage,
        this.progressWizardPage,
        this.errorOccurredWizardPage,
        this.successWizardPage});
      this.wizardControl.CancelButtonClick += new EventHandler(this.wizardControl_CancelButtonClick);
      this.wizardControl.NextButtonClick += new EventHandler(this.wizardControl_NextButtonClick);
      this.wizardControl.PreviousButtonClick += new EventHandler(this.wizardControl_PreviousButtonClick);
      this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
      this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
      // 
      // welcomeWizardPage
      // 
      this.welcomeWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
      this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.welcomeWizardPage.Controls.Add(this.welcomeWizardContent);
      this.welcomeWizardPage.Margin = new Padding(0);
      this.welcomeWizardPage.Name = "welcomeWizardPage";
      this.welcomeWizardPage.Size = new Size(484, 343);
      this.welcomeWizardPage.Text = "Website sichern";
      // 
      // welcomeWizardContent
      // 
      this.welcomeWizardContent.Appearance.BackColor = Color.Transparent;
      this.welcomeWizardContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.welcomeWizardContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.welcomeWizardContent.Appearance.Options.UseBackColor = true;
      this.welcomeWizardContent.Appearance.Options.UseFont = true;
      this.welcomeWizardContent.Appearance.Options.UseForeColor = true;
      this.welcomeWizardContent.AutoScrollPositionX = 0;
      this.welcomeWizardContent.AutoScrollPositionY = 0;
      this.welcomeWizardContent.Dock = DockStyle.Fill;
      this.welcomeWizardContent.Location = new Point(22, 0);
      this.welcomeWizardContent.Name = "welcomeWizardContent";
      this.welcomeWizardContent.Size = new Size(440, 321);
      this.welcomeWizardContent.TabIndex = 8;
      // 
      // cloudWizardPage
      // 
      this.cloudWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
      this.cloudWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.cloudWizardPage.Controls.Add(this.cloudWizardContent);
      this.cloudWizardPage.Margin = new Padding(0);
      this.cloudWizardPage.Name = "cloudWizardPage";
      this.cloudWizardPage.Size = new Size(484, 343);
      this.cloudWizardPage.Text = "Speicherort";
      // 
      // cloudWizardContent
      // 
      this.cloudWizardContent.Appearance.BackColor = Color.Transparent;
      this.cloudWizardContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.cloudWizardContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.cloudWizardContent.Appearance.Options.UseBackColor = true;
      this.cloudWizardContent.Appearance.Options.UseFont = true;
      this.cloudWizardContent.Appearance.Options.UseForeColor = true;
      this.cloudWizardContent.AutoScrollPositionX = 0;
      this.cloudWizardContent.AutoScrollPositionY = 0;
      this.cloudWizardContent.Dock = DockStyle.Fill;
      this.cloudWizardContent.Location = new Point(22, 0);
      this.cloudWizardContent.Name = "cloudWizardContent";
      this.cloudWizardContent.Size = new Size(440, 321);
      this.cloudWizardContent.TabIndex = 11;
      // 
      // progressWizardPage
      // 
      this.progressWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
      this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.progressWizardPage.Controls.Add(this.progressControl);
      this.progressWizardPage.Margin = new Padding(0);
      this.progressWizardPage.Name = "progressWizardPage";
      this.progressWizardPage.Size = new Size(484, 343);
      this.progressWizardPage.Tag = "hideheader";
      this.progressWizardPage.Text = "Sicherung";
      // 
      // progressControl
      // 
      this.progressControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
      this.progressControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.progressControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.progressControl.Appearance.Options.UseBackColor = true;
      this.progressControl.Appearance.Options.UseFont = true;
      this.progressControl.Appearance.Options.UseForeColor = true;
      this.progressControl.AutoScrollPositionX = 0;
      this.progressControl.AutoScrollPositionY = 0;
      this.progressControl.Dock = DockStyle.Fill;
      this.progressControl.Location = new Point(22, 0);
      this.progressControl.Name = "progressControl";
      this.progressControl.Size = new Size(440, 321);
      this.progressControl.StatusText = "Bitte warten Sie";
      this.progressControl.TabIndex = 5;
      // 
      // errorOccurredWizardPage
      // 
      this.errorOccurredWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
      this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
      this.errorOccurredWizardPage.Margin = new Padding(0);
      this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
      this.errorOccurredWizardPage.Size = new Size(484, 343);
      this.errorOccurredWizardPage.Text = "Fehler";
      // 
      // errorOccurredInsideWizardUserControl1
      // 
      this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = Color.Transparent;
      this.errorOccurredInsideWizardUserControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
      this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
      this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
      this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
      this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
      this.errorOccurredInsideWizardUserControl1.Dock = DockStyle.Fill;
      this.errorOccurredInsideWizardUserControl1.Location = new Point(22, 0);
      this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
      this.errorOccurredInsideWizardUserControl1.Size = new Size(440, 321);
      this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
      // 
      // successWizardPage
      // 
      this.successWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
      this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
      this.successWizardPage.Margin = new Padding(0);
      this.successWizardPage.Name = "successWizardPage";
      this.successWizardPage.Size = new Size(484, 343);
      this.successWizardPage.Tag = "hideheader";
      this.successWizardPage.Text = "Erfolg!";
      // 
      // createBackupBackgroundWorker
      // 
      this.createBackupBackgroundWorker.WorkerReportsProgress = true;
      this.createBackupBackgroundWorker.WorkerSupportsCancellation = true;
      this.createBackupBackgroundWorker.DoWork += new DoWorkEventHandler(this.createBackupBackgroundWorker_DoWork);
      this.createBackupBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.createBackupBackgroundWorker_ProgressChanged);
      this.createBackupBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.createBackupBackgroundWorker_RunWorkerCompleted);
      // 
      // formTopHorizontalLine
      // 
      this.formTopHorizontalLine.Dock = DockStyle.Top;
      this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.formTopHorizontalLine.Location = new Point(0, 0);
      this.formTopHorizontalLine.Name = "formTopHorizontalLine";
      this.formTopHorizontalLine.Size = new Size(484, 1);
      this.formTopHorizontalLine.TabIndex = 3;
      // 
      // CreateBackupSkinnedWizardForm
      // 
      this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
      this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(484, 443);
      this.Controls.Add(this.wizardControl);
      this.Controls.Add(this.myWizardFooterPanelControl1);
      this.Controls.Add(this.wizardTopPanel);
      this.Controls.Add(this.formTopHorizontalLine);
      this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CreateBackupSkinnedWizardForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Backup erstellen";
      this.FormClosing += new FormClosingEventHandler(this.CreateBackupWizardFormNew_FormClosing);
      this.Load += new EventHandler(this.CreateBackupWizardFormNew_Load);
      this.Shown += new EventHandler(this.CreateBackupSkinnedWizardForm_Shown);
      ((ISupportInitialize)(this.wizardControl)).EndInit();
      this.wizardControl.ResumeLayout(false);
      this.welcomeWizardPage.ResumeLayout(false);
      this.cloudWizardPage.ResumeLayout(false);
      this.progressWizardPage.ResumeLayout(false);
      this.errorOccurredWizardPage.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
