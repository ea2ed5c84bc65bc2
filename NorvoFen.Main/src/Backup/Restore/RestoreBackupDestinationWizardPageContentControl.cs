/*
 * Wizard page where the user names the website a backup is restored as. Until the user types,
 * picking an archive fills the box with the archive's name, made unique within the projects
 * folder. Typing once stops this auto-fill for good. The trimmed name is what enables Next and
 * what FillInfos hands to the restore worker.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Files;

namespace NorvoFen.Main.Backup.Restore
{
    public class RestoreBackupDestinationWizardPageContentControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
	{
		private System.ComponentModel.IContainer components = null;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit NewFolderNameTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl NewFolderNameLabel;
		private RestoreBackupSkinnedWizardForm _owner;

		private bool _ignoreTextChange;
		private bool _everChangedTextManually;

		public RestoreBackupDestinationWizardPageContentControl()
		{
			InitializeComponent();
		}

		public bool CanNext()
		{
			// Trimmed first, so a name of only spaces such as "   " counts as empty and blocks
			// Next.
			return !string.IsNullOrEmpty(this.NewFolderNameTextBox.Text.Trim());
		}

		internal void FillInfos(RestoreBackupSkinnedWizardForm.RestoreWorkerInformation ei)
		{
			ei.NewWebsiteName = this.NewFolderNameTextBox.Text.Trim();
		}

		public void Initialize(RestoreBackupSkinnedWizardForm owner)
		{
			this._owner = owner;
		}

		private void NewFolderNameTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// Programmatic fills set _ignoreTextChange, so only real typing marks the name as
			// chosen by hand.
			if (_ignoreTextChange == false)
			{
				_everChangedTextManually = true;
				this.PerformUpdateUI(null);
			}
		}

		public void NotifySelectedPageChanged(BackupArchiveFileInfo selectedItem)
		{
			// After any manual edit, choosing another archive leaves the typed name as it is.
			if (_everChangedTextManually == false && selectedItem != null)
			{
				_ignoreTextChange = true;
				try
				{
					var uniqueFolderName = ProducerFileHelper.GetUniqueFolderNameInFolder(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.ProjectsFolder.FullName, selectedItem.Name);
					// The helper returns a path, and only its last segment is shown as the name.
					this.NewFolderNameTextBox.Text = ZlpPathHelper.GetFileNameFromFilePath(uniqueFolderName);
					this.NewFolderNameTextBox.Focus();
					// Places the caret at the end of the filled name with nothing selected.
					this.NewFolderNameTextBox.SelectionStart = this.NewFolderNameTextBox.Text.Length;
					this.NewFolderNameTextBox.SelectionLength = 0;
				}
				finally
				{
					// Reset in finally, so a failing lookup does not leave later typing ignored.
					_ignoreTextChange = false;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.NewFolderNameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.NewFolderNameLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// NewFolderNameTextBox
			// 
			this.NewFolderNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.NewFolderNameTextBox.CueText = null;
			this.NewFolderNameTextBox.Location = new System.Drawing.Point(0, 25);
			this.NewFolderNameTextBox.Name = "NewFolderNameTextBox";
			this.NewFolderNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.NewFolderNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.NewFolderNameTextBox.Properties.Appearance.Options.UseFont = true;
			this.NewFolderNameTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.NewFolderNameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.NewFolderNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.NewFolderNameTextBox.Properties.AutoHeight = false;
			this.NewFolderNameTextBox.Properties.NullValuePrompt = null;
			this.NewFolderNameTextBox.Size = new System.Drawing.Size(338, 30);
			this.NewFolderNameTextBox.TabIndex = 5;
			this.NewFolderNameTextBox.EditValueChanged += new System.EventHandler(this.NewFolderNameTextBox_EditValueChanged);
			// 
			// NewFolderNameLabel
			// 
			this.NewFolderNameLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.NewFolderNameLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.NewFolderNameLabel.Appearance.Options.UseFont = true;
			this.NewFolderNameLabel.Appearance.Options.UseForeColor = true;
			this.NewFolderNameLabel.IsGrayed = false;
			this.NewFolderNameLabel.Location = new System.Drawing.Point(0, 3);
			this.NewFolderNameLabel.Name = "NewFolderNameLabel";
			this.NewFolderNameLabel.Size = new System.Drawing.Size(219, 19);
			this.NewFolderNameLabel.TabIndex = 4;
			this.NewFolderNameLabel.Text = "Als Website-Name wiederherstellen:";
			// 
			// RestoreBackupDestinationWizardPageContentControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.NewFolderNameTextBox);
			this.Controls.Add(this.NewFolderNameLabel);
			this.Name = "RestoreBackupDestinationWizardPageContentControl";
			this.Size = new System.Drawing.Size(338, 79);
			((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
