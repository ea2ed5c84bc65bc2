/*
 * Shows a dialog where the user picks which parts of the current web project go into a backup and
 * whether to publish it to one of the project's publishing servers, then runs the backup on a
 * background worker behind a progress window. On load it fills the server list and restores each
 * checkbox from per-user saved values, falling back to the backup manager's settings. On closing
 * it writes those values back. DoUpdateUI keeps the server list enabled only while publishing is
 * checked. The backup date and project settings are stored only when the backup ends without error
 * or cancellation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Persistance;

using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.UI.Backup
{
	public class CreateBackupForm : DevExpressXtraFormBase
	{
		public CreateBackupForm()
		{
			InitializeComponent();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Updates are skipped once the host is exiting, or when the controller says this
			// update information should not be handled.
			if (!MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				// The server list is usable only while publishing is checked; cmdOK_Click also
				// ignores the selection when publishing is unchecked.
				ftpServerComboBox.Enabled = publishToFtpCheckBox.Checked;
			}
		}

		#region Event Handlers

		private void createBackupForm_Load(object sender, EventArgs e)
		{
			// The handler reads the running host's project, so nothing is loaded in the designer.
			if (!DesignMode)
			{
				PersistanceHelper.RestoreState(this);
				CenterToParent();

				var wp = MainHost.Current.WebProject;

				// The list is rebuilt from the project's publishing servers each time the form
				// loads.
				ftpServerComboBox.Properties.Items.Clear();
				foreach (var publishingServer in wp.Settings.PublishingServers)
					ftpServerComboBox.Properties.Items.Add(publishingServer);

				var user = MainHost.Current.WebProject.Settings.CurrentUser;
				// Each checkbox takes the value saved under its key for the current user, or the
				// backup manager's value if none was saved. These keys must match the ones written
				// in createBackupForm_FormClosing.
				BackupIncludeMediaControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "BackupIncludeMediaControl.Checked", wp.BackupManager.ScheduledBackupIncludeMedia));
				BackupIncludeTemplatesControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "BackupIncludeTemplatesControl.Checked", wp.BackupManager.ScheduledBackupIncludeTemplates));
				BackupIncludeOutputFolderControl.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "BackupIncludeOutputFolderControl.Checked", wp.BackupManager.ScheduledBackupIncludeOutputFolder));
				backupCurrentLayoutCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "backupCurrentLayoutCheckBox.Checked", wp.BackupManager.BackupCurrentLayoutFolder));
				publishToFtpCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "publishToFtpCheckBox.Checked", wp.BackupManager.PublishToFtp));
				// The server choice is not kept per user; it comes from the backup manager.
				// Matching is by ID, so a server object with the same ID selects the list entry
				// even if it is a different instance.
				var ps = wp.BackupManager.WebPublishingServer;
				if (ps == null)
				{
					ftpServerComboBox.SelectedIndex = -1;
				}
				else
				{
					foreach (WebPublishingServer il in ftpServerComboBox.Properties.Items)
					{
						if (il.ID == ps.ID)
						{
							ftpServerComboBox.SelectedItem = il;
							break;
						}
					}
				}

				// Refreshes the server list's enabled state after the checkboxes have been
				// restored.
				PerformUpdateUI();
			}
		}

		private void createBackupForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only the five checkbox states are saved; the selected server is not.
			PersistanceHelper.SaveState(this);
			var user = MainHost.Current.WebProject.Settings.CurrentUser;
			PersistanceHelper.SaveValue(user, "BackupIncludeMediaControl.Checked", BackupIncludeMediaControl.Checked);
			PersistanceHelper.SaveValue(user, "BackupIncludeTemplatesControl.Checked", BackupIncludeTemplatesControl.Checked);
			PersistanceHelper.SaveValue(user, "BackupIncludeOutputFolderControl.Checked", BackupIncludeOutputFolderControl.Checked);
			PersistanceHelper.SaveValue(user, "backupCurrentLayoutCheckBox.Checked", backupCurrentLayoutCheckBox.Checked);
			PersistanceHelper.SaveValue(user, "publishToFtpCheckBox.Checked", publishToFtpCheckBox.Checked);
			user.Flush();
		}

		private void cmdDefaults_Click(object sender, EventArgs e)
		{
			// The publish checkbox and server choice are left unchanged by the defaults.
			BackupIncludeMediaControl.Checked = true;
			BackupIncludeTemplatesControl.Checked = true;
			BackupIncludeOutputFolderControl.Checked = false;
			backupCurrentLayoutCheckBox.Checked = true;
			PerformUpdateUI();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// The options are read here on the UI thread because the worker delegate captures
			// these locals instead of touching controls.
			var includeMedia = BackupIncludeMediaControl.Checked;
			var includeTemplates = BackupIncludeTemplatesControl.Checked;
			var includeOutputFolder = BackupIncludeOutputFolderControl.Checked;
			var includeCurrentLayout = backupCurrentLayoutCheckBox.Checked;
			// wps is null when publishing is unchecked or no server is selected, for example when
			// the box is checked but SelectedIndex is -1.
			var wps = publishToFtpCheckBox.Checked && ftpServerComboBox.SelectedIndex >= 0 ?
				(NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer)ftpServerComboBox.SelectedItem : null;

			bool canceled = false;

			MainHost host = MainHost.Current;
			DoWorkEventHandler doWorkHandler = delegate (object s, DoWorkEventArgs args)
			{
				BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)s;

				MainHost.Current.WebProject.BackupManager.CreateBackup(
					MainHost.Current.WebProject.BackupManager.DestinationFolderPath,
					includeMedia, includeTemplates, includeOutputFolder, includeCurrentLayout, wps, delegate (object a)
					{
						// CreateBackup calls this callback and stops when it returns Cancel, which
						// happens once the worker has a pending cancellation.
						if (bw.CancellationPending)
							return CancelMode.Cancel;
						else
							return CancelMode.Normal;
					}, OutputInformation.All);
			};

			RunWorkerCompletedEventHandler completedHandler = delegate (object s, RunWorkerCompletedEventArgs args)
			{
				// Errors other than CancelOperationException are rethrown, while a cancel
				// exception or a cancelled run sets canceled instead.
				if (args.Error != null && !(args.Error is CancelOperationException))
					throw args.Error;

				if (args.Error != null || args.Cancelled) 
					canceled = true;
			};

			// The block body is empty. The later check of canceled depends on completedHandler
			// having set it.
			using (new BackgroundWorkerLongProgressGui(
				host, doWorkHandler, completedHandler,
				NorvoFen.Main.Properties.Resources.Str_UIBackup_BackupIsBeingCreated,
				BackgroundWorkerLongProgressGui.CancellationMode.UserAndProgramCanCancel))
			{
			}

			if (canceled)
			{
				// buttonOK carries DialogResult.OK, so resetting it to None keeps the dialog open
				// after a cancelled backup.
				DialogResult = DialogResult.None;
				return;
			}

			// Only a completed backup records the date, which is then stored with the project
			// settings.
			MainHost.Current.WebProject.BackupManager.LastScheduledBackupDate = DateTime.Now;
			MainHost.Current.WebProject.Settings.Store(OutputInformation.All);

			MainHost.Current.MessageBoxShow(this, Properties.Resources.Str_UIBackup_SuccessfullyCreatedBackup, NorvoFen.RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle,
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
		/// <summary>
		/// Toggling publishing re-runs DoUpdateUI so the server list is enabled or disabled to
		/// match.
		/// </summary>
		private void publishToFtpCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private DevExpress.XtraEditors.SimpleButton CmdDefaults;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.GroupControl BackupDestinationGroupBox;
		private DevExpress.XtraEditors.GroupControl ElementsToBackupGroupBox;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.ComboBoxEdit ftpServerComboBox;
		private DevExpress.XtraEditors.CheckEdit publishToFtpCheckBox;
		private DevExpress.XtraEditors.CheckEdit backupCurrentLayoutCheckBox;
		private DevExpress.XtraEditors.CheckEdit BackupIncludeOutputFolderControl;
		private DevExpress.XtraEditors.CheckEdit BackupIncludeTemplatesControl;
		private DevExpress.XtraEditors.CheckEdit BackupIncludeMediaControl;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBackupForm));
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.CmdDefaults = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.BackupDestinationGroupBox = new DevExpress.XtraEditors.GroupControl();
			this.ftpServerComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.publishToFtpCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.ElementsToBackupGroupBox = new DevExpress.XtraEditors.GroupControl();
			this.backupCurrentLayoutCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.BackupIncludeOutputFolderControl = new DevExpress.XtraEditors.CheckEdit();
			this.BackupIncludeTemplatesControl = new DevExpress.XtraEditors.CheckEdit();
			this.BackupIncludeMediaControl = new DevExpress.XtraEditors.CheckEdit();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).BeginInit();
			this.BackupDestinationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ftpServerComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).BeginInit();
			this.ElementsToBackupGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// CmdDefaults
			// 
			resources.ApplyResources(this.CmdDefaults, "CmdDefaults");
			this.CmdDefaults.Name = "CmdDefaults";
			this.CmdDefaults.Click += new System.EventHandler(this.cmdDefaults_Click);
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
			this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.BackupDestinationGroupBox);
			this.panelControl1.Controls.Add(this.ElementsToBackupGroupBox);
			this.panelControl1.Controls.Add(this.buttonCancel);
			this.panelControl1.Controls.Add(this.buttonOK);
			this.panelControl1.Name = "panelControl1";
			// 
			// BackupDestinationGroupBox
			// 
			resources.ApplyResources(this.BackupDestinationGroupBox, "BackupDestinationGroupBox");
			this.BackupDestinationGroupBox.Controls.Add(this.ftpServerComboBox);
			this.BackupDestinationGroupBox.Controls.Add(this.publishToFtpCheckBox);
			this.BackupDestinationGroupBox.Name = "BackupDestinationGroupBox";
			// 
			// ftpServerComboBox
			// 
			resources.ApplyResources(this.ftpServerComboBox, "ftpServerComboBox");
			this.ftpServerComboBox.Name = "ftpServerComboBox";
			this.ftpServerComboBox.Properties.AccessibleDescription = resources.GetString("ftpServerComboBox.Properties.AccessibleDescription");
			this.ftpServerComboBox.Properties.AccessibleName = resources.GetString("ftpServerComboBox.Properties.AccessibleName");
			this.ftpServerComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("ftpServerComboBox.Properties.AutoHeight")));
			this.ftpServerComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ftpServerComboBox.Properties.Buttons"))))});
			this.ftpServerComboBox.Properties.NullValuePrompt = resources.GetString("ftpServerComboBox.Properties.NullValuePrompt");
			this.ftpServerComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ftpServerComboBox.Properties.NullValuePromptShowForEmptyValue")));
			this.ftpServerComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// publishToFtpCheckBox
			// 
			resources.ApplyResources(this.publishToFtpCheckBox, "publishToFtpCheckBox");
			this.publishToFtpCheckBox.Name = "publishToFtpCheckBox";
			this.publishToFtpCheckBox.Properties.AccessibleDescription = resources.GetString("publishToFtpCheckBox.Properties.AccessibleDescription");
			this.publishToFtpCheckBox.Properties.AccessibleName = resources.GetString("publishToFtpCheckBox.Properties.AccessibleName");
			this.publishToFtpCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("publishToFtpCheckBox.Properties.AutoHeight")));
			this.publishToFtpCheckBox.Properties.AutoWidth = true;
			this.publishToFtpCheckBox.Properties.Caption = resources.GetString("publishToFtpCheckBox.Properties.Caption");
			this.publishToFtpCheckBox.Properties.DisplayValueChecked = resources.GetString("publishToFtpCheckBox.Properties.DisplayValueChecked");
			this.publishToFtpCheckBox.Properties.DisplayValueGrayed = resources.GetString("publishToFtpCheckBox.Properties.DisplayValueGrayed");
			this.publishToFtpCheckBox.Properties.DisplayValueUnchecked = resources.GetString("publishToFtpCheckBox.Properties.DisplayValueUnchecked");
			this.publishToFtpCheckBox.CheckedChanged += new System.EventHandler(this.publishToFtpCheckBox_CheckedChanged);
			// 
			// ElementsToBackupGroupBox
			// 
			resources.ApplyResources(this.ElementsToBackupGroupBox, "ElementsToBackupGroupBox");
			this.ElementsToBackupGroupBox.Controls.Add(this.backupCurrentLayoutCheckBox);
			this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeOutputFolderControl);
			this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeTemplatesControl);
			this.ElementsToBackupGroupBox.Controls.Add(this.BackupIncludeMediaControl);
			this.ElementsToBackupGroupBox.Controls.Add(this.label2);
			this.ElementsToBackupGroupBox.Controls.Add(this.CmdDefaults);
			this.ElementsToBackupGroupBox.Name = "ElementsToBackupGroupBox";
			// 
			// backupCurrentLayoutCheckBox
			// 
			resources.ApplyResources(this.backupCurrentLayoutCheckBox, "backupCurrentLayoutCheckBox");
			this.backupCurrentLayoutCheckBox.Name = "backupCurrentLayoutCheckBox";
			this.backupCurrentLayoutCheckBox.Properties.AccessibleDescription = resources.GetString("backupCurrentLayoutCheckBox.Properties.AccessibleDescription");
			this.backupCurrentLayoutCheckBox.Properties.AccessibleName = resources.GetString("backupCurrentLayoutCheckBox.Properties.AccessibleName");
			this.backupCurrentLayoutCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("backupCurrentLayoutCheckBox.Properties.AutoHeight")));
			this.backupCurrentLayoutCheckBox.Properties.AutoWidth = true;
			this.backupCurrentLayoutCheckBox.Properties.Caption = resources.GetString("backupCurrentLayoutCheckBox.Properties.Caption");
			this.backupCurrentLayoutCheckBox.Properties.DisplayValueChecked = resources.GetString("backupCurrentLayoutCheckBox.Properties.DisplayValueChecked");
			this.backupCurrentLayoutCheckBox.Properties.DisplayValueGrayed = resources.GetString("backupCurrentLayoutCheckBox.Properties.DisplayValueGrayed");
			this.backupCurrentLayoutCheckBox.Properties.DisplayValueUnchecked = resources.GetString("backupCurrentLayoutCheckBox.Properties.DisplayValueUnchecked");
			// 
			// BackupIncludeOutputFolderControl
			// 
			resources.ApplyResources(this.BackupIncludeOutputFolderControl, "BackupIncludeOutputFolderControl");
			this.BackupIncludeOutputFolderControl.Name = "BackupIncludeOutputFolderControl";
			this.BackupIncludeOutputFolderControl.Properties.AccessibleDescription = resources.GetString("BackupIncludeOutputFolderControl.Properties.AccessibleDescription");
			this.BackupIncludeOutputFolderControl.Properties.AccessibleName = resources.GetString("BackupIncludeOutputFolderControl.Properties.AccessibleName");
			this.BackupIncludeOutputFolderControl.Properties.AutoHeight = ((bool)(resources.GetObject("BackupIncludeOutputFolderControl.Properties.AutoHeight")));
			this.BackupIncludeOutputFolderControl.Properties.AutoWidth = true;
			this.BackupIncludeOutputFolderControl.Properties.Caption = resources.GetString("BackupIncludeOutputFolderControl.Properties.Caption");
			this.BackupIncludeOutputFolderControl.Properties.DisplayValueChecked = resources.GetString("BackupIncludeOutputFolderControl.Properties.DisplayValueChecked");
			this.BackupIncludeOutputFolderControl.Properties.DisplayValueGrayed = resources.GetString("BackupIncludeOutputFolderControl.Properties.DisplayValueGrayed");
			this.BackupIncludeOutputFolderControl.Properties.DisplayValueUnchecked = resources.GetString("BackupIncludeOutputFolderControl.Properties.DisplayValueUnchecked");
			// 
			// BackupIncludeTemplatesControl
			// 
			resources.ApplyResources(this.BackupIncludeTemplatesControl, "BackupIncludeTemplatesControl");
			this.BackupIncludeTemplatesControl.Name = "BackupIncludeTemplatesControl";
			this.BackupIncludeTemplatesControl.Properties.AccessibleDescription = resources.GetString("BackupIncludeTemplatesControl.Properties.AccessibleDescription");
			this.BackupIncludeTemplatesControl.Properties.AccessibleName = resources.GetString("BackupIncludeTemplatesControl.Properties.AccessibleName");
			this.BackupIncludeTemplatesControl.Properties.AutoHeight = ((bool)(resources.GetObject("BackupIncludeTemplatesControl.Properties.AutoHeight")));
			this.BackupIncludeTemplatesControl.Properties.AutoWidth = true;
			this.BackupIncludeTemplatesControl.Properties.Caption = resources.GetString("BackupIncludeTemplatesControl.Properties.Caption");
			this.BackupIncludeTemplatesControl.Properties.DisplayValueChecked = resources.GetString("BackupIncludeTemplatesControl.Properties.DisplayValueChecked");
			this.BackupIncludeTemplatesControl.Properties.DisplayValueGrayed = resources.GetString("BackupIncludeTemplatesControl.Properties.DisplayValueGrayed");
			this.BackupIncludeTemplatesControl.Properties.DisplayValueUnchecked = resources.GetString("BackupIncludeTemplatesControl.Properties.DisplayValueUnchecked");
			// 
			// BackupIncludeMediaControl
			// 
			resources.ApplyResources(this.BackupIncludeMediaControl, "BackupIncludeMediaControl");
			this.BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
			this.BackupIncludeMediaControl.Properties.AccessibleDescription = resources.GetString("BackupIncludeMediaControl.Properties.AccessibleDescription");
			this.BackupIncludeMediaControl.Properties.AccessibleName = resources.GetString("BackupIncludeMediaControl.Properties.AccessibleName");
			this.BackupIncludeMediaControl.Properties.AutoHeight = ((bool)(resources.GetObject("BackupIncludeMediaControl.Properties.AutoHeight")));
			this.BackupIncludeMediaControl.Properties.AutoWidth = true;
			this.BackupIncludeMediaControl.Properties.Caption = resources.GetString("BackupIncludeMediaControl.Properties.Caption");
			this.BackupIncludeMediaControl.Properties.DisplayValueChecked = resources.GetString("BackupIncludeMediaControl.Properties.DisplayValueChecked");
			this.BackupIncludeMediaControl.Properties.DisplayValueGrayed = resources.GetString("BackupIncludeMediaControl.Properties.DisplayValueGrayed");
			this.BackupIncludeMediaControl.Properties.DisplayValueUnchecked = resources.GetString("BackupIncludeMediaControl.Properties.DisplayValueUnchecked");
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
			this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
			this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
			this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
			this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
			this.label2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.label2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.label2.Name = "label2";
			// 
			// CreateBackupForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CreateBackupForm.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CreateBackupForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CreateBackupForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panelControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateBackupForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.createBackupForm_FormClosing);
			this.Load += new System.EventHandler(this.createBackupForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).EndInit();
			this.BackupDestinationGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ftpServerComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).EndInit();
			this.ElementsToBackupGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
