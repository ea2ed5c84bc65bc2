/*
 * Lets the user choose which web projects go into a portable package: either all loaded projects
 * or a checked subset. InitiallyFillLists starts a background worker that loads the project paths
 * into _projectPaths and then signals _branchesWait, whether loading succeeds or throws. When the
 * page is changing, checkFillProjectPaths waits up to five seconds for that signal and fills the
 * list. FillInfos copies the chosen paths into the packaging information, while CanNext and
 * DoUpdateUI keep navigation and buttons in step with the two radio options.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase.ThreadPooling;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Tools.Portable
{
	public class MakePortableProjectsWizardContentControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Set by the worker after loading ends, so the UI thread can block until _projectPaths has
		/// been written.
		/// </summary>
		private readonly ManualResetEventSlim _branchesWait = new ManualResetEventSlim(false);
		/// <summary>
		/// Written on the worker thread and read on the UI thread after waiting on _branchesWait;
		/// stays null if loading throws or has not finished.
		/// </summary>
		private ZlpFileOrDirectoryInfo[] _projectPaths;

		private System.ComponentModel.IContainer components = null;

		public MakePortableProjectsWizardContentControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Subset mode with zero checked items returns false, so the wizard cannot move on with an
		/// empty selection.
		/// </summary>
		public bool CanNext()
		{
			return allProjectsCheckEdit.Checked || (certainProjectsCheckEdit.Checked && projectsToIncludeCheckedListBox.CheckedItems.Count > 0);
		}

		public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
		{
			if (DesignModeHelper.IsDesignMode || AppHost.MainHost.Instance.IsExiting)
			{
				return;
			}

			if (!UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);

			// With no items, 0 != 0 is false, so select-all starts disabled; it is enabled only
			// while some item is unchecked.
			buttonSelectAllProjects.Enabled = projectsToIncludeCheckedListBox.CheckedItems.Count != projectsToIncludeCheckedListBox.ItemCount;

			buttonSelectNoProjects.Enabled = projectsToIncludeCheckedListBox.CheckedItems.Count > 0;

			projectsToIncludeCheckedListBox.Enabled = certainProjectsCheckEdit.Checked;

			// These AND with the values computed above, so both buttons are off whenever the
			// subset option is not chosen.
			buttonSelectAllProjects.Enabled = buttonSelectAllProjects.Enabled && certainProjectsCheckEdit.Checked;
			buttonSelectNoProjects.Enabled = buttonSelectNoProjects.Enabled && certainProjectsCheckEdit.Checked;
		}

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			preLoadBackgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Call only once the list no longer needs filling, because checkFillProjectPaths waits on
		/// this handle.
		/// </summary>
		public void NotifyClosing()
		{
			_branchesWait.Dispose();
		}

		private void checkFillProjectPaths()
		{
			// Fills only while empty, so the user's checks survive repeated page changes.
			if (projectsToIncludeCheckedListBox.Items.Count == 0)
			{
				List<CheckedListBoxItem> list = new List<CheckedListBoxItem>();

				// Blocks the UI thread for up to 5000 ms; if _projectPaths is still null, the list
				// stays empty and a later call tries again.
				ThreadingHelper.SafeWaitOne(_branchesWait, 5000);

				if (_projectPaths == null)
				{
					return;
				}

				WebProjectHelper webProjectHelper = new WebProjectHelper();
				foreach (ZlpFileOrDirectoryInfo projectPath in _projectPaths)
				{
					string normalizedProjectPath = WebProjectHelper.NormalizeWebProjectPath(projectPath);
					string projectName = webProjectHelper.IntelliGetWebProjectName(projectPath);

					// The value holds the normalized path that getProjectPathsToCopy turns back
					// into a path object; the name is the displayed text.
					list.Add(new CheckedListBoxItem(normalizedProjectPath, projectName));
				}

				projectsToIncludeCheckedListBox.Items.AddRange(list.ToArray());

				// A lone project is pre-checked, so CanNext passes in subset mode without an extra
				// click.
				if (projectsToIncludeCheckedListBox.Items.Count == 1)
				{
					projectsToIncludeCheckedListBox.Items[0].CheckState = CheckState.Checked;
				}
			}
		}

		private void preLoadBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			AppHost.MainHost.Instance.ApplyCulture();

			try
			{
				PortablePackagingController portablePackagingController = new PortablePackagingController();
				_projectPaths = portablePackagingController.GetProjectPaths(); // pfade welche projekte
			}
			finally
			{
				// Runs in finally, so waiters are released even when GetProjectPaths throws.
				_branchesWait.Set();
			}
		}

		private ZlpFileOrDirectoryInfo[] getProjectPathsToCopy()
		{
			if (allProjectsCheckEdit.Checked)
			{
				return _projectPaths;
			}
			else
			{
				// Built from each checked item's stored normalized path; the all-projects branch
				// instead returns the loaded objects unchanged.
				var list = projectsToIncludeCheckedListBox.CheckedItems.Cast<CheckedListBoxItem>().Select(item => new ZlpFileOrDirectoryInfo(item.Value.ToString())).ToArray();

				return list;
			}
		}

		public void FillInfos(PortablePackagingInformation infos)
		{
			// pfade welche projekte
			infos.ProjectPaths = this.getProjectPathsToCopy();
		}

		/// <summary>
		/// Both check edits share RadioGroupIndex 1, so choosing one clears the other; each change
		/// re-runs DoUpdateUI.
		/// </summary>
		private void allProjectsCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void certainProjectsCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void projectsToIncludeCheckedListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void buttonSelectAllProjects_Click(object sender, EventArgs e)
		{
			projectsToIncludeCheckedListBox.CheckAll();
		}

		private void buttonSelectNoProjects_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.projectsToIncludeCheckedListBox.ItemCount; i++)
			{
				projectsToIncludeCheckedListBox.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// Triggers the deferred list fill described in checkFillProjectPaths.
		/// </summary>
		public void NotifySelectedPageChanging()
		{
			checkFillProjectPaths();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// 
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		// 
		private void InitializeComponent()
		{
			this.buttonSelectNoProjects = new MySimpleButton();
			this.buttonSelectAllProjects = new MySimpleButton();
			this.projectsToIncludeCheckedListBox = new MyCheckedListBoxControl();
			this.certainProjectsCheckEdit = new MyCheckEdit();
			this.allProjectsCheckEdit = new MyCheckEdit();
			this.preLoadBackgroundWorker = new BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.projectsToIncludeCheckedListBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.certainProjectsCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allProjectsCheckEdit.Properties)).BeginInit();
			SuspendLayout();
			// 
			// buttonSelectNoProjects
			// 
			this.buttonSelectNoProjects.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonSelectNoProjects.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonSelectNoProjects.Appearance.Options.UseFont = true;
			this.buttonSelectNoProjects.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonSelectNoProjects.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonSelectNoProjects.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonSelectNoProjects.InternalCaptionOffset = new Point(0, 0);
			this.buttonSelectNoProjects.InternalImageOffset = new Point(0, 0);
			this.buttonSelectNoProjects.Location = new Point(88, 252);
			this.buttonSelectNoProjects.Name = "buttonSelectNoProjects";
			this.buttonSelectNoProjects.Size = new Size(63, 26);
			this.buttonSelectNoProjects.TabIndex = 18;
			this.buttonSelectNoProjects.Text = "KEINE";
			this.buttonSelectNoProjects.WantDrawFocusRectangle = true;
			this.buttonSelectNoProjects.Click += new System.EventHandler(this.buttonSelectNoProjects_Click);
			// 
			// buttonSelectAllProjects
			// 
			this.buttonSelectAllProjects.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonSelectAllProjects.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonSelectAllProjects.Appearance.Options.UseFont = true;
			this.buttonSelectAllProjects.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonSelectAllProjects.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonSelectAllProjects.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonSelectAllProjects.InternalCaptionOffset = new Point(0, 0);
			this.buttonSelectAllProjects.InternalImageOffset = new Point(0, 0);
			this.buttonSelectAllProjects.Location = new Point(20, 252);
			this.buttonSelectAllProjects.Name = "buttonSelectAllProjects";
			this.buttonSelectAllProjects.Size = new Size(63, 26);
			this.buttonSelectAllProjects.TabIndex = 19;
			this.buttonSelectAllProjects.Text = "ALLE";
			this.buttonSelectAllProjects.WantDrawFocusRectangle = true;
			this.buttonSelectAllProjects.Click += new System.EventHandler(this.buttonSelectAllProjects_Click);
			// 
			// projectsToIncludeCheckedListBox
			// 
			this.projectsToIncludeCheckedListBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.projectsToIncludeCheckedListBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.projectsToIncludeCheckedListBox.Appearance.Options.UseFont = true;
			this.projectsToIncludeCheckedListBox.CheckOnClick = true;
			this.projectsToIncludeCheckedListBox.Location = new Point(20, 52);
			this.projectsToIncludeCheckedListBox.Name = "projectsToIncludeCheckedListBox";
			this.projectsToIncludeCheckedListBox.ShowFocusRect = false;
			this.projectsToIncludeCheckedListBox.Size = new Size(367, 193);
			this.projectsToIncludeCheckedListBox.TabIndex = 17;
			this.projectsToIncludeCheckedListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.projectsToIncludeCheckedListBox_ItemCheck);
			// 
			// certainProjectsCheckEdit
			// 
			this.certainProjectsCheckEdit.Location = new Point(0, 26);
			this.certainProjectsCheckEdit.Name = "certainProjectsCheckEdit";
			this.certainProjectsCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.certainProjectsCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.certainProjectsCheckEdit.Properties.AutoWidth = true;
			this.certainProjectsCheckEdit.Properties.Caption = "Folgende Websites mitnehmen:";
			this.certainProjectsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this.certainProjectsCheckEdit.Properties.RadioGroupIndex = 1;
			this.certainProjectsCheckEdit.Size = new Size(215, 19);
			this.certainProjectsCheckEdit.TabIndex = 15;
			this.certainProjectsCheckEdit.TabStop = false;
			this.certainProjectsCheckEdit.CheckedChanged += new EventHandler(this.certainProjectsCheckEdit_CheckedChanged);
			// 
			// allProjectsCheckEdit
			// 
			this.allProjectsCheckEdit.EditValue = true;
			this.allProjectsCheckEdit.Location = new Point(0, 0);
			this.allProjectsCheckEdit.Name = "allProjectsCheckEdit";
			this.allProjectsCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.allProjectsCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.allProjectsCheckEdit.Properties.AutoWidth = true;
			this.allProjectsCheckEdit.Properties.Caption = "Alle Websites mitnehmen";
			this.allProjectsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this.allProjectsCheckEdit.Properties.RadioGroupIndex = 1;
			this.allProjectsCheckEdit.Size = new Size(178, 19);
			this.allProjectsCheckEdit.TabIndex = 16;
			this.allProjectsCheckEdit.CheckedChanged += new System.EventHandler(this.allProjectsCheckEdit_CheckedChanged);
			// 
			// preLoadBackgroundWorker
			// 
			this.preLoadBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.preLoadBackgroundWorker_DoWork);
			// 
			// Appearance
			// 
			this.Appearance.BackColor = Color.Transparent;
			this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.buttonSelectNoProjects);
			this.Controls.Add(this.buttonSelectAllProjects);
			this.Controls.Add(this.projectsToIncludeCheckedListBox);
			this.Controls.Add(this.certainProjectsCheckEdit);
			this.Controls.Add(this.allProjectsCheckEdit);
			this.Name = "MakePortableProjectsWizardContentControl";
			this.Size = new Size(387, 278);
			((System.ComponentModel.ISupportInitialize)(this.projectsToIncludeCheckedListBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.certainProjectsCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allProjectsCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private MySimpleButton buttonSelectNoProjects;
		private MySimpleButton buttonSelectAllProjects;
		private MyCheckedListBoxControl projectsToIncludeCheckedListBox;
		private MyCheckEdit certainProjectsCheckEdit;
		private MyCheckEdit allProjectsCheckEdit;
		private BackgroundWorker preLoadBackgroundWorker;
	}
}
