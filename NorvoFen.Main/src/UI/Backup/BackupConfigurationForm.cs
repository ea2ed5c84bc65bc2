/*
 * Dialog that configures scheduled backups for the current web project. On load, settings are read
 * through a WebProjectBackupController; on the first ever opening, the defaults button is clicked
 * in code. Every edit calls PerformUpdateUI, and DoUpdateUI then enables the option groups and the
 * OK button from checkForm. OK validates again and writes the values through a new controller
 * before storing the project's general settings. The first tab change starts a background worker
 * that sums the media folder size into _assetsSizeBytes for display. The worker is cancelled if
 * the form closes while it runs.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Backup;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Code;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;


namespace NorvoFen.Main.UI.Backup
{
	/// <summary>
	/// Lays out four tab pages, switched by a side selector list, above a bottom panel holding OK
	/// and Cancel.
	/// </summary>
	public class BackupConfigurationForm : DevExpressXtraFormBase
	{
		#region Constructors/Destructors
		public BackupConfigurationForm ()
		{
			InitializeComponent();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Does nothing in design mode, while the application is exiting, or when UuiController
		/// says this update should not be processed. Otherwise the three option groups follow the
		/// master "want backup" check box, and OK is enabled only while checkForm passes.
		/// </summary>
		public override void DoUpdateUI (UpdateUIInformation information)
		{
            if (!DesignMode && !MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				ElementsToBackupGroupBox.Enabled = BackupDestinationGroupBox.Enabled =
					BackupScheduleGroupBox.Enabled = BackupWantBackupControl.Checked;
				buttonOK.Enabled = checkForm();
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Passes whenever scheduled backup is off, whatever the other fields hold. When it is on,
		/// the destination folder must exist and the frequency text must be an integer from 1 to
		/// 50. Example: "7" passes, while "0", "51" and "abc" fail; the three-character limit lets
		/// "999" be typed but this check rejects it.
		/// </summary>
		private bool checkForm ()
		{
			bool showErrors = false;
			if (BackupWantBackupControl.Checked)
			{
				if (!ZlpIOHelper.DirectoryExists(BackupDestinationFolderPathControl.Text))
				{
					showErrors = true;
				}

				if (!ConvertHelper.IsInteger(BackupFrequencyDaysControl.Text))
				{
					showErrors = true;
				}
				else
					if ((Convert.ToInt32(BackupFrequencyDaysControl.Text) <= 0) ||
						(Convert.ToInt32(BackupFrequencyDaysControl.Text) > 50))
					{
						showErrors = true;
					}
			}
			return !showErrors;
		}

		/// <summary>
		/// A fresh controller is built on the current project each time, and every value is pushed
		/// through it before the general settings are stored. The destination path is written even
		/// when scheduling is off.
		/// </summary>
		private void storeFormValues ()
		{
			WebProject project = MainHost.Current.WebProject;
			WebProjectBackupController backupController = new WebProjectBackupController(project, MainHost.Current, MainHost.Current);
			backupController.WantScheduledBackup = BackupWantBackupControl.Checked;
			backupController.ScheduledBackupIncludeMedia = BackupIncludeMediaControl.Checked;
			backupController.ScheduledBackupIncludeTemplates = BackupIncludeTemplatesControl.Checked;
			backupController.ScheduledBackupIncludeOutputFolder = BackupIncludeOutputFolderControl.Checked;
			backupController.BackupCurrentLayoutFolder = backupCurrentLayoutCheckBox.Checked;
			backupController.PublishToFtp = publishToFtpCheckBox.Checked;
			backupController.DestinationFolderPath = new ZlpDirectoryInfo(BackupDestinationFolderPathControl.Text);
			// Non-integer text leaves the previously stored frequency unchanged; only OK reaches
			// here, and it calls checkForm first.
			if (ConvertHelper.IsInteger(BackupFrequencyDaysControl.Text))
			{
				backupController.ScheduledBackupFrequencyDays = Convert.ToInt32(BackupFrequencyDaysControl.Text);
			}
			backupController.ScheduledBackupDeleteOldBackups = BackupDeleteOldBackupsControl.Checked;

			project.SettingsGeneral.Store();
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Skipped in design mode. It centres the dialog, binds the side list to the tab control
		/// and hides the size text until the background calculation finishes. It then loads each
		/// control from the controller.
		/// </summary>
		private void createBackupForm_Load (object sender, EventArgs e)
		{
			if (!DesignMode)
			{
                CenterToParent();
			    backupConfigurationTabPageSelectorControl.BindToTabControl(tabControl);
				assetsSizeLabel.Text = string.Empty;

				WebProject project = MainHost.Current.WebProject;
			    WebProjectBackupController backupController = new WebProjectBackupController(project, MainHost.Current, MainHost.Current);

				BackupWantBackupControl.Checked = backupController.WantScheduledBackup;
				BackupIncludeMediaControl.Checked = backupController.ScheduledBackupIncludeMedia;
				BackupIncludeTemplatesControl.Checked = backupController.ScheduledBackupIncludeTemplates;
				BackupIncludeOutputFolderControl.Checked = backupController.ScheduledBackupIncludeOutputFolder;
				backupCurrentLayoutCheckBox.Checked = backupController.BackupCurrentLayoutFolder;
				// The cast to object makes this a plain reference null test, bypassing any ==
				// operator the path type may define. A missing destination falls back to the
				// host's backup folder.
				BackupDestinationFolderPathControl.Text = (object)backupController.DestinationFolderPath == null ? MainHost.Current.BackupFolder.FullName : backupController.DestinationFolderPath.FullName;
				// Uses the invariant culture so the number is written without culture-specific
				// formatting.
				BackupFrequencyDaysControl.Text = backupController.ScheduledBackupFrequencyDays.ToString(CultureInfo.InvariantCulture);
				BackupDeleteOldBackupsControl.Checked = backupController.ScheduledBackupDeleteOldBackups;
			    publishToFtpCheckBox.Checked = backupController.PublishToFtp;

				//first call
				if (ConvertHelper.ToBoolean(project.SettingsDynamic["FirstCall"], true))
				{
					CmdDefaults.PerformClick();
					project.SettingsDynamic["FirstCall"] = false;
				}

                // Brings the group enabling and the OK state in line with the loaded or defaulted
                // values.
                PerformUpdateUI();
			}
		}

		/// <summary>
		/// CancelAsync only raises CancellationPending; the calculation stops when its cancel
		/// callback next polls that flag. A worker that never started is left alone.
		/// </summary>
		private void createBackupForm_FormClosing (object sender, FormClosingEventArgs e)
		{
			if (calculateSizesBackgroundWorker.IsBusy)
			{
				calculateSizesBackgroundWorker.CancelAsync();
			}
		}

		/// <summary>
		/// The master check box drives the enabled state of the three option groups.
		/// </summary>
		private void backupWantBackupControl_CheckedChanged (object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Restores defaults: backup on; media, templates and current layout included; output
		/// folder excluded; host backup folder; a seven-day interval; old backups deleted. The FTP
		/// option is left as it is.
		/// </summary>
		private void cmdDefaults_Click (object sender, EventArgs e)
		{
			BackupWantBackupControl.Checked = true;
			BackupIncludeMediaControl.Checked = true;
			BackupIncludeTemplatesControl.Checked = true;
			BackupIncludeOutputFolderControl.Checked = false;
			backupCurrentLayoutCheckBox.Checked = true;
			BackupDestinationFolderPathControl.Text = MainHost.Current.BackupFolder.FullName;
			BackupFrequencyDaysControl.Text = DefaultFrequencyDays.ToString(CultureInfo.InvariantCulture);
			BackupDeleteOldBackupsControl.Checked = true;

			PerformUpdateUI();
		}

		/// <summary>
		/// buttonOK also carries DialogResult.OK. Setting None when validation fails keeps the
		/// dialog open, while valid input is stored before the dialog closes with OK.
		/// </summary>
		private void cmdOK_Click (object sender, EventArgs e)
		{
			if (checkForm())
			{
				storeFormValues();

				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// The destination box is read-only, so this fires only when code changes the path: on
		/// load, from the defaults button or from the popup items.
		/// </summary>
		private void backupDestinationFolderPathControl_TextChanged (object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Each keystroke in the frequency box revalidates it and updates the OK button.
		/// </summary>
		private void backupFrequencyDaysControl_TextChanged (object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void publishToFtpCheckBox_CheckedChanged (object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// First popup item: opens a folder picker that starts at the current path. Only a
		/// confirmed choice replaces the text.
		/// </summary>
		private void barButtonItem1_ItemClick (object sender, ItemClickEventArgs e)
		{
			FolderSelector selector = new FolderSelector(this, BackupDestinationFolderPathControl.Text);
			if (selector.ShowDialog() == DialogResult.OK)
			{
				BackupDestinationFolderPathControl.Text = selector.FolderPath.FullName;
				PerformUpdateUI();
			}
		}

        /// <summary>
        /// Second popup item: resets the destination to the host's backup folder. The text-change
        /// handler then refreshes the UI.
        /// </summary>
        private void barButtonItem2_ItemClick (object sender, ItemClickEventArgs e)
        {
            BackupDestinationFolderPathControl.Text = MainHost.Current.BackupFolder.FullName;
        }

        /// <summary>
        /// Runs on the worker thread and sums the media folder's size. The cancel callback reports
        /// an immediate stop as soon as cancellation is pending. The result goes into a field that
        /// the completion handler reads.
        /// </summary>
        private void calculateSizesBackgroundWorker_DoWork (object sender, DoWorkEventArgs e)
		{
			FolderSizeCalculator folderSizeCalculator = new FolderSizeCalculator();
			Cancelable cancelable = new Cancelable(parameter => calculateSizesBackgroundWorker.CancellationPending ? CancelMode.Immediate : CancelMode.None);
			_assetsSizeBytes = folderSizeCalculator.CalculateSizeOfFolder(MainHost.Current.WebProject.SettingsGeneral.MediaFolder.FullName, cancelable);
		}

		/// <summary>
		/// Runs back on the UI thread and shows the size only after a run that was not cancelled
		/// and did not fail. Bytes are divided twice by 1024 and shown with two decimals: 5,242,880
		/// bytes gives " - 5.00 MB".
		/// </summary>
		private void calculateSizesBackgroundWorker_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled && e.Error == null)
			{
				assetsSizeLabel.Text = string.Format(" - {0:F2} MB", _assetsSizeBytes / 1024d / 1024d);
				assetsSizeLabel.Visible = true;
			}
		}

		/// <summary>
		/// Starts the size calculation on the first tab change only. The flag stops later tab
		/// changes from starting it again, including while it is still running.
		/// </summary>
		private void tabControl_SelectedPageChanging (object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
		{
			if (!_everRunBW)
			{
				_everRunBW = true;
				calculateSizesBackgroundWorker.RunWorkerAsync();
			}
        }
		#endregion

		#region Fields
	    /// <summary>
	    /// Set once the size worker has been started, and never cleared.
	    /// </summary>
	    private bool _everRunBW;
		/// <summary>
		/// Interval written into the frequency box by the defaults button.
		/// </summary>
		private const int DefaultFrequencyDays = 7;
		/// <summary>
		/// Written by the worker thread and read by the completion handler after the work ends.
		/// </summary>
		private long _assetsSizeBytes;

		/// <summary>
		/// Container for non-visual components such as the popup menu and bar manager, released in
		/// Dispose.
		/// </summary>
		private IContainer components;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomGroup.MyGroupControl ElementsToBackupGroupBox;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit backupCurrentLayoutCheckBox;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeOutputFolderControl;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeTemplatesControl;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeMediaControl;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
		private SolsaRel.Skinning.CustomButton.MySimpleButton CmdDefaults;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupWantBackupControl;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
		private SolsaRel.Skinning.CustomGroup.MyGroupControl BackupDestinationGroupBox;
		private SolsaRel.Skinning.CustomGroup.MyGroupControl BackupScheduleGroupBox;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit BackupDestinationFolderPathControl;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit publishToFtpCheckBox;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit BackupFrequencyDaysControl;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label6;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupDeleteOldBackupsControl;
		private SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl backupConfigurationTabPageSelectorControl;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage1;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage2;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage3;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage4;
		private SolsaRel.Skinning.CustomGroup.MyGroupControl groupControl1;
		private SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton buttonBrowseImageAssetEditor;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu backupLocationPopupMenu;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl assetsSizeLabel;
		private BackgroundWorker calculateSizesBackgroundWorker;
		#endregion

        /// <summary>
        /// Including or excluding media does not affect checkForm, but the shared UI refresh still
        /// runs.
        /// </summary>
        private void BackupIncludeMediaControl_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Refreshes the UI after the templates option changes.
        /// </summary>
        private void BackupIncludeTemplatesControl_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Refreshes the UI after the current-layout option changes.
        /// </summary>
        private void backupCurrentLayoutCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Refreshes the UI after the output-folder option changes.
        /// </summary>
        private void BackupIncludeOutputFolderControl_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

		/// <summary>
		/// Disposes the component container only on an explicit dispose and when it exists, then
		/// lets the base form release its own resources.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires every control. Layout is suspended and each DevExpress control is kept
		/// in its initialisation phase while properties are set, then everything is ended and
		/// resumed at the bottom in the same nesting.
		/// </summary>
		private void InitializeComponent ()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BackupConfigurationForm));
			backupConfigurationTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl();
			tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
			xtraTabPage1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			groupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			BackupWantBackupControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			CmdDefaults = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			xtraTabPage3 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			BackupDestinationGroupBox = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			buttonBrowseImageAssetEditor = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
			backupLocationPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
			barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			barManager = new DevExpress.XtraBars.BarManager(components);
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			publishToFtpCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			BackupDestinationFolderPathControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			xtraTabPage4 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			BackupScheduleGroupBox = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			BackupFrequencyDaysControl = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			BackupDeleteOldBackupsControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			label6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			xtraTabPage2 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			ElementsToBackupGroupBox = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			assetsSizeLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			backupCurrentLayoutCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			BackupIncludeOutputFolderControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			BackupIncludeTemplatesControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			BackupIncludeMediaControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			calculateSizesBackgroundWorker = new BackgroundWorker();
			((ISupportInitialize)(backupConfigurationTabPageSelectorControl)).BeginInit();
			((ISupportInitialize)(tabControl)).BeginInit();
			tabControl.SuspendLayout();
			xtraTabPage1.SuspendLayout();
			((ISupportInitialize)(groupControl1)).BeginInit();
			groupControl1.SuspendLayout();
			((ISupportInitialize)(BackupWantBackupControl.Properties)).BeginInit();
			xtraTabPage3.SuspendLayout();
			((ISupportInitialize)(BackupDestinationGroupBox)).BeginInit();
			BackupDestinationGroupBox.SuspendLayout();
			((ISupportInitialize)(backupLocationPopupMenu)).BeginInit();
			((ISupportInitialize)(barManager)).BeginInit();
			((ISupportInitialize)(publishToFtpCheckBox.Properties)).BeginInit();
			((ISupportInitialize)(BackupDestinationFolderPathControl.Properties)).BeginInit();
			xtraTabPage4.SuspendLayout();
			((ISupportInitialize)(BackupScheduleGroupBox)).BeginInit();
			BackupScheduleGroupBox.SuspendLayout();
			((ISupportInitialize)(BackupFrequencyDaysControl.Properties)).BeginInit();
			((ISupportInitialize)(BackupDeleteOldBackupsControl.Properties)).BeginInit();
			xtraTabPage2.SuspendLayout();
			((ISupportInitialize)(ElementsToBackupGroupBox)).BeginInit();
			ElementsToBackupGroupBox.SuspendLayout();
			((ISupportInitialize)(backupCurrentLayoutCheckBox.Properties)).BeginInit();
			((ISupportInitialize)(BackupIncludeOutputFolderControl.Properties)).BeginInit();
			((ISupportInitialize)(BackupIncludeTemplatesControl.Properties)).BeginInit();
			((ISupportInitialize)(BackupIncludeMediaControl.Properties)).BeginInit();
			((ISupportInitialize)(panelControl1)).BeginInit();
			panelControl1.SuspendLayout();
			formBottomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// backupConfigurationTabPageSelectorControl
			// 
			resources.ApplyResources(backupConfigurationTabPageSelectorControl, "backupConfigurationTabPageSelectorControl");
			backupConfigurationTabPageSelectorControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("backupConfigurationTabPageSelectorControl.Appearance.BackColor")));
			backupConfigurationTabPageSelectorControl.Appearance.Options.UseBackColor = true;
			backupConfigurationTabPageSelectorControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			backupConfigurationTabPageSelectorControl.Name = "backupConfigurationTabPageSelectorControl";
			// 
			// tabControl
			// 
			resources.ApplyResources(tabControl, "tabControl");
			tabControl.Name = "tabControl";
			// The pages are listed in the order 1, 3, 4, 2, and the first of them is selected on
			// open.
			tabControl.SelectedTabPage = xtraTabPage1;
			tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				xtraTabPage1,
				xtraTabPage3,
				xtraTabPage4,
				xtraTabPage2});
			// The page-changing event is what starts the media size calculation.
			tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(tabControl_SelectedPageChanging);
			// 
			// xtraTabPage1
			// 
			xtraTabPage1.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage1.Appearance.PageClient.BackColor")));
			xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
			xtraTabPage1.Controls.Add(groupControl1);
			resources.ApplyResources(xtraTabPage1, "xtraTabPage1");
			xtraTabPage1.Name = "xtraTabPage1";
			// 
			// groupControl1
			// 
			groupControl1.Controls.Add(label1);
			groupControl1.Controls.Add(BackupWantBackupControl);
			groupControl1.Controls.Add(CmdDefaults);
			resources.ApplyResources(groupControl1, "groupControl1");
			groupControl1.HasPadding = true;
			groupControl1.Name = "groupControl1";
			// 
			// label1
			// 
			label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
			label1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// BackupWantBackupControl
			// 
			resources.ApplyResources(BackupWantBackupControl, "BackupWantBackupControl");
			BackupWantBackupControl.Name = "BackupWantBackupControl";
			BackupWantBackupControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupWantBackupControl.Properties.Appearance.Font")));
			BackupWantBackupControl.Properties.Appearance.Options.UseFont = true;
			BackupWantBackupControl.Properties.AutoWidth = true;
			BackupWantBackupControl.Properties.Caption = resources.GetString("BackupWantBackupControl.Properties.Caption");
			BackupWantBackupControl.CheckedChanged += new EventHandler(backupWantBackupControl_CheckedChanged);
			// 
			// CmdDefaults
			// 
			resources.ApplyResources(CmdDefaults, "CmdDefaults");
			CmdDefaults.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdDefaults.Appearance.Font")));
			CmdDefaults.Appearance.Options.UseFont = true;
			CmdDefaults.Name = "CmdDefaults";
			CmdDefaults.WantDrawFocusRectangle = true;
			CmdDefaults.Click += new EventHandler(cmdDefaults_Click);
			// 
			// xtraTabPage3
			// 
			xtraTabPage3.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage3.Appearance.PageClient.BackColor")));
			xtraTabPage3.Appearance.PageClient.Options.UseBackColor = true;
			xtraTabPage3.Controls.Add(BackupDestinationGroupBox);
			resources.ApplyResources(xtraTabPage3, "xtraTabPage3");
			xtraTabPage3.Name = "xtraTabPage3";
			// 
			// BackupDestinationGroupBox
			// 
			BackupDestinationGroupBox.Controls.Add(buttonBrowseImageAssetEditor);
			BackupDestinationGroupBox.Controls.Add(publishToFtpCheckBox);
			BackupDestinationGroupBox.Controls.Add(BackupDestinationFolderPathControl);
			BackupDestinationGroupBox.Controls.Add(label4);
			resources.ApplyResources(BackupDestinationGroupBox, "BackupDestinationGroupBox");
			BackupDestinationGroupBox.HasPadding = true;
			BackupDestinationGroupBox.Name = "BackupDestinationGroupBox";
			// 
			// buttonBrowseImageAssetEditor
			// 
			resources.ApplyResources(buttonBrowseImageAssetEditor, "buttonBrowseImageAssetEditor");
			buttonBrowseImageAssetEditor.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseImageAssetEditor.Appearance.Font")));
			buttonBrowseImageAssetEditor.Appearance.Options.UseFont = true;
			// The browse button opens the popup menu holding the two destination items instead of
			// acting on its own.
			buttonBrowseImageAssetEditor.DropDownControl = backupLocationPopupMenu;
			buttonBrowseImageAssetEditor.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseImageAssetEditor.Image")));
			buttonBrowseImageAssetEditor.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			buttonBrowseImageAssetEditor.Name = "buttonBrowseImageAssetEditor";
			buttonBrowseImageAssetEditor.ShowArrowButton = false;
			// 
			// backupLocationPopupMenu
			// 
			backupLocationPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1),
				new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2)});
			backupLocationPopupMenu.Manager = barManager;
			backupLocationPopupMenu.Name = "backupLocationPopupMenu";
			// 
			// barButtonItem1
			// 
			resources.ApplyResources(barButtonItem1, "barButtonItem1");
			// Item IDs 0 and 1 match the bar manager's MaxItemId of 2 set below.
			barButtonItem1.Id = 0;
			barButtonItem1.Name = "barButtonItem1";
			barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem1_ItemClick);
			// 
			// barButtonItem2
			// 
			resources.ApplyResources(barButtonItem2, "barButtonItem2");
			barButtonItem2.Id = 1;
			barButtonItem2.Name = "barButtonItem2";
			barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem2_ItemClick);
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				barButtonItem1,
				barButtonItem2});
			barManager.MaxItemId = 2;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			// 
			// publishToFtpCheckBox
			// 
			resources.ApplyResources(publishToFtpCheckBox, "publishToFtpCheckBox");
			publishToFtpCheckBox.Name = "publishToFtpCheckBox";
			publishToFtpCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("publishToFtpCheckBox.Properties.Appearance.Font")));
			publishToFtpCheckBox.Properties.Appearance.Options.UseFont = true;
			publishToFtpCheckBox.Properties.AutoWidth = true;
			publishToFtpCheckBox.Properties.Caption = resources.GetString("publishToFtpCheckBox.Properties.Caption");
			publishToFtpCheckBox.CheckedChanged += new EventHandler(publishToFtpCheckBox_CheckedChanged);
			// 
			// BackupDestinationFolderPathControl
			// 
			resources.ApplyResources(BackupDestinationFolderPathControl, "BackupDestinationFolderPathControl");
			BackupDestinationFolderPathControl.Bold = false;
			BackupDestinationFolderPathControl.Name = "BackupDestinationFolderPathControl";
			BackupDestinationFolderPathControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupDestinationFolderPathControl.Properties.Appearance.Font")));
			BackupDestinationFolderPathControl.Properties.Appearance.Options.UseFont = true;
			// Read-only, so the path can change only through the popup items, load or defaults.
			BackupDestinationFolderPathControl.Properties.ReadOnly = true;
			// EditValueChanged, not a key event, drives revalidation, so changes made in code are
			// picked up too.
			BackupDestinationFolderPathControl.EditValueChanged += new EventHandler(backupDestinationFolderPathControl_TextChanged);
			// 
			// label4
			// 
			label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// xtraTabPage4
			// 
			xtraTabPage4.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage4.Appearance.PageClient.BackColor")));
			xtraTabPage4.Appearance.PageClient.Options.UseBackColor = true;
			xtraTabPage4.Controls.Add(BackupScheduleGroupBox);
			resources.ApplyResources(xtraTabPage4, "xtraTabPage4");
			xtraTabPage4.Name = "xtraTabPage4";
			// 
			// BackupScheduleGroupBox
			// 
			BackupScheduleGroupBox.Controls.Add(BackupFrequencyDaysControl);
			BackupScheduleGroupBox.Controls.Add(BackupDeleteOldBackupsControl);
			BackupScheduleGroupBox.Controls.Add(label6);
			BackupScheduleGroupBox.Controls.Add(label5);
			resources.ApplyResources(BackupScheduleGroupBox, "BackupScheduleGroupBox");
			BackupScheduleGroupBox.HasPadding = true;
			BackupScheduleGroupBox.Name = "BackupScheduleGroupBox";
			// 
			// BackupFrequencyDaysControl
			// 
			BackupFrequencyDaysControl.Bold = false;
			resources.ApplyResources(BackupFrequencyDaysControl, "BackupFrequencyDaysControl");
			BackupFrequencyDaysControl.Name = "BackupFrequencyDaysControl";
			BackupFrequencyDaysControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupFrequencyDaysControl.Properties.Appearance.Font")));
			BackupFrequencyDaysControl.Properties.Appearance.Options.UseFont = true;
			// Allows at most three characters in the frequency box; the 1–50 range itself is
			// enforced in checkForm.
			BackupFrequencyDaysControl.Properties.MaxLength = 3;
			BackupFrequencyDaysControl.EditValueChanged += new EventHandler(backupFrequencyDaysControl_TextChanged);
			// 
			// BackupDeleteOldBackupsControl
			// 
			resources.ApplyResources(BackupDeleteOldBackupsControl, "BackupDeleteOldBackupsControl");
			BackupDeleteOldBackupsControl.Name = "BackupDeleteOldBackupsControl";
			BackupDeleteOldBackupsControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupDeleteOldBackupsControl.Properties.Appearance.Font")));
			BackupDeleteOldBackupsControl.Properties.Appearance.Options.UseFont = true;
			BackupDeleteOldBackupsControl.Properties.AutoWidth = true;
			// This check box has no change handler, so toggling it does not trigger a UI refresh.
			BackupDeleteOldBackupsControl.Properties.Caption = resources.GetString("BackupDeleteOldBackupsControl.Properties.Caption");
			// 
			// label6
			// 
			label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// label5
			// 
			label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// xtraTabPage2
			// 
			xtraTabPage2.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage2.Appearance.PageClient.BackColor")));
			xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
			xtraTabPage2.Controls.Add(ElementsToBackupGroupBox);
			resources.ApplyResources(xtraTabPage2, "xtraTabPage2");
			xtraTabPage2.Name = "xtraTabPage2";
			// 
			// ElementsToBackupGroupBox
			// 
			ElementsToBackupGroupBox.Controls.Add(assetsSizeLabel);
			ElementsToBackupGroupBox.Controls.Add(backupCurrentLayoutCheckBox);
			ElementsToBackupGroupBox.Controls.Add(BackupIncludeOutputFolderControl);
			ElementsToBackupGroupBox.Controls.Add(BackupIncludeTemplatesControl);
			ElementsToBackupGroupBox.Controls.Add(BackupIncludeMediaControl);
			ElementsToBackupGroupBox.Controls.Add(label2);
			resources.ApplyResources(ElementsToBackupGroupBox, "ElementsToBackupGroupBox");
			ElementsToBackupGroupBox.HasPadding = true;
			ElementsToBackupGroupBox.Name = "ElementsToBackupGroupBox";
			// 
			// assetsSizeLabel
			// 
			assetsSizeLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("assetsSizeLabel.Appearance.Font")));
			assetsSizeLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("assetsSizeLabel.Appearance.ForeColor")));
			assetsSizeLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			assetsSizeLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(assetsSizeLabel, "assetsSizeLabel");
			assetsSizeLabel.Name = "assetsSizeLabel";
			// 
			// backupCurrentLayoutCheckBox
			// 
			resources.ApplyResources(backupCurrentLayoutCheckBox, "backupCurrentLayoutCheckBox");
			backupCurrentLayoutCheckBox.Name = "backupCurrentLayoutCheckBox";
			backupCurrentLayoutCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("backupCurrentLayoutCheckBox.Properties.Appearance.Font")));
			backupCurrentLayoutCheckBox.Properties.Appearance.Options.UseFont = true;
			backupCurrentLayoutCheckBox.Properties.AutoWidth = true;
			backupCurrentLayoutCheckBox.Properties.Caption = resources.GetString("backupCurrentLayoutCheckBox.Properties.Caption");
			backupCurrentLayoutCheckBox.CheckedChanged += new EventHandler(backupCurrentLayoutCheckBox_CheckedChanged);
			// 
			// BackupIncludeOutputFolderControl
			// 
			resources.ApplyResources(BackupIncludeOutputFolderControl, "BackupIncludeOutputFolderControl");
			BackupIncludeOutputFolderControl.Name = "BackupIncludeOutputFolderControl";
			BackupIncludeOutputFolderControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeOutputFolderControl.Properties.Appearance.Font")));
			BackupIncludeOutputFolderControl.Properties.Appearance.Options.UseFont = true;
			BackupIncludeOutputFolderControl.Properties.AutoWidth = true;
			BackupIncludeOutputFolderControl.Properties.Caption = resources.GetString("BackupIncludeOutputFolderControl.Properties.Caption");
			BackupIncludeOutputFolderControl.CheckedChanged += new EventHandler(BackupIncludeOutputFolderControl_CheckedChanged);
			// 
			// BackupIncludeTemplatesControl
			// 
			resources.ApplyResources(BackupIncludeTemplatesControl, "BackupIncludeTemplatesControl");
			BackupIncludeTemplatesControl.Name = "BackupIncludeTemplatesControl";
			BackupIncludeTemplatesControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeTemplatesControl.Properties.Appearance.Font")));
			BackupIncludeTemplatesControl.Properties.Appearance.Options.UseFont = true;
			BackupIncludeTemplatesControl.Properties.AutoWidth = true;
			BackupIncludeTemplatesControl.Properties.Caption = resources.GetString("BackupIncludeTemplatesControl.Properties.Caption");
			BackupIncludeTemplatesControl.CheckedChanged += new EventHandler(BackupIncludeTemplatesControl_CheckedChanged);
			// 
			// BackupIncludeMediaControl
			// 
			resources.ApplyResources(BackupIncludeMediaControl, "BackupIncludeMediaControl");
			BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
			BackupIncludeMediaControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeMediaControl.Properties.Appearance.Font")));
			BackupIncludeMediaControl.Properties.Appearance.Options.UseFont = true;
			BackupIncludeMediaControl.Properties.AutoWidth = true;
			BackupIncludeMediaControl.Properties.Caption = resources.GetString("BackupIncludeMediaControl.Properties.Caption");
			BackupIncludeMediaControl.CheckedChanged += new EventHandler(BackupIncludeMediaControl_CheckedChanged);
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
			label2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			label2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			label2.Name = "label2";
			// 
			// panelControl1
			// 
			panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(tabControl);
			panelControl1.Controls.Add(backupConfigurationTabPageSelectorControl);
			resources.ApplyResources(panelControl1, "panelControl1");
			panelControl1.Name = "panelControl1";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			buttonCancel.Appearance.Options.UseFont = true;
			// Cancel closes the dialog without calling storeFormValues, so nothing is written.
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.WantDrawFocusRectangle = true;
			// Click validates and stores; on failure the handler overrides the button's OK result.
			buttonOK.Click += new EventHandler(cmdOK_Click);
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonOK);
			resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
			// The bottom panel is pinned to a height of 46 pixels.
			formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
			formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			formBottomPanel1.Name = "formBottomPanel1";
			// 
			// calculateSizesBackgroundWorker
			// 
			calculateSizesBackgroundWorker.WorkerSupportsCancellation = true;
			calculateSizesBackgroundWorker.DoWork += new DoWorkEventHandler(calculateSizesBackgroundWorker_DoWork);
			calculateSizesBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculateSizesBackgroundWorker_RunWorkerCompleted);
			// 
			// BackupConfigurationForm
			// 
			AcceptButton = buttonOK;
			Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupConfigurationForm.Appearance.Font")));
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			// Escape triggers the Cancel button and closes without saving.
			CancelButton = buttonCancel;
			resources.ApplyResources(this, "$this");
			Controls.Add(panelControl1);
			Controls.Add(formBottomPanel1);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "BackupConfigurationForm";
			ShowInTaskbar = false;
			// The closing handler cancels the size worker; the load handler fills the controls
			// once the form is shown.
			FormClosing += new FormClosingEventHandler(createBackupForm_FormClosing);
			Load += new EventHandler(createBackupForm_Load);
			((ISupportInitialize)(backupConfigurationTabPageSelectorControl)).EndInit();
			((ISupportInitialize)(tabControl)).EndInit();
			tabControl.ResumeLayout(false);
			xtraTabPage1.ResumeLayout(false);
			((ISupportInitialize)(groupControl1)).EndInit();
			groupControl1.ResumeLayout(false);
			groupControl1.PerformLayout();
			((ISupportInitialize)(BackupWantBackupControl.Properties)).EndInit();
			xtraTabPage3.ResumeLayout(false);
			((ISupportInitialize)(BackupDestinationGroupBox)).EndInit();
			BackupDestinationGroupBox.ResumeLayout(false);
			BackupDestinationGroupBox.PerformLayout();
			((ISupportInitialize)(backupLocationPopupMenu)).EndInit();
			((ISupportInitialize)(barManager)).EndInit();
			((ISupportInitialize)(publishToFtpCheckBox.Properties)).EndInit();
			((ISupportInitialize)(BackupDestinationFolderPathControl.Properties)).EndInit();
			xtraTabPage4.ResumeLayout(false);
			((ISupportInitialize)(BackupScheduleGroupBox)).EndInit();
			BackupScheduleGroupBox.ResumeLayout(false);
			BackupScheduleGroupBox.PerformLayout();
			((ISupportInitialize)(BackupFrequencyDaysControl.Properties)).EndInit();
			((ISupportInitialize)(BackupDeleteOldBackupsControl.Properties)).EndInit();
			xtraTabPage2.ResumeLayout(false);
			((ISupportInitialize)(ElementsToBackupGroupBox)).EndInit();
			ElementsToBackupGroupBox.ResumeLayout(false);
			ElementsToBackupGroupBox.PerformLayout();
			((ISupportInitialize)(backupCurrentLayoutCheckBox.Properties)).EndInit();
			((ISupportInitialize)(BackupIncludeOutputFolderControl.Properties)).EndInit();
			((ISupportInitialize)(BackupIncludeTemplatesControl.Properties)).EndInit();
			((ISupportInitialize)(BackupIncludeMediaControl.Properties)).EndInit();
			((ISupportInitialize)(panelControl1)).EndInit();
			panelControl1.ResumeLayout(false);
			formBottomPanel1.ResumeLayout(false);
			// The form's own layout is resumed last, after all nested containers, without forcing
			// an extra layout pass.
			ResumeLayout(false);
		}
	}
}
