/*
 * Runs a wizard dialog that gathers backup options, remembers them per user and runs the backup on
 * a background worker. On Load, the controls are filled from values saved for the current user,
 * falling back to the project's backup settings, and each toggle re-runs DoUpdateUI for the
 * current page. Pressing Next on the location page moves to the progress page and calls doBackup,
 * which copies the control state into a BackupWorkerInformation and starts
 * createBackupBackgroundWorker. When the worker finishes, the form shows the success or error
 * page, or closes on cancel. A second worker, started on Shown, adds the media folder size to a
 * caption. Closing stops both workers and saves the choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using MoreLinq;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;

namespace NorvoFen.Main.Backup
{
	public class CreateBackupSkinnedWizardForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Creates the wait handle before InitializeComponent. At run time it then binds the seven
		/// cloud checkboxes into _cloudCheckBoxes in fixed order; FillItemToControls pairs slot i
		/// with location i, so this order decides which location each checkbox stands for. In
		/// design mode _cloudCheckBoxes stays null.
		/// </summary>
		public CreateBackupSkinnedWizardForm()
		{
			_waitHandle = new ManualResetEventSlim(false);
			InitializeComponent();

			if (!DesignMode)
			{
				_cloudCheckBoxes = new[]
					{
						new CloudCheckBoxInfo {CheckBox = storeCloud1CheckEdit},
						new CloudCheckBoxInfo {CheckBox = storeCloud2CheckEdit},
						new CloudCheckBoxInfo {CheckBox = storeCloud3CheckEdit},
						new CloudCheckBoxInfo {CheckBox = storeCloud4CheckEdit},
						new CloudCheckBoxInfo {CheckBox = storeCloud5CheckEdit},
						new CloudCheckBoxInfo {CheckBox = storeCloud6CheckEdit},
						new CloudCheckBoxInfo {CheckBox = storeCloud7CheckEdit}
					};

				_cloudCheckBoxes.ForEach(
					delegate(CloudCheckBoxInfo cb)
						{
							// The cloud checkboxes get no CheckedChanged handler from the
							// designer, so the handler is attached here. Each toggle re-runs the
							// UI update, which recomputes whether Start is enabled.
							cb.CheckBox.CheckedChanged += delegate { PerformUpdateUI(null); };
						});
			}
		}

		/// <summary>
		/// Signaled at the end of the size worker's DoWork and disposed in FormClosing.
		/// </summary>
		private readonly ManualResetEventSlim _waitHandle;

		/// <summary>
		/// Caches canPublishOnline; null means it has not been computed yet.
		/// </summary>
		private bool? _canPublishOnline;

		/// <summary>
		/// Computed on the first read and cached for the life of the form. It is true when no
		/// publishing server is configured, or when the server's protocol is anything other than
		/// Push. When it is false, DoUpdateUI unchecks and hides publishToFtpCheckBox on every
		/// pass.
		/// </summary>
		private bool canPublishOnline
		{
			get
			{
				if (!_canPublishOnline.HasValue)
				{
					var webProject = MainHost.Instance.WebProject;
					var serverInformation = webProject.SettingsPublishing.PublishingServer;
					_canPublishOnline = (serverInformation == null || serverInformation.WebPublishingProtocol != WebPublishingProtocolType.Push);
				}
				return _canPublishOnline.GetValueOrDefault();
			}
		}
		/// <summary>
		/// Written on the size worker's thread and read in RunWorkerCompleted on the UI thread,
		/// after the worker has finished.
		/// </summary>
		private long _assetsSizeBytes;
		/// <summary>
		/// The unwound backup error, kept so the Details button can show its full trace.
		/// </summary>
		private Exception _exception;

		/// <summary>
		/// Lays out the cloud slots first, then restores every option. The cloud slots use
		/// CloudLocationController.GetLocations(true): the first N slots are shown, captioned with
		/// the location names and tagged with their unique names, and the rest are hidden and
		/// unchecked. The array has seven slots, so it assumes at most seven locations. All other
		/// options are restored under the key "&lt;controlName&gt;.Checked", with the project
		/// setting as the default.
		/// </summary>
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			var webProject = MainHost.Instance.WebProject;
			var localWebUser = webProject.SettingsGeneral.CurrentUser;

			var projectBackupSettings = new ProjectBackupSettings(webProject, MainHost.Instance);

			var locations = CloudLocationController.GetLocations(true);
			for (var i = 0; i < locations.Length; i++)
			{
				var cloudCheckBoxInfo = _cloudCheckBoxes[i];
				var cloudLocation = locations[i];

				cloudCheckBoxInfo.Visible = true;
				cloudCheckBoxInfo.CheckBox.Visible = true;
				cloudCheckBoxInfo.CheckBox.Text = "Speichern in " + cloudLocation.Name;
				cloudCheckBoxInfo.CheckBox.Tag = cloudLocation.UniqueName;
				// This initial check state comes from the project settings only. The loop further
				// down overwrites it with the per-user saved value.
				cloudCheckBoxInfo.CheckBox.Checked = (projectBackupSettings.CloudLocationUniqueNames != null && projectBackupSettings.CloudLocationUniqueNames.Any(l => l.EqualsNoCase(cloudLocation.UniqueName)));
			}
			for (var i = locations.Length; i < _cloudCheckBoxes.Length; i++)
			{
				var cloudCheckBoxInfo = _cloudCheckBoxes[i];
				cloudCheckBoxInfo.CheckBox.Checked = false;
				cloudCheckBoxInfo.CheckBox.Visible = false;
				cloudCheckBoxInfo.Visible = false;
			}

			// Because the visible slots form a prefix of the array, this finds the slot just after
			// the last visible one. It is null when all seven are used; publishToFtpCheckBox then
			// keeps its designer position.
			var lastVisibleCloudControl = _cloudCheckBoxes.FirstOrDefault(c => !c.Visible);
			if (lastVisibleCloudControl != null)
			{
				var anyVisible = _cloudCheckBoxes.Any(c => c.Visible);
				if (anyVisible)
				{
					//Alle Abstände berechnen
					var publishOnlineLocationToLastCloudLocation = publishToFtpCheckBox.Top - storeCloud7CheckEdit.Top;
					var cloudZero = storeCloud7CheckEdit.Top - storeCloud6CheckEdit.Top;
					var cloudDifference = publishOnlineLocationToLastCloudLocation - cloudZero;
					publishToFtpCheckBox.Top = lastVisibleCloudControl.CheckBox.Top + cloudDifference;
				}
				else
				{
					// With no cloud locations the first hidden slot is cloud 1, and the publish
					// checkbox takes its position at 93.
					publishToFtpCheckBox.Top = lastVisibleCloudControl.CheckBox.Top;
				}
			}

			// The full path is kept in Tag and ToolTip, and Text shows a version shortened to
			// ShortenedLength. Tag is the value that checkForm, doBackup,
			// checkShowHideDefaultsButton and FillControlsToItem read.
			var normalLocation = ConvertHelper.ToString(PersistanceHelper.RestoreValue(localWebUser, "BackupDestinationFolderPathControl.Text", projectBackupSettings.DestinationFolderPath.FullName));
			BackupDestinationFolderPathControl.Text = normalLocation.GetShortenedPath(ShortenedLength, ShortenedAlt);
			BackupDestinationFolderPathControl.Tag = normalLocation;
			BackupDestinationFolderPathControl.ToolTip = normalLocation;

			BackupIncludeMediaControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, "BackupIncludeMediaControl.Checked", projectBackupSettings.ScheduledBackupIncludeMedia));
			storeNormalLocationCheckEdit.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, "storeNormalLocationCheckEdit.Checked", projectBackupSettings.WantRegularDestination));
			BackupDownloadOnlineDataControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, "BackupDownloadOnlineDataControl.Checked", projectBackupSettings.ScheduledBackupDownloadOnlineData));
			BackupIncludeTemplatesControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, "BackupIncludeTemplatesControl.Checked", projectBackupSettings.ScheduledBackupIncludeTemplates));
			BackupIncludeOutputFolderControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, "BackupIncludeOutputFolderControl.Checked", projectBackupSettings.ScheduledBackupIncludeOutputFolder));
			backupCurrentLayoutCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, "backupCurrentLayoutCheckBox.Checked", projectBackupSettings.BackupCurrentLayoutFolder));

			publishToFtpCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, "publishToFtpCheckBox.Checked", projectBackupSettings.PublishToFtp));

			foreach (var checkBox in _cloudCheckBoxes)
			{
				// Keyed by the checkbox's Name, which is its slot position, not the location's
				// unique name. The default is the same project-settings match used in the first
				// loop.
				checkBox.CheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(localWebUser, checkBox.CheckBox.Name + ".Checked", (projectBackupSettings.CloudLocationUniqueNames != null && checkBox.CheckBox.Tag != null && projectBackupSettings.CloudLocationUniqueNames.Any(n => n.EqualsNoCase(checkBox.CheckBox.Tag as string)))));
			}
		}

		/// <summary>
		/// Saves the values under the same keys FillItemToControls reads, then flushes. The
		/// destination is saved from Tag, so the full path is stored and not the shortened text. It
		/// is called from FormClosing.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			var localWebUser = MainHost.Instance.WebProject.SettingsGeneral.CurrentUser;

			PersistanceHelper.SaveValue(localWebUser, "BackupIncludeMediaControl.Checked", BackupIncludeMediaControl.Checked);
			PersistanceHelper.SaveValue(localWebUser, "storeNormalLocationCheckEdit.Checked", storeNormalLocationCheckEdit.Checked);
			PersistanceHelper.SaveValue(localWebUser, "BackupDestinationFolderPathControl.Text", BackupDestinationFolderPathControl.Tag as string);

			PersistanceHelper.SaveValue(localWebUser, "BackupDownloadOnlineDataControl.Checked", BackupDownloadOnlineDataControl.Checked);
			PersistanceHelper.SaveValue(localWebUser, "BackupIncludeTemplatesControl.Checked", BackupIncludeTemplatesControl.Checked);
			PersistanceHelper.SaveValue(localWebUser, "BackupIncludeOutputFolderControl.Checked", BackupIncludeOutputFolderControl.Checked);
			PersistanceHelper.SaveValue(localWebUser, "backupCurrentLayoutCheckBox.Checked", backupCurrentLayoutCheckBox.Checked);

			PersistanceHelper.SaveValue(localWebUser, "publishToFtpCheckBox.Checked", publishToFtpCheckBox.Checked);

			foreach (var checkBox in _cloudCheckBoxes)
			{
				PersistanceHelper.SaveValue(localWebUser, checkBox.CheckBox.Name + ".Checked", checkBox.CheckBox.Checked);
			}

			localWebUser.Flush();
		}

		/// <summary>
		/// Does nothing unless UuiController.ShouldProcess allows this pass. It resets the wizard
		/// buttons every time, then adjusts them for the selected page, and any page not listed
		/// throws. On the location page, Next becomes the start button and is enabled only when
		/// checkForm passes. The folder field is enabled only while the local-folder option is
		/// checked.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				wizardControl.ResetButtons();
				wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();

				if (wizardControl.SelectedTabPage == welcomeWizardPage)
				{
					checkShowHideDefaultsButton();
					wizardControl.PreviousButton.Visible = false;
				}
				else if (wizardControl.SelectedTabPage == cloudWizardPage)
				{
					checkShowHideDefaultsButton();
					wizardControl.NextButton.Text = Resources.CheckHyperlinksForm_DoUpdateUI_Start;
					BackupDestinationFolderPathControl.Enabled = storeNormalLocationCheckEdit.Checked;
					wizardControl.NextButton.Enabled = checkForm();
				}
				else if (wizardControl.SelectedTabPage == progressWizardPage)
				{
					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Visible = false;
				}
				else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
				{
					wizardControl.NextButton.Enabled = false;
				}
				else if (wizardControl.SelectedTabPage == successWizardPage)
				{
					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Visible = false;
					wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
				}
				else
				{
					throw new ZpMainException();
				}

				if (!canPublishOnline)
				{
					publishToFtpCheckBox.Checked = false;
					publishToFtpCheckBox.Visible = false;
				}
			}
		}

		/// <summary>
		/// Shows the Defaults button when any option differs from what cmdDefaults_Click would set,
		/// including a destination other than the host's backup folder (compared without regard to
		/// case). The cloud checkboxes do not affect it.
		/// </summary>
		private void checkShowHideDefaultsButton()
		{
			CmdDefaults.Visible = (
				!BackupDownloadOnlineDataControl.Checked ||
				!BackupIncludeMediaControl.Checked ||
				!BackupIncludeTemplatesControl.Checked ||
				BackupIncludeOutputFolderControl.Checked ||
				!backupCurrentLayoutCheckBox.Checked ||
				!storeNormalLocationCheckEdit.Checked ||
				!((this.BackupDestinationFolderPathControl.Tag as string).EqualsNoCase(MainHost.Instance.FolderStorageManager.BackupFolder.FullName)));
		}

		/// <summary>
		/// Returns false, which disables Start, in two cases: the local folder is chosen but the
		/// path in Tag does not exist, or the local folder is not chosen and no visible cloud slot
		/// is checked. Example: with the local folder unchecked and no cloud locations at all, All
		/// over the empty set is true, so the result is false. The publish checkbox alone never
		/// makes the form valid.
		/// </summary>
		private bool checkForm()
		{
			bool mustEnabled =
				(storeNormalLocationCheckEdit.Checked && !ZlpIOHelper.DirectoryExists(BackupDestinationFolderPathControl.Tag as string)) ||
				(!storeNormalLocationCheckEdit.Checked && _cloudCheckBoxes.Where(cb => cb.Visible).All(cb => !cb.CheckBox.Checked));

			return !mustEnabled;
		}

		/// <summary>
		/// Restores the default options, points the destination at the host's backup folder and
		/// clears all cloud choices. It then refreshes, which hides the button again.
		/// </summary>
		private void cmdDefaults_Click(object sender, EventArgs e)
		{
			BackupIncludeMediaControl.Checked = true;
			BackupIncludeTemplatesControl.Checked = true;
			BackupIncludeOutputFolderControl.Checked = false;
			backupCurrentLayoutCheckBox.Checked = true;
			BackupDownloadOnlineDataControl.Checked = true;
			var sBackup = MainHost.Instance.FolderStorageManager.BackupFolder.FullName;
			BackupDestinationFolderPathControl.Text = sBackup.GetShortenedPath(ShortenedLength, ShortenedAlt);
			BackupDestinationFolderPathControl.Tag = sBackup;
			BackupDestinationFolderPathControl.ToolTip = sBackup;
			storeNormalLocationCheckEdit.Checked = true;
			_cloudCheckBoxes.ForEach(cb => cb.CheckBox.Checked = false);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Runs on the worker thread and applies the host's culture there before any work. Template
		/// inclusion also drives WantBackupUserLayoutsAndWidgets. An exception thrown by
		/// CreateBackup reaches RunWorkerCompleted as e.Error.
		/// </summary>
		private void createBackupBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Instance.ApplyCulture();

			var workerInformation = (BackupWorkerInformation)e.Argument;

			var webProject = MainHost.Instance.WebProject;
			var backupController = new CoreBackupController(webProject, MainHost.Instance, MainHost.Instance, MainHost.Instance, MainHost.Instance.LayoutAndVariantLocator, new ZipFileBackupTargetWriter(MainHost.Instance, webProject, null));
			backupController.CreateBackup(new CoreBackupInformation
				{
					BackupDestinationFolderPath = workerInformation.DestinationFolderPath,
					DownloadOnlineData = workerInformation.DownloadOnlineData,
					CloudLocationUniqueNames = workerInformation.CloudLocationUniqueNames,
					IncludeMedia = workerInformation.IncludeMedia,
					IncludeTemplates = workerInformation.IncludeTemplates,
					WantBackupUserLayoutsAndWidgets = workerInformation.IncludeTemplates,
					IncludeOutputFolder = workerInformation.IncludeOutputFolder,
					IncludeCurrentLayout = workerInformation.IncludeCurrentLayout,
					WantPublishToWebServer = workerInformation.WantPublishToWebServer,
					WantRegularDestination = workerInformation.WantRegularLocation,
					Progress = this.createBackupBackgroundWorker.GetCancelable()
				});
		}

		/// <summary>
		/// A UserState that is not a string shows as null text.
		/// </summary>
		private void createBackupBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			var status = e.UserState as string;
			progressControl.Text = status;
		}

		/// <summary>
		/// A snapshot of the control values taken on the UI thread, so the worker thread never
		/// reads controls.
		/// </summary>
		private class BackupWorkerInformation
		{
			public bool DownloadOnlineData { get; set; }
			public bool IncludeMedia { get; set; }
			public bool IncludeTemplates { get; set; }
			public bool IncludeOutputFolder { get; set; }
			public bool IncludeCurrentLayout { get; set; }
			public bool WantPublishToWebServer { get; set; }
			public bool WantRegularLocation { get; set; }
			public ZlpDirectoryInfo DestinationFolderPath { get; set; }
			public string[] CloudLocationUniqueNames { get; set; }
		}

		/// <summary>
		/// Cancellation is checked first: both the Cancelled flag and an error that is an
		/// OperationCanceledException close the form with Cancel. Any other error is unwound, its
		/// message is shown, and the error page opens. Otherwise the success content is placed on
		/// its page and that page is selected.
		/// </summary>
		private void createBackupBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled || e.Error.IsOperationCanceledException())
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if (e.Error != null)
			{
				_exception = e.Error.CheckUnwindAutomatially();
				errorTextMemoEdit.Text = e.Error.CheckUnwindAutomatially().Message;
				wizardControl.SelectedTabPage = errorOccurredWizardPage;
				PerformUpdateUI(null);
			}
			else
			{
				WizardSuccessUserControlSimple.PutInto(successWizardPage, "Erfolgreich gesichert");
				wizardControl.SelectedTabPage = successWizardPage;
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Only visible and checked cloud slots are passed, using their unique-name Tags. The
		/// destination path is trimmed. The caller has already selected the progress page, so the
		/// update before RunWorkerAsync hides Next and Previous before the work starts.
		/// </summary>
		private void doBackup()
		{
			var workerInformation = new BackupWorkerInformation
				{
					DownloadOnlineData = BackupDownloadOnlineDataControl.Checked,
					IncludeMedia = BackupIncludeMediaControl.Checked,
					IncludeTemplates = BackupIncludeTemplatesControl.Checked,
					IncludeOutputFolder = BackupIncludeOutputFolderControl.Checked,
					IncludeCurrentLayout = backupCurrentLayoutCheckBox.Checked,
					WantPublishToWebServer = publishToFtpCheckBox.Checked,
					WantRegularLocation = storeNormalLocationCheckEdit.Checked,
					DestinationFolderPath = new ZlpDirectoryInfo((BackupDestinationFolderPathControl.Tag as string).Trim()),
					CloudLocationUniqueNames = _cloudCheckBoxes.Where(c => c.Visible && c.CheckBox.Checked).Select(c => c.CheckBox.Tag).Cast<string>().ToArray()
				};
			PerformUpdateUI(null);
			createBackupBackgroundWorker.RunWorkerAsync(workerInformation);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// The lists and controls must be filled before the first UI update, because checkForm and
		/// checkShowHideDefaultsButton read the Tag and the slot visibility that FillItemToControls
		/// sets.
		/// </summary>
		private void CreateBackupWizardFormNew_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				CenterToParent();

				InitiallyFillLists();
				FillItemToControls();
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// A user close is refused while the backup runs. Other closes stop the backup worker and
		/// wait for it, ask the size worker to cancel without waiting, dispose the wait handle and
		/// save the current choices.
		/// </summary>
		private void CreateBackupWizardFormNew_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing && createBackupBackgroundWorker.IsBusy)
			{
				e.Cancel = true;
				return;
			}
			checkStopCreateBackupBackgroundWorker();
			if (calculateSizesBackgroundWorker.IsBusy)
			{
				calculateSizesBackgroundWorker.CancelAsync();
			}

			_waitHandle.Dispose();
			FillControlsToItem();
		}

		/// <summary>
		/// On the progress page the user is asked to confirm, with No as the default button. Yes
		/// stops the worker and waits for it, then closes with Cancel. No sets DialogResult to None
		/// so the form stays open. Every other known page closes with OK.
		/// </summary>
		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (wizardControl.SelectedTabPage == cloudWizardPage)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (wizardControl.SelectedTabPage == progressWizardPage)
			{
				if (MainHost.Instance.MessageBoxShow(
					this,
					Resources.ConfirmCancel,
					RuntimeBaseConfiguration.ApplicationTitle, 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					checkStopCreateBackupBackgroundWorker();
					DialogResult = DialogResult.Cancel;
					Close();
				}
				else
				{
					DialogResult = DialogResult.None;
				}
			}
			else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (wizardControl.SelectedTabPage == successWizardPage)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				throw new ZpMainException();
			}
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Only the location page acts here. It selects the progress page before doBackup so the
		/// button update in doBackup applies to that page.
		/// </summary>
		private void wizardControl_NextButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
			}
			else if (wizardControl.SelectedTabPage == cloudWizardPage)
			{
				wizardControl.SelectedTabPage = progressWizardPage;
				doBackup();
			}
			else if (wizardControl.SelectedTabPage == progressWizardPage)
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
				throw new ZpMainException();
			}
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Only the error page goes back, to the location page, so the user can change the options
		/// and retry.
		/// </summary>
		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
			}
			else if (wizardControl.SelectedTabPage == cloudWizardPage)
			{
			}
			else if (wizardControl.SelectedTabPage == progressWizardPage)
			{
			}
			else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
			{
				wizardControl.SelectedTabPage = cloudWizardPage;
			}
			else if (wizardControl.SelectedTabPage == successWizardPage)
			{
			}
			else
			{
				throw new ZpMainException();
			}
			PerformUpdateUI(null);
		}

		private void wizardControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
			}
			else if (wizardControl.SelectedTabPage == cloudWizardPage)
			{
			}
			else if (wizardControl.SelectedTabPage == progressWizardPage)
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
				throw new ZpMainException();
			}
			PerformUpdateUI(null);
		}

		private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Requests cancellation, then polls every 200 ms while pumping messages.
		/// RunWorkerCompleted runs on the UI thread, so IsBusy clears only when messages are
		/// processed; without DoEvents the loop would never end. The completion handler can
		/// therefore run inside this loop and close the form itself.
		/// </summary>
		private void checkStopCreateBackupBackgroundWorker()
		{
			if (createBackupBackgroundWorker.IsBusy)
			{
				createBackupBackgroundWorker.CancelAsync();
				while (createBackupBackgroundWorker.IsBusy)
				{
					Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		private void checkEdit1_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void BackupDownloadOnlineDataMediaControl_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void BackupIncludeMediaControl_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void BackupIncludeOutputFolderControl_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void backupCurrentLayoutCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void BackupIncludeTemplatesControl_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void publishToFtpCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Shows the full trace of the stored backup error in a modal text window.
		/// </summary>
		private void mySimpleButton1_Click(object sender, EventArgs e)
		{
			var logged = Logger.MakeTraceMessage(_exception);
			using (var bob = new TextBoxForm(logged, Resources.SR_ErrorMessage, 0, null))
			{
				bob.ShowDialog(this);
			}
		}

		/// <summary>
		/// Sets e.Cancel from CancellationPending so RunWorkerCompleted reports a cancel, and
		/// signals the wait handle when the calculation ends.
		/// </summary>
		private void calculateSizesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			MainHost.Instance.ApplyCulture();

			_assetsSizeBytes = FolderSizeCalculator.CalculateSizeOfFolder(MainHost.Instance.WebProject.SettingsGeneral.MediaFolder.FullName, this.calculateSizesBackgroundWorker.GetCancelable());
			e.Cancel = this.calculateSizesBackgroundWorker.CancellationPending;
			_waitHandle.Set();
		}

		/// <summary>
		/// Appends the media size in whole megabytes, truncated. For example, 3,670,016 bytes is
		/// 3.5 MB and shows as 3 MB. A non-empty folder under 1 MB, such as 524,288 bytes,
		/// truncates to 0 and is raised to 1. An empty folder, an error or a cancel leaves the
		/// caption unchanged.
		/// </summary>
		private void calculateSizesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

			if (!e.Cancelled && e.Error == null && _assetsSizeBytes > 0)
			{
				var assetsSizeMb = (int)(_assetsSizeBytes / 1024.0 / 1024.0);
				if (assetsSizeMb <= 0)
				{
					assetsSizeMb = 1;
				}

				BackupIncludeMediaControl.Text += $" ({assetsSizeMb} MB)";
			}
		}

		/// <summary>
		/// Starts the size calculation only once the form is visible.
		/// </summary>
		private void CreateBackupSkinnedWizardForm_Shown(object sender, EventArgs e)
		{
			calculateSizesBackgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Runs the host's online command and marks the event handled so the editor does nothing
		/// further with the link.
		/// </summary>
		private void myHyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e)
		{
			MainHost.Instance.ExecuteOnlineCommand("LocalCloudBackupCreate", null);
			e.Handled = true;
		}

		private void storeNormalLocationCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Visibility is tracked here separately because a WinForms control's Visible getter
		/// returns false while its parent is not shown. The location page is not selected when
		/// FillItemToControls and checkForm run.
		/// </summary>
		private sealed class CloudCheckBoxInfo
		{
			public MyCheckEdit CheckBox { get; set; }
			public bool Visible { get; set; }
		}

		private void BackupDestinationFolderPathControl_EditValueChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Seven slots in designer order, null in design mode.
		/// </summary>
		private readonly CloudCheckBoxInfo[] _cloudCheckBoxes;

		/// <summary>
		/// The display length passed to GetShortenedPath for the destination text. ShortenedAlt is
		/// passed along with it.
		/// </summary>
		private const int ShortenedLength = 50;
		private const bool ShortenedAlt = true;

		/// <summary>
		/// Opens the folder picker at the current full path. On OK it updates Text, Tag and ToolTip
		/// together, and the refresh re-checks that the folder exists.
		/// </summary>
		private void BackupDestinationFolderPathControl_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			var fs = new FolderSelector(this, BackupDestinationFolderPathControl.Tag as string);
			if (fs.ShowDialog() == DialogResult.OK)
			{
				var sNeu = fs.FolderPath.FullName;
				BackupDestinationFolderPathControl.Text = sNeu.GetShortenedPath(ShortenedLength, ShortenedAlt);
				BackupDestinationFolderPathControl.Tag = sNeu;
				BackupDestinationFolderPathControl.ToolTip = sNeu;
				PerformUpdateUI(null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and wires every control and both workers. Designer defaults such as the checked
		/// cloud slots are overwritten by FillItemToControls. The output-folder, templates and
		/// current-layout checkboxes are hidden, but their restored values still go into each
		/// backup.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBackupSkinnedWizardForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.wizardTopPanel = new MyWizardTopHeaderPanelControl();
			this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
			this.wizardControl = new MyWizardTabControl();
			this.welcomeWizardPage = new MyWizardTabPage();
			this.backupCurrentLayoutCheckBox = new MyCheckEdit();
			this.BackupIncludeOutputFolderControl = new MyCheckEdit();
			this.BackupIncludeTemplatesControl = new MyCheckEdit();
			this.checkEdit1 = new MyCheckEdit();
			this.BackupDownloadOnlineDataControl = new MyCheckEdit();
			this.BackupIncludeMediaControl = new MyCheckEdit();
			this.CmdDefaults = new MySimpleButton();
			this.cloudWizardPage = new MyWizardTabPage();
			this.storeCloud7CheckEdit = new MyCheckEdit();
			this.storeCloud3CheckEdit = new MyCheckEdit();
			this.storeCloud2CheckEdit = new MyCheckEdit();
			this.storeNormalLocationCheckEdit = new MyCheckEdit();
			this.storeCloud1CheckEdit = new MyCheckEdit();
			this.publishToFtpCheckBox = new MyCheckEdit();
			this.BackupDestinationFolderPathControl = new MyButtonEdit();
			this.myHyperLinkEdit2 = new MyHyperLinkEdit();
			this.progressWizardPage = new MyWizardTabPage();
			this.progressControl = new WizardProgressUserControlSimple();
			this.errorOccurredWizardPage = new MyWizardTabPage();
			this.mySimpleButton1 = new MySimpleButton();
			this.errorTextMemoEdit = new MyMemoEdit();
			this.successWizardPage = new MyWizardTabPage();
			this.createBackupBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.calculateSizesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.storeCloud4CheckEdit = new MyCheckEdit();
			this.storeCloud5CheckEdit = new MyCheckEdit();
			this.storeCloud6CheckEdit = new MyCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).BeginInit();
			this.cloudWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).BeginInit();
			this.progressWizardPage.SuspendLayout();
			this.errorOccurredWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardTopPanel
			// 
			this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.wizardTopPanel.Location = new System.Drawing.Point(0, 0);
			this.wizardTopPanel.Name = "wizardTopPanel";
			this.wizardTopPanel.Size = new System.Drawing.Size(484, 60);
			this.wizardTopPanel.TabIndex = 0;
			// 
			// myWizardFooterPanelControl1
			// 
			this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
			this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
			this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 399);
			this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
			this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
			this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
			this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(484, 44);
			this.myWizardFooterPanelControl1.TabIndex = 1;
			// 
			// wizardControl
			// 
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.Location = new System.Drawing.Point(0, 60);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			this.wizardControl.Size = new System.Drawing.Size(484, 339);
			this.wizardControl.TabIndex = 0;
			this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.welcomeWizardPage,
			this.cloudWizardPage,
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
			this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.welcomeWizardPage.Controls.Add(this.backupCurrentLayoutCheckBox);
			this.welcomeWizardPage.Controls.Add(this.BackupIncludeOutputFolderControl);
			this.welcomeWizardPage.Controls.Add(this.BackupIncludeTemplatesControl);
			this.welcomeWizardPage.Controls.Add(this.checkEdit1);
			this.welcomeWizardPage.Controls.Add(this.BackupDownloadOnlineDataControl);
			this.welcomeWizardPage.Controls.Add(this.BackupIncludeMediaControl);
			this.welcomeWizardPage.Controls.Add(this.CmdDefaults);
			this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			this.welcomeWizardPage.Size = new System.Drawing.Size(484, 270);
			this.welcomeWizardPage.Text = "Website sichern";
			// 
			// backupCurrentLayoutCheckBox
			// 
			this.backupCurrentLayoutCheckBox.EditValue = true;
			this.backupCurrentLayoutCheckBox.Location = new System.Drawing.Point(44, 111);
			this.backupCurrentLayoutCheckBox.Name = "backupCurrentLayoutCheckBox";
			this.backupCurrentLayoutCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.backupCurrentLayoutCheckBox.Properties.Appearance.Options.UseFont = true;
			this.backupCurrentLayoutCheckBox.Properties.AutoWidth = true;
			this.backupCurrentLayoutCheckBox.Properties.Caption = "Aktuelles Layout sichern";
			this.backupCurrentLayoutCheckBox.Size = new System.Drawing.Size(171, 19);
			this.backupCurrentLayoutCheckBox.TabIndex = 5;
			this.backupCurrentLayoutCheckBox.Visible = false;
			this.backupCurrentLayoutCheckBox.CheckedChanged += new System.EventHandler(this.backupCurrentLayoutCheckBox_CheckedChanged);
			// 
			// BackupIncludeOutputFolderControl
			// 
			this.BackupIncludeOutputFolderControl.Location = new System.Drawing.Point(44, 88);
			this.BackupIncludeOutputFolderControl.Name = "BackupIncludeOutputFolderControl";
			this.BackupIncludeOutputFolderControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.BackupIncludeOutputFolderControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeOutputFolderControl.Properties.AutoWidth = true;
			this.BackupIncludeOutputFolderControl.Properties.Caption = "Den Ausgabeordner sichern";
			this.BackupIncludeOutputFolderControl.Size = new System.Drawing.Size(193, 19);
			this.BackupIncludeOutputFolderControl.TabIndex = 4;
			this.BackupIncludeOutputFolderControl.Visible = false;
			this.BackupIncludeOutputFolderControl.CheckedChanged += new System.EventHandler(this.BackupIncludeOutputFolderControl_CheckedChanged);
			// 
			// BackupIncludeTemplatesControl
			// 
			this.BackupIncludeTemplatesControl.EditValue = true;
			this.BackupIncludeTemplatesControl.Location = new System.Drawing.Point(44, 134);
			this.BackupIncludeTemplatesControl.Name = "BackupIncludeTemplatesControl";
			this.BackupIncludeTemplatesControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.BackupIncludeTemplatesControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeTemplatesControl.Properties.AutoWidth = true;
			this.BackupIncludeTemplatesControl.Properties.Caption = "Vorlagen sichern";
			this.BackupIncludeTemplatesControl.Size = new System.Drawing.Size(125, 19);
			this.BackupIncludeTemplatesControl.TabIndex = 6;
			this.BackupIncludeTemplatesControl.Visible = false;
			this.BackupIncludeTemplatesControl.CheckedChanged += new System.EventHandler(this.BackupIncludeTemplatesControl_CheckedChanged);
			// 
			// checkEdit1
			// 
			this.checkEdit1.EditValue = true;
			this.checkEdit1.Enabled = false;
			this.checkEdit1.Location = new System.Drawing.Point(44, 19);
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkEdit1.Properties.Appearance.Options.UseFont = true;
			this.checkEdit1.Properties.AutoWidth = true;
			this.checkEdit1.Properties.Caption = "Website-Daten sichern";
			this.checkEdit1.Size = new System.Drawing.Size(162, 19);
			this.checkEdit1.TabIndex = 1;
			this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
			// 
			// BackupDownloadOnlineDataControl
			// 
			this.BackupDownloadOnlineDataControl.EditValue = true;
			this.BackupDownloadOnlineDataControl.Location = new System.Drawing.Point(44, 65);
			this.BackupDownloadOnlineDataControl.Name = "BackupDownloadOnlineDataControl";
			this.BackupDownloadOnlineDataControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.BackupDownloadOnlineDataControl.Properties.Appearance.Options.UseFont = true;
			this.BackupDownloadOnlineDataControl.Properties.AutoWidth = true;
			this.BackupDownloadOnlineDataControl.Properties.Caption = "Online-Daten sichern";
			this.BackupDownloadOnlineDataControl.Size = new System.Drawing.Size(153, 19);
			this.BackupDownloadOnlineDataControl.TabIndex = 3;
			this.BackupDownloadOnlineDataControl.CheckedChanged += new System.EventHandler(this.BackupDownloadOnlineDataMediaControl_CheckedChanged);
			// 
			// BackupIncludeMediaControl
			// 
			this.BackupIncludeMediaControl.EditValue = true;
			this.BackupIncludeMediaControl.Location = new System.Drawing.Point(44, 42);
			this.BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
			this.BackupIncludeMediaControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.BackupIncludeMediaControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeMediaControl.Properties.AutoWidth = true;
			this.BackupIncludeMediaControl.Properties.Caption = "Bilder und Dateien sichern";
			this.BackupIncludeMediaControl.Size = new System.Drawing.Size(183, 19);
			this.BackupIncludeMediaControl.TabIndex = 2;
			this.BackupIncludeMediaControl.CheckedChanged += new System.EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
			// 
			// CmdDefaults
			// 
			this.CmdDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CmdDefaults.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.CmdDefaults.Appearance.Options.UseFont = true;
			this.CmdDefaults.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdDefaults.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdDefaults.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdDefaults.Location = new System.Drawing.Point(44, 217);
			this.CmdDefaults.Name = "CmdDefaults";
			this.CmdDefaults.Size = new System.Drawing.Size(93, 28);
			this.CmdDefaults.TabIndex = 7;
			this.CmdDefaults.Text = "Standard";
			this.CmdDefaults.WantDrawFocusRectangle = true;
			this.CmdDefaults.Click += new System.EventHandler(this.cmdDefaults_Click);
			// 
			// cloudWizardPage
			// 
			this.cloudWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.cloudWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.cloudWizardPage.Controls.Add(this.storeCloud1CheckEdit);
			this.cloudWizardPage.Controls.Add(this.storeCloud2CheckEdit);
			this.cloudWizardPage.Controls.Add(this.storeCloud3CheckEdit);
			this.cloudWizardPage.Controls.Add(this.storeCloud4CheckEdit);
			this.cloudWizardPage.Controls.Add(this.storeCloud5CheckEdit);
			this.cloudWizardPage.Controls.Add(this.storeCloud6CheckEdit);
			this.cloudWizardPage.Controls.Add(this.storeCloud7CheckEdit);
			this.cloudWizardPage.Controls.Add(this.storeNormalLocationCheckEdit);
			this.cloudWizardPage.Controls.Add(this.publishToFtpCheckBox);
			this.cloudWizardPage.Controls.Add(this.BackupDestinationFolderPathControl);
			this.cloudWizardPage.Controls.Add(this.myHyperLinkEdit2);
			this.cloudWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.cloudWizardPage.Name = "cloudWizardPage";
			this.cloudWizardPage.Size = new System.Drawing.Size(484, 339);
			this.cloudWizardPage.Text = "Speicherort";
			// 
			// storeCloud7CheckEdit
			// 
			this.storeCloud7CheckEdit.EditValue = true;
			this.storeCloud7CheckEdit.Location = new System.Drawing.Point(44, 231);
			this.storeCloud7CheckEdit.Name = "storeCloud7CheckEdit";
			this.storeCloud7CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeCloud7CheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeCloud7CheckEdit.Properties.AutoWidth = true;
			this.storeCloud7CheckEdit.Properties.Caption = "<Cloud>";
			this.storeCloud7CheckEdit.Size = new System.Drawing.Size(79, 19);
			this.storeCloud7CheckEdit.TabIndex = 8;
			// 
			// storeCloud3CheckEdit
			// 
			this.storeCloud3CheckEdit.EditValue = true;
			this.storeCloud3CheckEdit.Location = new System.Drawing.Point(44, 139);
			this.storeCloud3CheckEdit.Name = "storeCloud3CheckEdit";
			this.storeCloud3CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeCloud3CheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeCloud3CheckEdit.Properties.AutoWidth = true;
			this.storeCloud3CheckEdit.Properties.Caption = "<Cloud>";
			this.storeCloud3CheckEdit.Size = new System.Drawing.Size(79, 19);
			this.storeCloud3CheckEdit.TabIndex = 4;
			// 
			// storeCloud2CheckEdit
			// 
			this.storeCloud2CheckEdit.EditValue = true;
			this.storeCloud2CheckEdit.Location = new System.Drawing.Point(44, 116);
			this.storeCloud2CheckEdit.Name = "storeCloud2CheckEdit";
			this.storeCloud2CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeCloud2CheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeCloud2CheckEdit.Properties.AutoWidth = true;
			this.storeCloud2CheckEdit.Properties.Caption = "<Cloud>";
			this.storeCloud2CheckEdit.Size = new System.Drawing.Size(79, 19);
			this.storeCloud2CheckEdit.TabIndex = 3;
			// 
			// storeNormalLocationCheckEdit
			// 
			this.storeNormalLocationCheckEdit.EditValue = true;
			this.storeNormalLocationCheckEdit.Location = new System.Drawing.Point(44, 19);
			this.storeNormalLocationCheckEdit.Name = "storeNormalLocationCheckEdit";
			this.storeNormalLocationCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeNormalLocationCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeNormalLocationCheckEdit.Properties.AutoWidth = true;
			this.storeNormalLocationCheckEdit.Properties.Caption = "Speichern in Ordner:";
			this.storeNormalLocationCheckEdit.Size = new System.Drawing.Size(148, 19);
			this.storeNormalLocationCheckEdit.TabIndex = 0;
			this.storeNormalLocationCheckEdit.CheckedChanged += new System.EventHandler(this.storeNormalLocationCheckEdit_CheckedChanged);
			// 
			// storeCloud1CheckEdit
			// 
			this.storeCloud1CheckEdit.EditValue = true;
			this.storeCloud1CheckEdit.Location = new System.Drawing.Point(44, 93);
			this.storeCloud1CheckEdit.Name = "storeCloud1CheckEdit";
			this.storeCloud1CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeCloud1CheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeCloud1CheckEdit.Properties.AutoWidth = true;
			this.storeCloud1CheckEdit.Properties.Caption = "<Cloud>";
			this.storeCloud1CheckEdit.Size = new System.Drawing.Size(79, 19);
			this.storeCloud1CheckEdit.TabIndex = 2;
			// 
			// publishToFtpCheckBox
			// 
			this.publishToFtpCheckBox.EditValue = true;
			this.publishToFtpCheckBox.Location = new System.Drawing.Point(44, 268);
			this.publishToFtpCheckBox.Name = "publishToFtpCheckBox";
			this.publishToFtpCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.publishToFtpCheckBox.Properties.Appearance.Options.UseFont = true;
			this.publishToFtpCheckBox.Properties.AutoWidth = true;
			this.publishToFtpCheckBox.Properties.Caption = "Auf meinen Webserver speichern";
			this.publishToFtpCheckBox.Size = new System.Drawing.Size(224, 19);
			this.publishToFtpCheckBox.TabIndex = 9;
			this.publishToFtpCheckBox.CheckedChanged += new System.EventHandler(this.publishToFtpCheckBox_CheckedChanged);
			// 
			// BackupDestinationFolderPathControl
			// 
			this.BackupDestinationFolderPathControl.CueText = null;
			this.BackupDestinationFolderPathControl.Location = new System.Drawing.Point(44, 44);
			this.BackupDestinationFolderPathControl.Name = "BackupDestinationFolderPathControl";
			this.BackupDestinationFolderPathControl.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.BackupDestinationFolderPathControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.BackupDestinationFolderPathControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.BackupDestinationFolderPathControl.Properties.Appearance.Options.UseFont = true;
			this.BackupDestinationFolderPathControl.Properties.Appearance.Options.UseForeColor = true;
			this.BackupDestinationFolderPathControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.BackupDestinationFolderPathControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.BackupDestinationFolderPathControl.Properties.AutoHeight = false;
			editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
			serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject1.Options.UseForeColor = true;
			serializableAppearanceObject1.Options.UseTextOptions = true;
			serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject2.Options.UseForeColor = true;
			serializableAppearanceObject2.Options.UseTextOptions = true;
			serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject3.Options.UseForeColor = true;
			serializableAppearanceObject3.Options.UseTextOptions = true;
			serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject4.Options.UseForeColor = true;
			serializableAppearanceObject4.Options.UseTextOptions = true;
			this.BackupDestinationFolderPathControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Durchsuchen", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.BackupDestinationFolderPathControl.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.BackupDestinationFolderPathControl.Properties.NullValuePrompt = null;
			this.BackupDestinationFolderPathControl.Properties.ReadOnly = true;
			this.BackupDestinationFolderPathControl.Size = new System.Drawing.Size(399, 30);
			this.BackupDestinationFolderPathControl.TabIndex = 1;
			this.BackupDestinationFolderPathControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BackupDestinationFolderPathControl_ButtonClick);
			this.BackupDestinationFolderPathControl.EditValueChanged += new System.EventHandler(this.BackupDestinationFolderPathControl_EditValueChanged);
			// 
			// myHyperLinkEdit2
			// 
			this.myHyperLinkEdit2.AllowAutoWidth = true;
			this.myHyperLinkEdit2.CausesValidation = false;
			this.myHyperLinkEdit2.EditValue = "Weitere Infos";
			this.myHyperLinkEdit2.HoverColor = System.Drawing.Color.Empty;
			this.myHyperLinkEdit2.Location = new System.Drawing.Point(330, 294);
			this.myHyperLinkEdit2.Name = "myHyperLinkEdit2";
			this.myHyperLinkEdit2.Properties.AllowFocused = false;
			this.myHyperLinkEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.myHyperLinkEdit2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myHyperLinkEdit2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 110, 195);
			this.myHyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
			this.myHyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
			this.myHyperLinkEdit2.Properties.Appearance.Options.UseForeColor = true;
			this.myHyperLinkEdit2.Properties.Appearance.Options.UseTextOptions = true;
			this.myHyperLinkEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.myHyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.myHyperLinkEdit2.Properties.ReadOnly = true;
			this.myHyperLinkEdit2.Size = new System.Drawing.Size(113, 24);
			this.myHyperLinkEdit2.TabIndex = 10;
			this.myHyperLinkEdit2.TabStop = false;
			this.myHyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit2_OpenLink);
			// 
			// progressWizardPage
			// 
			this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.progressWizardPage.Controls.Add(this.progressControl);
			this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.progressWizardPage.Name = "progressWizardPage";
			this.progressWizardPage.Size = new System.Drawing.Size(484, 270);
			this.progressWizardPage.Tag = "hideheader";
			this.progressWizardPage.Text = "Sicherung";
			// 
			// progressControl
			// 
			this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.progressControl.Appearance.Options.UseBackColor = true;
			this.progressControl.Appearance.Options.UseFont = true;
			this.progressControl.Appearance.Options.UseForeColor = true;
			this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressControl.Location = new System.Drawing.Point(44, 19);
			this.progressControl.Name = "progressControl";
			this.progressControl.Size = new System.Drawing.Size(399, 233);
			this.progressControl.StatusText = "Bitte warten Sie";
			this.progressControl.TabIndex = 5;
			// 
			// errorOccurredWizardPage
			// 
			this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
			this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
			this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
			this.errorOccurredWizardPage.Size = new System.Drawing.Size(484, 270);
			this.errorOccurredWizardPage.Text = "Fehler";
			// 
			// mySimpleButton1
			// 
			this.mySimpleButton1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.mySimpleButton1.Appearance.Options.UseFont = true;
			this.mySimpleButton1.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.mySimpleButton1.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.mySimpleButton1.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.mySimpleButton1.Location = new System.Drawing.Point(44, 217);
			this.mySimpleButton1.Name = "mySimpleButton1";
			this.mySimpleButton1.Size = new System.Drawing.Size(93, 28);
			this.mySimpleButton1.TabIndex = 9;
			this.mySimpleButton1.Text = "Details";
			this.mySimpleButton1.WantDrawFocusRectangle = false;
			this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
			// 
			// errorTextMemoEdit
			// 
			this.errorTextMemoEdit.CueText = null;
			this.errorTextMemoEdit.Location = new System.Drawing.Point(44, 19);
			this.errorTextMemoEdit.Name = "errorTextMemoEdit";
			this.errorTextMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.errorTextMemoEdit.Properties.NullValuePrompt = null;
			this.errorTextMemoEdit.Properties.ReadOnly = true;
			this.errorTextMemoEdit.Size = new System.Drawing.Size(399, 191);
			this.errorTextMemoEdit.TabIndex = 2;
			// 
			// successWizardPage
			// 
			this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.successWizardPage.Name = "successWizardPage";
			this.successWizardPage.Size = new System.Drawing.Size(484, 270);
			this.successWizardPage.Tag = "hideheader";
			this.successWizardPage.Text = "Erfolg!";
			// 
			// createBackupBackgroundWorker
			// 
			this.createBackupBackgroundWorker.WorkerReportsProgress = true;
			this.createBackupBackgroundWorker.WorkerSupportsCancellation = true;
			this.createBackupBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.createBackupBackgroundWorker_DoWork);
			this.createBackupBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.createBackupBackgroundWorker_ProgressChanged);
			this.createBackupBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.createBackupBackgroundWorker_RunWorkerCompleted);
			// 
			// calculateSizesBackgroundWorker
			// 
			this.calculateSizesBackgroundWorker.WorkerSupportsCancellation = true;
			this.calculateSizesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.calculateSizesBackgroundWorker_DoWork);
			this.calculateSizesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.calculateSizesBackgroundWorker_RunWorkerCompleted);
			// 
			// storeCloud4CheckEdit
			// 
			this.storeCloud4CheckEdit.EditValue = true;
			this.storeCloud4CheckEdit.Location = new System.Drawing.Point(44, 162);
			this.storeCloud4CheckEdit.Name = "storeCloud4CheckEdit";
			this.storeCloud4CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeCloud4CheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeCloud4CheckEdit.Properties.AutoWidth = true;
			this.storeCloud4CheckEdit.Properties.Caption = "<Cloud>";
			this.storeCloud4CheckEdit.Size = new System.Drawing.Size(79, 19);
			this.storeCloud4CheckEdit.TabIndex = 5;
			// 
			// storeCloud5CheckEdit
			// 
			this.storeCloud5CheckEdit.EditValue = true;
			this.storeCloud5CheckEdit.Location = new System.Drawing.Point(44, 185);
			this.storeCloud5CheckEdit.Name = "storeCloud5CheckEdit";
			this.storeCloud5CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeCloud5CheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeCloud5CheckEdit.Properties.AutoWidth = true;
			this.storeCloud5CheckEdit.Properties.Caption = "<Cloud>";
			this.storeCloud5CheckEdit.Size = new System.Drawing.Size(79, 19);
			this.storeCloud5CheckEdit.TabIndex = 6;
			// 
			// storeCloud6CheckEdit
			// 
			this.storeCloud6CheckEdit.EditValue = true;
			this.storeCloud6CheckEdit.Location = new System.Drawing.Point(44, 208);
			this.storeCloud6CheckEdit.Name = "storeCloud6CheckEdit";
			this.storeCloud6CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.storeCloud6CheckEdit.Properties.Appearance.Options.UseFont = true;
			this.storeCloud6CheckEdit.Properties.AutoWidth = true;
			this.storeCloud6CheckEdit.Properties.Caption = "<Cloud>";
			this.storeCloud6CheckEdit.Size = new System.Drawing.Size(79, 19);
			this.storeCloud6CheckEdit.TabIndex = 7;
			// 
			// CreateBackupSkinnedWizardForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(484, 443);
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.myWizardFooterPanelControl1);
			this.Controls.Add(this.wizardTopPanel);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateBackupSkinnedWizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Backup erstellen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateBackupWizardFormNew_FormClosing);
			this.Load += new System.EventHandler(this.CreateBackupWizardFormNew_Load);
			this.Shown += new System.EventHandler(this.CreateBackupSkinnedWizardForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			this.welcomeWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupDownloadOnlineDataControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).EndInit();
			this.cloudWizardPage.ResumeLayout(false);
			this.cloudWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud7CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud3CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud2CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.storeNormalLocationCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud1CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationFolderPathControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).EndInit();
			this.progressWizardPage.ResumeLayout(false);
			this.errorOccurredWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud4CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud5CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.storeCloud6CheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private MyWizardTopHeaderPanelControl wizardTopPanel;
		private MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private MyWizardTabControl wizardControl;
		private MyWizardTabPage welcomeWizardPage;
		private MyCheckEdit backupCurrentLayoutCheckBox;
		private MyCheckEdit BackupIncludeOutputFolderControl;
		private MyCheckEdit BackupIncludeTemplatesControl;
		/// <summary>
		/// Disabled and always checked; nothing in this class reads its value.
		/// </summary>
		private MyCheckEdit checkEdit1;
		private MyCheckEdit BackupIncludeMediaControl;
		private MySimpleButton CmdDefaults;
		private MyWizardTabPage progressWizardPage;
		private WizardProgressUserControlSimple progressControl;
		private MyWizardTabPage errorOccurredWizardPage;
		private MyMemoEdit errorTextMemoEdit;
		private MyWizardTabPage successWizardPage;
		/// <summary>
		/// Reports progress and supports cancellation; its DoWork runs the actual backup.
		/// </summary>
		private System.ComponentModel.BackgroundWorker createBackupBackgroundWorker;
		private MySimpleButton mySimpleButton1;
		/// <summary>
		/// Supports cancellation but reports no progress; it measures only the media folder.
		/// </summary>
		private System.ComponentModel.BackgroundWorker calculateSizesBackgroundWorker;
		private MyCheckEdit BackupDownloadOnlineDataControl;
		private MyWizardTabPage cloudWizardPage;
		private MyHyperLinkEdit myHyperLinkEdit2;
		private MyCheckEdit storeCloud7CheckEdit;
		private MyCheckEdit storeCloud2CheckEdit;
		private MyCheckEdit storeNormalLocationCheckEdit;
		private MyCheckEdit storeCloud1CheckEdit;
		private MyCheckEdit publishToFtpCheckBox;
		private MyButtonEdit BackupDestinationFolderPathControl;
		private MyCheckEdit storeCloud3CheckEdit;
		private MyCheckEdit storeCloud6CheckEdit;
		private MyCheckEdit storeCloud5CheckEdit;
		private MyCheckEdit storeCloud4CheckEdit;
	}
}
