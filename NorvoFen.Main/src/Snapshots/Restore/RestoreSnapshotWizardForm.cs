/*
 * Runs a four-page wizard (welcome, progress, error, success) that restores a project from a
 * snapshot folder. The welcome page collects the user's choices. Next switches to the progress
 * page and passes a RestoreInformation to a BackgroundWorker. Its DoWork may first take an
 * automatic snapshot of the open project and then runs the restore. RunWorkerCompleted, raised
 * back on the UI thread, shows the success or error page or closes on cancel, and the caller reads
 * the resulting fields through GetResult. The button and page-change handlers call
 * PerformUpdateUI, so DoUpdateUI alone decides which buttons show on each page.
 */
namespace NorvoFen.Main.Snapshots.Restore
{
	using App;
	using CommonInterfaces;
	using DevExpress.XtraTab;
	using ExtendedControls.Core.General.UIUpdating;
	using ExtendedControls.Core.Skinning.CustomForm;
	using ExtendedControls.Core.Skinning.CustomWizardHandMade;
	using ExtendedControls.Core.SkinningConfiguration;
	using ExtendedControls.Core;
	using RuntimeBase.Collections;
	using RuntimeBase.Configuration;
	using RuntimeBusinessLogic.Layouts.Templates.Locator;
	using RuntimeBusinessLogic.Rendering.Engine;
	using RuntimeBusinessLogic.Snapshots.Create;
	using RuntimeBusinessLogic.Snapshots.Manage;
	using RuntimeBusinessLogic.Snapshots.Restore;
	using RuntimeGui.MiscControls;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using ZetaLongPaths;
	using LogFileManager = NorvoFen.Main.Logging.LogFileManager;
	using MainHost = NorvoFen.Main.AppHost.MainHost;
	using RestoreBackupHelper = NorvoFen.Main.Backup.Restore.RestoreBackupHelper;

	/// <summary>
	/// Wizard that restores a project from a snapshot folder, either over the open project or as a
	/// new project; callers call Initialize before showing and read GetResult afterwards.
	/// </summary>
	public class RestoreSnapshotWizardForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Set by Initialize and read on the worker thread to locate the snapshot file; it is never
		/// checked for null.
		/// </summary>
		private ZlpDirectoryInfo _snapshotFolderPath;
		/// <summary>
		/// Null until a restore finishes; doCreate clears it before each run.
		/// </summary>
		private ZlpFileOrDirectoryInfo _projectPath;
		private bool _wantRebuild;
		private bool _isSameProject;

		/// <summary>
		/// Reports progress and supports cancellation; its three event handlers are attached in
		/// InitializeComponent.
		/// </summary>
		private BackgroundWorker processingBackgroundWorker;
		private MyWizardTabControl wizardControl;
		private MyWizardTabPage welcomeWizardPage;
		private MyWizardTabPage progressWizardPage;
		private WizardProgressUserControlSimple progressControl;
		private MyWizardTabPage errorOccurredWizardPage;
		private Backup.ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
		private MyWizardTabPage successWizardPage;
		private MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private MyWizardTopHeaderPanelControl wizardTopPanel;
		private RestoreSnapshotWelcomeWizardPageContentControl welcomeWizardContent;
		private FormTopHorizontalLine formTopHorizontalLine;
		private IContainer components = null;

		/// <summary>
		/// The designer never raises NeedUpdateUI, so the subscription is skipped there; at runtime
		/// any change on the welcome page refreshes the Next button state.
		/// </summary>
		public RestoreSnapshotWizardForm()
		{
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode)
			{
				welcomeWizardContent.NeedUpdateUI += (s, e) => PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Must be called before the form is shown, because the worker later reads this folder
		/// without checking it.
		/// </summary>
		public void Initialize(ZlpDirectoryInfo snapshotFolderPath)
		{
			_snapshotFolderPath = snapshotFolderPath;
		}

		/// <summary>
		/// Values are meaningful only after a successful run; projectPath is null if the restore
		/// never completed.
		/// </summary>
		public void GetResult(out ZlpFileOrDirectoryInfo projectPath, out bool isSameProject, out bool wantRebuild)
		{
			projectPath = _projectPath;
			isSameProject = _isSameProject;
			wantRebuild = _wantRebuild;
		}

		/// <summary>
		/// Each fill step runs the base form's step first and then forwards to the welcome page
		/// content, which holds all of the user's input.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			welcomeWizardContent.InitiallyFillLists();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
			welcomeWizardContent.FillItemToControls();
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();
			welcomeWizardContent.FillControlsToItem();
		}

		/// <summary>
		/// Sets button visibility and text per page; any page other than the four known ones
		/// throws.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Lets the controller drop the refresh request; nothing below runs then, not even the
			// base update.
			if (!UuiController.ShouldProcess(information)) return;

			base.DoUpdateUI(information);

			// Buttons are reset first so each branch below only changes what differs from the
			// defaults, and no setting leaks from the page shown before.
			wizardControl.ResetButtons();
			wizardTopPanel.Visible = MyWizardExtensions.WantShowTopWizardPanel(wizardControl.SelectedTabPage);

			var page = wizardControl.SelectedTabPage;

			if (page == welcomeWizardPage)
			{
				wizardControl.PreviousButton.Visible = false;
				// Start stays disabled until the welcome content reports its input as complete.
				wizardControl.NextButton.Enabled = welcomeWizardContent.CanNext();
				wizardControl.NextButton.Text = Properties.Resources.Start;
			}
			else if (page == progressWizardPage)
			{
				wizardControl.PreviousButton.Visible = false;
				wizardControl.NextButton.Visible = false;
			}
			else if (page == errorOccurredWizardPage)
			{
				// Previous stays visible on the error page, which is the route back to the welcome
				// page for a retry.
				wizardControl.NextButton.Enabled = false;
			}
			else if (page == successWizardPage)
			{
				wizardControl.PreviousButton.Visible = false;
				wizardControl.NextButton.Visible = false;
				wizardControl.CancelButton.Text = Properties.Resources.SR_WebProjectCreateWizardForm_Close;
			}
			else
			{
				// Only the four wizard pages are expected; reaching here means a page was added
				// without handling.
				throw new ZpMainException();
			}
		}

		/// <summary>
		/// Starts the restore with the choices from the welcome page; the page must already be
		/// switched to progress.
		/// </summary>
		private void doCreate()
		{
			// A fresh RestoreInformation is filled from the welcome page on every run, so a retry
			// uses the settings as they are at that moment.
			var information = new RestoreInformation();
			welcomeWizardContent.FillInfos(information);

			// Results from an earlier run are reset here, so a retry from the error page never
			// reports a stale project path.
			IsSuccess = false;
			_isSameProject = information.IsSameProject;
			_projectPath = null;

			// UI is refreshed both before and after starting the worker so the buttons reflect the
			// busy state immediately.
			PerformUpdateUI(null);
			processingBackgroundWorker.RunWorkerAsync(information);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Set only in RunWorkerCompleted on the success path; callers combine it with GetResult
		/// because the error page also closes with OK.
		/// </summary>
		public bool IsSuccess { get; private set; }

		/// <summary>
		/// Runs on a worker thread: it must not touch controls, and any exception it throws reaches
		/// RunWorkerCompleted as e.Error.
		/// </summary>
		private void processingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread does not inherit the UI culture, so it is applied here before any
			// text is produced.
			MainHost.Instance.ApplyCulture();

			var information = (RestoreInformation)e.Argument;
			// The open project is used both as the source of the automatic snapshot and as the
			// context for the restore controller.
			var project = MainHost.Instance.Project;

			if (information.IsSameProject)
			{
				// All existing snapshots are listed only to find out whether one was already taken
				// today.
				var management = new SnapshotManagementController(project);
				var snapshots = management.GetAllSnapshots();

				// An automatic snapshot is taken at most once per calendar day, and only when
				// overwriting the open project, so the state being replaced can be recovered.
				if (EnumerableExtensions.None(snapshots, ss => ss.TakenAt.Date == DateTime.Today))
				{
					var creation = new SnapshotCreationController(project);
					creation.CreateSnapshot(
						new SnapshotCreationInformation
						{
							Description = string.Format("Automatisch erstellt {0:d}", DateTime.Today),
							Cancelable = processingBackgroundWorker.GetCancelable(),
							GlobalFolderEnvironment = MainHost.Instance,
							CachingEnvironment = MainHost.Instance,
							BackupEnvironment = MainHost.Instance,
							LayoutAndVariantLocator = MainHost.Instance.LayoutAndVariantLocator,
							PhpCheckEnvironment = MainHost.Instance,
							PrintingEngineExeFolderPath = MainHost.Instance.FolderStorageManager.PrintingModuleFolder,
							RenderingContext = new RenderEngineContext
							{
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
							NoScreenshotAvailableImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources
								.SnapshotResourcesHolder.NoScreenshotAvailableImage
						});
				}
			}

			// When IsSameProject is false, NewProjectName from the welcome page names the project
			// the restore creates.
			var restore = new SnapshotRestoreController(project);
			var result = restore.RestoreSnapshot(
				new SnapshotRestoreInformation
				{
					Cancelable = processingBackgroundWorker.GetCancelable(),
					IsSameProject = information.IsSameProject,
					NewProjectName = information.NewProjectName,
					SnapshotFilePath = SnapshotHelpers.GetSnapshotInFolder(_snapshotFolderPath),
					CachingEnvironment = MainHost.Instance,
					GlobalFolderEnvironment = MainHost.Instance,
					BackupEnvironment = MainHost.Instance,
					LayoutAndVariantLocator = new DefaultLayoutAndVariantLocator(project),
					LayoutDownloadProcessImplementer = new Updating.Layout.LayoutDownloadController(),
					PhpCheckEnvironment = MainHost.Instance,
					WidgetDownloadProcessImplementer = new Updating.Widget.WidgetDownloadController(),
					UpgradeProject = RestoreBackupHelper.GetUpgradeProjectDelegate(this)
				});

			// These fields are written on the worker thread and read through GetResult only after
			// the dialog has closed.
			_isSameProject = information.IsSameProject;
			_projectPath = result.RestoredProjectPath;
			_wantRebuild = result.WantRebuild;
		}

		/// <summary>
		/// Raised on the UI thread, so setting the control's text directly is allowed here.
		/// </summary>
		private void processingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// UserState carries the status text; a non-string state sets the text to null.
			var text = e.UserState as string;
			progressControl.Text = text;
		}

		/// <summary>
		/// Raised on the UI thread after DoWork has returned or thrown, so it can switch pages and
		/// close the form.
		/// </summary>
		private void processingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancellation that surfaces as an exception is treated like a regular cancel and
			// closes the dialog instead of showing the error page.
			if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if (e.Error != null)
			{
				// The error page keeps the exception for display; Previous from there returns to
				// the welcome page.
				errorOccurredInsideWizardUserControl1.SetError(e.Error);
				wizardControl.SelectedTabPage = errorOccurredWizardPage;
				PerformUpdateUI(null);
			}
			else
			{
				WizardSuccessUserControlSimple.PutInto(successWizardPage, "Erfolgreich wiederhergestellt");
				wizardControl.SelectedTabPage = successWizardPage;
				PerformUpdateUI(null);

				// Set after switching pages, so IsSuccess stays false if showing the success page
				// throws.
				IsSuccess = true;
			}
		}

		/// <summary>
		/// Outside the designer, the form is centred on its parent and the welcome page is filled
		/// before the first refresh.
		/// </summary>
		private void RestoreSnapshotWizardForm_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				CenterToParent();

				// Lists are filled before values are written, so the values can select entries in
				// those lists.
				InitiallyFillLists();
				FillItemToControls();

				PerformUpdateUI(null);
			}
		}

		private void RestoreSnapshotWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The window close button is ignored while the worker runs; only the Cancel button
			// path, which asks for confirmation, may stop a running restore.
			if (e.CloseReason == CloseReason.UserClosing && processingBackgroundWorker.IsBusy)
			{
				e.Cancel = true;
				return;
			}

			// Closes for other reasons (owner closing, application exit) still wait for the worker
			// before the form goes away.
			checkStopCreateBackupBackgroundWorker();
			// The welcome page input is written back on every close that gets this far.
			FillControlsToItem();
		}

		/// <summary>
		/// The welcome content is started only once the form is visible, after Load has filled it.
		/// </summary>
		private void RestoreSnapshotWizardForm_Shown(object sender, EventArgs e)
		{
			welcomeWizardContent.Start();
		}

		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
		{
			var page = wizardControl.SelectedTabPage;

			if (page == welcomeWizardPage)
			{
				// Cancel on the welcome page closes with OK because nothing has been changed yet.
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (page == progressWizardPage)
			{
				if (MainHost.Instance.MessageBoxShow(
					this,
					Properties.Resources.ConfirmCancel,
					RuntimeBaseConfiguration.ApplicationTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// Waits for the worker to finish before the dialog result is set and the form
					// is closed.
					checkStopCreateBackupBackgroundWorker();
					DialogResult = DialogResult.Cancel;
					Close();
				}
				else
				{
					// None keeps the dialog open after the user declines to cancel.
					DialogResult = DialogResult.None;
				}
			}
			else if (page == errorOccurredWizardPage || page == successWizardPage)
			{
				// Error and success pages both close with OK; callers use IsSuccess and GetResult
				// to tell them apart.
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				throw new ZpMainException();
			}

			// Also runs after Close; on the progress page when the user declines, it restores the
			// button state.
			PerformUpdateUI(null);
		}

		private void wizardControl_NextButtonClick(object sender, EventArgs e)
		{
			var page = wizardControl.SelectedTabPage;

			// Next only has an effect on the welcome page, where it starts the restore.
			if (page == welcomeWizardPage)
			{
				// The progress page is selected before doCreate, so the first refresh inside
				// doCreate already hides the buttons.
				wizardControl.SelectedTabPage = progressWizardPage;
				doCreate();
			}
			else if (page != progressWizardPage && page != errorOccurredWizardPage && page != successWizardPage)
			{
				throw new ZpMainException();
			}

			PerformUpdateUI(null);
		}

		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
		{
			var page = wizardControl.SelectedTabPage;

			// Previous only has an effect on the error page, letting the user adjust settings and
			// retry.
			if (page == errorOccurredWizardPage)
			{
				wizardControl.SelectedTabPage = welcomeWizardPage;
			}
			else if (page != welcomeWizardPage && page != progressWizardPage && page != successWizardPage)
			{
				throw new ZpMainException();
			}

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Any page change, whether by the user or by code, is checked against the four known pages
		/// and then refreshes the buttons.
		/// </summary>
		private void wizardControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			var page = wizardControl.SelectedTabPage;

			if (page != welcomeWizardPage &&
				page != progressWizardPage &&
				page != errorOccurredWizardPage &&
				page != successWizardPage)
			{
				throw new ZpMainException();
			}

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Refreshes before the switch as well, so the buttons never show the old page's state
		/// during the change.
		/// </summary>
		private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Returns at once if nothing is running; otherwise it requests cancellation and blocks
		/// this handler, but not the message loop, until the worker stops.
		/// </summary>
		private void checkStopCreateBackupBackgroundWorker()
		{
			if (!processingBackgroundWorker.IsBusy) return;

			processingBackgroundWorker.CancelAsync();

			// Pumps messages while waiting so RunWorkerCompleted, which is marshalled to the UI
			// thread, can run and clear IsBusy; a plain blocking wait would never see IsBusy turn
			// false.
			while (processingBackgroundWorker.IsBusy)
			{
				// Polls every 200 ms, so stopping can take up to that long after the worker has
				// finished.
				Thread.Sleep(200);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Disposes the designer container, if one was created, before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and attaches all handlers; the order of AddRange sets the tab order
		/// of the four pages, and the welcome page is selected first.
		/// </summary>
		private void InitializeComponent()
		{
			processingBackgroundWorker = new BackgroundWorker();
			wizardControl = new MyWizardTabControl();
			welcomeWizardPage = new MyWizardTabPage();
			welcomeWizardContent = new RestoreSnapshotWelcomeWizardPageContentControl();
			progressWizardPage = new MyWizardTabPage();
			progressControl = new WizardProgressUserControlSimple();
			errorOccurredWizardPage = new MyWizardTabPage();
			errorOccurredInsideWizardUserControl1 = new Backup.ErrorOccurredInsideWizardUserControl();
			successWizardPage = new MyWizardTabPage();
			myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
			wizardTopPanel = new MyWizardTopHeaderPanelControl();
			formTopHorizontalLine = new FormTopHorizontalLine();
			((ISupportInitialize)wizardControl).BeginInit();
			wizardControl.SuspendLayout();
			welcomeWizardPage.SuspendLayout();
			progressWizardPage.SuspendLayout();
			errorOccurredWizardPage.SuspendLayout();
			SuspendLayout();
			// 
			// processingBackgroundWorker
			// 
			processingBackgroundWorker.WorkerReportsProgress = true;
			processingBackgroundWorker.WorkerSupportsCancellation = true;
			processingBackgroundWorker.DoWork += processingBackgroundWorker_DoWork;
			processingBackgroundWorker.ProgressChanged += processingBackgroundWorker_ProgressChanged;
			processingBackgroundWorker.RunWorkerCompleted += processingBackgroundWorker_RunWorkerCompleted;
			// 
			// wizardControl
			// 
			wizardControl.Dock = DockStyle.Fill;
			wizardControl.Location = new Point(0, 56);
			wizardControl.Name = "wizardControl";
			wizardControl.SelectedTabPage = welcomeWizardPage;
			wizardControl.Size = new Size(584, 361);
			wizardControl.TabIndex = 2;
			wizardControl.TabPages.AddRange(new XtraTabPage[]
			{
				welcomeWizardPage,
				progressWizardPage,
				errorOccurredWizardPage,
				successWizardPage
			});
			wizardControl.CancelButtonClick += wizardControl_CancelButtonClick;
			wizardControl.NextButtonClick += wizardControl_NextButtonClick;
			wizardControl.PreviousButtonClick += wizardControl_PreviousButtonClick;
			wizardControl.SelectedPageChanged += wizardControl_SelectedPageChanged;
			wizardControl.SelectedPageChanging += wizardControl_SelectedPageChanging;
			// 
			// welcomeWizardPage
			// 
			welcomeWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
			welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			welcomeWizardPage.Controls.Add(welcomeWizardContent);
			welcomeWizardPage.Margin = new Padding(0);
			welcomeWizardPage.Name = "welcomeWizardPage";
			welcomeWizardPage.Size = new Size(584, 361);
			welcomeWizardPage.Text = "Snapshot wiederherstellen";
			// 
			// welcomeWizardContent
			// 
			welcomeWizardContent.Appearance.BackColor = Color.Transparent;
			welcomeWizardContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			welcomeWizardContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			welcomeWizardContent.Appearance.Options.UseBackColor = true;
			welcomeWizardContent.Appearance.Options.UseFont = true;
			welcomeWizardContent.Appearance.Options.UseForeColor = true;
			welcomeWizardContent.AutoScrollPositionX = 0;
			welcomeWizardContent.AutoScrollPositionY = 0;
			welcomeWizardContent.Dock = DockStyle.Fill;
			welcomeWizardContent.Location = new Point(22, 0);
			welcomeWizardContent.Name = "welcomeWizardContent";
			welcomeWizardContent.Size = new Size(540, 339);
			welcomeWizardContent.TabIndex = 0;
			// 
			// progressWizardPage
			// 
			progressWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
			progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			progressWizardPage.Controls.Add(progressControl);
			progressWizardPage.Margin = new Padding(0);
			progressWizardPage.Name = "progressWizardPage";
			progressWizardPage.Size = new Size(578, 333);
			progressWizardPage.Tag = "hideheader";
			// 
			// progressControl
			// 
			progressControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			progressControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			progressControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			progressControl.Appearance.Options.UseBackColor = true;
			progressControl.Appearance.Options.UseFont = true;
			progressControl.Appearance.Options.UseForeColor = true;
			progressControl.AutoScrollPositionX = 0;
			progressControl.AutoScrollPositionY = 0;
			progressControl.Dock = DockStyle.Fill;
			progressControl.Location = new Point(22, 0);
			progressControl.Name = "progressControl";
			progressControl.Size = new Size(534, 311);
			progressControl.StatusText = "";
			progressControl.TabIndex = 5;
			// 
			// errorOccurredWizardPage
			// 
			errorOccurredWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
			errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			errorOccurredWizardPage.Controls.Add(errorOccurredInsideWizardUserControl1);
			errorOccurredWizardPage.Margin = new Padding(0);
			errorOccurredWizardPage.Name = "errorOccurredWizardPage";
			errorOccurredWizardPage.Size = new Size(578, 333);
			errorOccurredWizardPage.Text = "Fehler";
			// 
			// errorOccurredInsideWizardUserControl1
			// 
			errorOccurredInsideWizardUserControl1.Appearance.BackColor = Color.Transparent;
			errorOccurredInsideWizardUserControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			errorOccurredInsideWizardUserControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
			errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
			errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
			errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
			errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
			errorOccurredInsideWizardUserControl1.Dock = DockStyle.Fill;
			errorOccurredInsideWizardUserControl1.Location = new Point(22, 0);
			errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
			errorOccurredInsideWizardUserControl1.Size = new Size(534, 311);
			errorOccurredInsideWizardUserControl1.TabIndex = 11;
			// 
			// successWizardPage
			// 
			successWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
			successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			successWizardPage.Margin = new Padding(0);
			successWizardPage.Name = "successWizardPage";
			successWizardPage.Size = new Size(578, 333);
			successWizardPage.Tag = "-";
			successWizardPage.Text = "Erfolg";
			// 
			// myWizardFooterPanelControl1
			// 
			myWizardFooterPanelControl1.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			myWizardFooterPanelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			myWizardFooterPanelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			myWizardFooterPanelControl1.Appearance.Options.UseBackColor = true;
			myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
			myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
			myWizardFooterPanelControl1.AutoScrollPositionX = 0;
			myWizardFooterPanelControl1.AutoScrollPositionY = 0;
			myWizardFooterPanelControl1.Dock = DockStyle.Bottom;
			myWizardFooterPanelControl1.Location = new Point(0, 417);
			myWizardFooterPanelControl1.MaximumSize = new Size(16384, 44);
			myWizardFooterPanelControl1.MinimumSize = new Size(0, 44);
			myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
			myWizardFooterPanelControl1.Size = new Size(584, 44);
			myWizardFooterPanelControl1.TabIndex = 3;
			// 
			// wizardTopPanel
			// 
			wizardTopPanel.Dock = DockStyle.Top;
			wizardTopPanel.Location = new Point(0, 1);
			wizardTopPanel.Name = "wizardTopPanel";
			wizardTopPanel.Size = new Size(584, 55);
			wizardTopPanel.TabIndex = 4;
			// 
			// formTopHorizontalLine
			// 
			formTopHorizontalLine.Dock = DockStyle.Top;
			formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			formTopHorizontalLine.Location = new Point(0, 0);
			formTopHorizontalLine.Name = "formTopHorizontalLine";
			formTopHorizontalLine.Size = new Size(584, 1);
			formTopHorizontalLine.TabIndex = 5;
			// 
			// RestoreSnapshotWizardForm
			// 
			Appearance.BackColor = Color.FromArgb(250, 250, 250);
			Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(584, 461);
			Controls.Add(wizardControl);
			Controls.Add(wizardTopPanel);
			Controls.Add(myWizardFooterPanelControl1);
			Controls.Add(formTopHorizontalLine);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RestoreSnapshotWizardForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Snapshot wiederherstellen";
			FormClosing += RestoreSnapshotWizardForm_FormClosing;
			Load += RestoreSnapshotWizardForm_Load;
			Shown += RestoreSnapshotWizardForm_Shown;
			((ISupportInitialize)wizardControl).EndInit();
			wizardControl.ResumeLayout(false);
			welcomeWizardPage.ResumeLayout(false);
			progressWizardPage.ResumeLayout(false);
			errorOccurredWizardPage.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Filled from the welcome page by FillInfos and passed to the worker as its argument, so
		/// DoWork never reads controls.
		/// </summary>
		internal sealed class RestoreInformation
		{
			/// <summary>
			/// Used only when IsSameProject is false, as the name of the new project.
			/// </summary>
			public string NewProjectName { get; set; }
			public bool IsSameProject { get; set; }
		}
	}
}
