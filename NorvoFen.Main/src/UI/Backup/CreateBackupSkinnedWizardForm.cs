/*
 * Shows a wizard for backing up the current web project and optionally publishing the backup, runs
 * the backup on a background worker, and ends on an error or success page. When the form loads,
 * each checkbox is restored from a per-user stored value, falling back to the matching setting of
 * a WebProjectBackupController. When the form closes, the checkboxes are saved back. After the
 * form is first shown, a second worker sums the media folder size for a label. Checkbox changes,
 * wizard button clicks and page changes call PerformUpdateUI, and the DoUpdateUI override then
 * adjusts the wizard buttons for the selected page.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Logging;
using Ralvenor.EnterpriseLibrary.Tools.Storage;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Backup;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Backup
{
	[SuppressMessage("Microsoft.Maintainability",
		"CA1506:AvoidExcessiveClassCoupling",
		Justification = "Keine Ahnung?")
	]
	public class CreateBackupSkinnedWizardForm : DevExpressXtraFormBase
	{
		#region Class BackupWorkerInformation
		/// <summary>
		/// Snapshot of the checkbox states, taken on the UI thread in doBackup and passed as the
		/// worker argument, so DoWork never has to read controls from its background thread.
		/// </summary>
		private class BackupWorkerInformation
		{
			public bool IncludeMedia
			{
				get;
				set;
			}

			public bool IncludeTemplates
			{
				get;
				set;
			}

			public bool IncludeOutputFolder
			{
				get;
				set;
			}

			public bool IncludeCurrentLayout
			{
				get;
				set;
			}

			public bool WantPublishToWebServer
			{
				get;
				set;
			}

		}
		#endregion

		#region Fields
		private System.ComponentModel.IContainer components = null;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage publishOptionsWizardPage;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit backupCurrentLayoutCheckBox;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeOutputFolderControl;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeTemplatesControl;
		/// <summary>
		/// Only refreshes the UI when toggled; it is neither passed to the backup nor persisted.
		/// </summary>
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEdit1;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit BackupIncludeMediaControl;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
		private SolsaRel.Skinning.CustomButton.MySimpleButton CmdDefaults;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit publishToFtpCheckBox;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
		private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
		private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
		private System.Windows.Forms.PictureBox pictureBox3;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private System.ComponentModel.BackgroundWorker createBackupBackgroundWorker;
		private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl assetsSizeLabel;
		private System.ComponentModel.BackgroundWorker calculateSizesBackgroundWorker;

		/// <summary>
		/// Error from the last failed backup run, kept so mySimpleButton1 can show its full trace
		/// rather than only the message.
		/// </summary>
		private Exception _exception;
		/// <summary>
		/// Written by calculateSizesBackgroundWorker on its worker thread and read on the UI thread
		/// in RunWorkerCompleted, after the worker has finished.
		/// </summary>
		private long _assetsSizeBytes;
		#endregion

		#region Construction and disposal
		/// <summary>
		/// Builds the five wizard pages in the order welcome, publish options, progress, error,
		/// success, and wires the event handlers defined below.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBackupSkinnedWizardForm));
			this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
			this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
			this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
			this.welcomeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.assetsSizeLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.backupCurrentLayoutCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.BackupIncludeOutputFolderControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.BackupIncludeTemplatesControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkEdit1 = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.BackupIncludeMediaControl = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.CmdDefaults = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.publishOptionsWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.publishToFtpCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
			this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
			this.successWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.createBackupBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.calculateSizesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupCurrentLayoutCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeOutputFolderControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeTemplatesControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).BeginInit();
			this.publishOptionsWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).BeginInit();
			this.progressWizardPage.SuspendLayout();
			this.errorOccurredWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
			this.successWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// myWizardTopHeaderPanelControl1
			// 
			resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
			this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
			this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
			this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
			// 
			// myWizardFooterPanelControl1
			// 
			resources.ApplyResources(this.myWizardFooterPanelControl1, "myWizardFooterPanelControl1");
			this.myWizardFooterPanelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Font")));
			this.myWizardFooterPanelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myWizardFooterPanelControl1.Appearance.GradientMode")));
			this.myWizardFooterPanelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Image")));
			this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
			this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 46);
			this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 46);
			this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
			// 
			// wizardControl
			// 
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.publishOptionsWizardPage,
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
			resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
			this.welcomeWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.BackColor")));
			this.welcomeWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.GradientMode")));
			this.welcomeWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.Image")));
			this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.welcomeWizardPage.Controls.Add(this.assetsSizeLabel);
			this.welcomeWizardPage.Controls.Add(this.backupCurrentLayoutCheckBox);
			this.welcomeWizardPage.Controls.Add(this.BackupIncludeOutputFolderControl);
			this.welcomeWizardPage.Controls.Add(this.BackupIncludeTemplatesControl);
			this.welcomeWizardPage.Controls.Add(this.checkEdit1);
			this.welcomeWizardPage.Controls.Add(this.BackupIncludeMediaControl);
			this.welcomeWizardPage.Controls.Add(this.label2);
			this.welcomeWizardPage.Controls.Add(this.CmdDefaults);
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			// 
			// assetsSizeLabel
			// 
			resources.ApplyResources(this.assetsSizeLabel, "assetsSizeLabel");
			this.assetsSizeLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("assetsSizeLabel.Appearance.DisabledImage")));
			this.assetsSizeLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("assetsSizeLabel.Appearance.Font")));
			this.assetsSizeLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("assetsSizeLabel.Appearance.ForeColor")));
			this.assetsSizeLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("assetsSizeLabel.Appearance.GradientMode")));
			this.assetsSizeLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("assetsSizeLabel.Appearance.HoverImage")));
			this.assetsSizeLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("assetsSizeLabel.Appearance.Image")));
			this.assetsSizeLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("assetsSizeLabel.Appearance.PressedImage")));
			this.assetsSizeLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.assetsSizeLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.assetsSizeLabel.Name = "assetsSizeLabel";
			// 
			// backupCurrentLayoutCheckBox
			// 
			resources.ApplyResources(this.backupCurrentLayoutCheckBox, "backupCurrentLayoutCheckBox");
			this.backupCurrentLayoutCheckBox.Name = "backupCurrentLayoutCheckBox";
			this.backupCurrentLayoutCheckBox.Properties.AccessibleDescription = resources.GetString("backupCurrentLayoutCheckBox.Properties.AccessibleDescription");
			this.backupCurrentLayoutCheckBox.Properties.AccessibleName = resources.GetString("backupCurrentLayoutCheckBox.Properties.AccessibleName");
			this.backupCurrentLayoutCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("backupCurrentLayoutCheckBox.Properties.Appearance.Font")));
			this.backupCurrentLayoutCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("backupCurrentLayoutCheckBox.Properties.Appearance.GradientMode")));
			this.backupCurrentLayoutCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("backupCurrentLayoutCheckBox.Properties.Appearance.Image")));
			this.backupCurrentLayoutCheckBox.Properties.Appearance.Options.UseFont = true;
			this.backupCurrentLayoutCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("backupCurrentLayoutCheckBox.Properties.AutoHeight")));
			this.backupCurrentLayoutCheckBox.Properties.AutoWidth = true;
			this.backupCurrentLayoutCheckBox.Properties.Caption = resources.GetString("backupCurrentLayoutCheckBox.Properties.Caption");
			this.backupCurrentLayoutCheckBox.Properties.DisplayValueChecked = resources.GetString("backupCurrentLayoutCheckBox.Properties.DisplayValueChecked");
			this.backupCurrentLayoutCheckBox.Properties.DisplayValueGrayed = resources.GetString("backupCurrentLayoutCheckBox.Properties.DisplayValueGrayed");
			this.backupCurrentLayoutCheckBox.Properties.DisplayValueUnchecked = resources.GetString("backupCurrentLayoutCheckBox.Properties.DisplayValueUnchecked");
			this.backupCurrentLayoutCheckBox.CheckedChanged += new System.EventHandler(this.backupCurrentLayoutCheckBox_CheckedChanged);
			// 
			// BackupIncludeOutputFolderControl
			// 
			resources.ApplyResources(this.BackupIncludeOutputFolderControl, "BackupIncludeOutputFolderControl");
			this.BackupIncludeOutputFolderControl.Name = "BackupIncludeOutputFolderControl";
			this.BackupIncludeOutputFolderControl.Properties.AccessibleDescription = resources.GetString("BackupIncludeOutputFolderControl.Properties.AccessibleDescription");
			this.BackupIncludeOutputFolderControl.Properties.AccessibleName = resources.GetString("BackupIncludeOutputFolderControl.Properties.AccessibleName");
			this.BackupIncludeOutputFolderControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeOutputFolderControl.Properties.Appearance.Font")));
			this.BackupIncludeOutputFolderControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BackupIncludeOutputFolderControl.Properties.Appearance.GradientMode")));
			this.BackupIncludeOutputFolderControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("BackupIncludeOutputFolderControl.Properties.Appearance.Image")));
			this.BackupIncludeOutputFolderControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeOutputFolderControl.Properties.AutoHeight = ((bool)(resources.GetObject("BackupIncludeOutputFolderControl.Properties.AutoHeight")));
			this.BackupIncludeOutputFolderControl.Properties.AutoWidth = true;
			this.BackupIncludeOutputFolderControl.Properties.Caption = resources.GetString("BackupIncludeOutputFolderControl.Properties.Caption");
			this.BackupIncludeOutputFolderControl.Properties.DisplayValueChecked = resources.GetString("BackupIncludeOutputFolderControl.Properties.DisplayValueChecked");
			this.BackupIncludeOutputFolderControl.Properties.DisplayValueGrayed = resources.GetString("BackupIncludeOutputFolderControl.Properties.DisplayValueGrayed");
			this.BackupIncludeOutputFolderControl.Properties.DisplayValueUnchecked = resources.GetString("BackupIncludeOutputFolderControl.Properties.DisplayValueUnchecked");
			this.BackupIncludeOutputFolderControl.CheckedChanged += new System.EventHandler(this.BackupIncludeOutputFolderControl_CheckedChanged);
			// 
			// BackupIncludeTemplatesControl
			// 
			resources.ApplyResources(this.BackupIncludeTemplatesControl, "BackupIncludeTemplatesControl");
			this.BackupIncludeTemplatesControl.Name = "BackupIncludeTemplatesControl";
			this.BackupIncludeTemplatesControl.Properties.AccessibleDescription = resources.GetString("BackupIncludeTemplatesControl.Properties.AccessibleDescription");
			this.BackupIncludeTemplatesControl.Properties.AccessibleName = resources.GetString("BackupIncludeTemplatesControl.Properties.AccessibleName");
			this.BackupIncludeTemplatesControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeTemplatesControl.Properties.Appearance.Font")));
			this.BackupIncludeTemplatesControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BackupIncludeTemplatesControl.Properties.Appearance.GradientMode")));
			this.BackupIncludeTemplatesControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("BackupIncludeTemplatesControl.Properties.Appearance.Image")));
			this.BackupIncludeTemplatesControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeTemplatesControl.Properties.AutoHeight = ((bool)(resources.GetObject("BackupIncludeTemplatesControl.Properties.AutoHeight")));
			this.BackupIncludeTemplatesControl.Properties.AutoWidth = true;
			this.BackupIncludeTemplatesControl.Properties.Caption = resources.GetString("BackupIncludeTemplatesControl.Properties.Caption");
			this.BackupIncludeTemplatesControl.Properties.DisplayValueChecked = resources.GetString("BackupIncludeTemplatesControl.Properties.DisplayValueChecked");
			this.BackupIncludeTemplatesControl.Properties.DisplayValueGrayed = resources.GetString("BackupIncludeTemplatesControl.Properties.DisplayValueGrayed");
			this.BackupIncludeTemplatesControl.Properties.DisplayValueUnchecked = resources.GetString("BackupIncludeTemplatesControl.Properties.DisplayValueUnchecked");
			this.BackupIncludeTemplatesControl.CheckedChanged += new System.EventHandler(this.BackupIncludeTemplatesControl_CheckedChanged);
			// 
			// checkEdit1
			// 
			resources.ApplyResources(this.checkEdit1, "checkEdit1");
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.AccessibleDescription = resources.GetString("checkEdit1.Properties.AccessibleDescription");
			this.checkEdit1.Properties.AccessibleName = resources.GetString("checkEdit1.Properties.AccessibleName");
			this.checkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEdit1.Properties.Appearance.Font")));
			this.checkEdit1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEdit1.Properties.Appearance.GradientMode")));
			this.checkEdit1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEdit1.Properties.Appearance.Image")));
			this.checkEdit1.Properties.Appearance.Options.UseFont = true;
			this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
			this.checkEdit1.Properties.AutoWidth = true;
			this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
			this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
			this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
			this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
			this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
			// 
			// BackupIncludeMediaControl
			// 
			resources.ApplyResources(this.BackupIncludeMediaControl, "BackupIncludeMediaControl");
			this.BackupIncludeMediaControl.Name = "BackupIncludeMediaControl";
			this.BackupIncludeMediaControl.Properties.AccessibleDescription = resources.GetString("BackupIncludeMediaControl.Properties.AccessibleDescription");
			this.BackupIncludeMediaControl.Properties.AccessibleName = resources.GetString("BackupIncludeMediaControl.Properties.AccessibleName");
			this.BackupIncludeMediaControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("BackupIncludeMediaControl.Properties.Appearance.Font")));
			this.BackupIncludeMediaControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BackupIncludeMediaControl.Properties.Appearance.GradientMode")));
			this.BackupIncludeMediaControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("BackupIncludeMediaControl.Properties.Appearance.Image")));
			this.BackupIncludeMediaControl.Properties.Appearance.Options.UseFont = true;
			this.BackupIncludeMediaControl.Properties.AutoHeight = ((bool)(resources.GetObject("BackupIncludeMediaControl.Properties.AutoHeight")));
			this.BackupIncludeMediaControl.Properties.AutoWidth = true;
			this.BackupIncludeMediaControl.Properties.Caption = resources.GetString("BackupIncludeMediaControl.Properties.Caption");
			this.BackupIncludeMediaControl.Properties.DisplayValueChecked = resources.GetString("BackupIncludeMediaControl.Properties.DisplayValueChecked");
			this.BackupIncludeMediaControl.Properties.DisplayValueGrayed = resources.GetString("BackupIncludeMediaControl.Properties.DisplayValueGrayed");
			this.BackupIncludeMediaControl.Properties.DisplayValueUnchecked = resources.GetString("BackupIncludeMediaControl.Properties.DisplayValueUnchecked");
			this.BackupIncludeMediaControl.CheckedChanged += new System.EventHandler(this.BackupIncludeMediaControl_CheckedChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
			this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
			this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
			this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
			this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
			this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
			this.label2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.label2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.label2.Name = "label2";
			// 
			// CmdDefaults
			// 
			resources.ApplyResources(this.CmdDefaults, "CmdDefaults");
			this.CmdDefaults.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdDefaults.Appearance.Font")));
			this.CmdDefaults.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdDefaults.Appearance.GradientMode")));
			this.CmdDefaults.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdDefaults.Appearance.Image")));
			this.CmdDefaults.Appearance.Options.UseFont = true;
			this.CmdDefaults.Name = "CmdDefaults";
			this.CmdDefaults.WantDrawFocusRectangle = true;
			this.CmdDefaults.Click += new System.EventHandler(this.cmdDefaults_Click);
			// 
			// publishOptionsWizardPage
			// 
			resources.ApplyResources(this.publishOptionsWizardPage, "publishOptionsWizardPage");
			this.publishOptionsWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("publishOptionsWizardPage.Appearance.PageClient.BackColor")));
			this.publishOptionsWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishOptionsWizardPage.Appearance.PageClient.GradientMode")));
			this.publishOptionsWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("publishOptionsWizardPage.Appearance.PageClient.Image")));
			this.publishOptionsWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.publishOptionsWizardPage.Controls.Add(this.publishToFtpCheckBox);
			this.publishOptionsWizardPage.Name = "publishOptionsWizardPage";
			// 
			// publishToFtpCheckBox
			// 
			resources.ApplyResources(this.publishToFtpCheckBox, "publishToFtpCheckBox");
			this.publishToFtpCheckBox.Name = "publishToFtpCheckBox";
			this.publishToFtpCheckBox.Properties.AccessibleDescription = resources.GetString("publishToFtpCheckBox.Properties.AccessibleDescription");
			this.publishToFtpCheckBox.Properties.AccessibleName = resources.GetString("publishToFtpCheckBox.Properties.AccessibleName");
			this.publishToFtpCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("publishToFtpCheckBox.Properties.Appearance.Font")));
			this.publishToFtpCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("publishToFtpCheckBox.Properties.Appearance.GradientMode")));
			this.publishToFtpCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("publishToFtpCheckBox.Properties.Appearance.Image")));
			this.publishToFtpCheckBox.Properties.Appearance.Options.UseFont = true;
			this.publishToFtpCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("publishToFtpCheckBox.Properties.AutoHeight")));
			this.publishToFtpCheckBox.Properties.AutoWidth = true;
			this.publishToFtpCheckBox.Properties.Caption = resources.GetString("publishToFtpCheckBox.Properties.Caption");
			this.publishToFtpCheckBox.Properties.DisplayValueChecked = resources.GetString("publishToFtpCheckBox.Properties.DisplayValueChecked");
			this.publishToFtpCheckBox.Properties.DisplayValueGrayed = resources.GetString("publishToFtpCheckBox.Properties.DisplayValueGrayed");
			this.publishToFtpCheckBox.Properties.DisplayValueUnchecked = resources.GetString("publishToFtpCheckBox.Properties.DisplayValueUnchecked");
			this.publishToFtpCheckBox.CheckedChanged += new System.EventHandler(this.publishToFtpCheckBox_CheckedChanged);
			// 
			// progressWizardPage
			// 
			resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
			this.progressWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("progressWizardPage.Appearance.PageClient.BackColor")));
			this.progressWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressWizardPage.Appearance.PageClient.GradientMode")));
			this.progressWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("progressWizardPage.Appearance.PageClient.Image")));
			this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.progressWizardPage.Controls.Add(this.progressControl);
			this.progressWizardPage.Name = "progressWizardPage";
			// 
			// progressControl
			// 
			resources.ApplyResources(this.progressControl, "progressControl");
			this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
			this.progressControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressControl.Appearance.Font")));
			this.progressControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressControl.Appearance.GradientMode")));
			this.progressControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressControl.Appearance.Image")));
			this.progressControl.Appearance.Options.UseBackColor = true;
			this.progressControl.Appearance.Options.UseFont = true;
			this.progressControl.MaximumProgressValue = 100;
			this.progressControl.MinimumProgressValue = 0;
			this.progressControl.Name = "progressControl";
			this.progressControl.ProgressValue = 0;
			this.progressControl.UseProgressBarMarquee = true;
			// 
			// errorOccurredWizardPage
			// 
			resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
			this.errorOccurredWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.BackColor")));
			this.errorOccurredWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.GradientMode")));
			this.errorOccurredWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.Image")));
			this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
			this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
			this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
			// 
			// mySimpleButton1
			// 
			resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
			this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
			this.mySimpleButton1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mySimpleButton1.Appearance.GradientMode")));
			this.mySimpleButton1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mySimpleButton1.Appearance.Image")));
			this.mySimpleButton1.Appearance.Options.UseFont = true;
			this.mySimpleButton1.Name = "mySimpleButton1";
			this.mySimpleButton1.WantDrawFocusRectangle = false;
			this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
			// 
			// errorTextMemoEdit
			// 
			resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
			this.errorTextMemoEdit.Name = "errorTextMemoEdit";
			this.errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
			this.errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
			this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
			this.errorTextMemoEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode")));
			this.errorTextMemoEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image")));
			this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
			this.errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.errorTextMemoEdit.Properties.ReadOnly = true;
			// 
			// successWizardPage
			// 
			resources.ApplyResources(this.successWizardPage, "successWizardPage");
			this.successWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("successWizardPage.Appearance.PageClient.BackColor")));
			this.successWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("successWizardPage.Appearance.PageClient.GradientMode")));
			this.successWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("successWizardPage.Appearance.PageClient.Image")));
			this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.successWizardPage.Controls.Add(this.pictureBox3);
			this.successWizardPage.Controls.Add(this.labelControl1);
			this.successWizardPage.Name = "successWizardPage";
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
			this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
			this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
			this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1.Name = "labelControl1";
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CreateBackupSkinnedWizardForm.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CreateBackupSkinnedWizardForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CreateBackupSkinnedWizardForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.myWizardFooterPanelControl1);
			this.Controls.Add(this.myWizardTopHeaderPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateBackupSkinnedWizardForm";
			this.ShowInTaskbar = false;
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
			((System.ComponentModel.ISupportInitialize)(this.BackupIncludeMediaControl.Properties)).EndInit();
			this.publishOptionsWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.publishToFtpCheckBox.Properties)).EndInit();
			this.progressWizardPage.ResumeLayout(false);
			this.errorOccurredWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
			this.successWizardPage.ResumeLayout(false);
			this.successWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Construction
		/// <summary>
		/// Default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage",
			"CA2214:DoNotCallOverridableMethodsInConstructors"
			)
		]
		public CreateBackupSkinnedWizardForm()
		{
			InitializeComponent();
			// At design time the label keeps its resource text. At runtime it starts empty until
			// the size calculation fills it.
			if (!this.DesignMode)
			{
				this.assetsSizeLabel.Text = String.Empty;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Each checkbox is read from the current user's settings under a key named after the
		/// control. If nothing is stored, the controller's setting is the fallback, and
		/// ConvertHelper turns the stored object into a bool. The keys must match those written in
		/// FillControlsToItem.
		/// </summary>
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			var project = MainHost.Current.WebProject;
			var user = project.SettingsGeneral.CurrentUser;
			var controller = new WebProjectBackupController(project, MainHost.Current, MainHost.Current);

			this.BackupIncludeMediaControl.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "BackupIncludeMediaControl.Checked", controller.ScheduledBackupIncludeMedia));
			this.BackupIncludeTemplatesControl.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "BackupIncludeTemplatesControl.Checked", controller.ScheduledBackupIncludeTemplates));
			this.BackupIncludeOutputFolderControl.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "BackupIncludeOutputFolderControl.Checked", controller.ScheduledBackupIncludeOutputFolder));
			this.backupCurrentLayoutCheckBox.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "backupCurrentLayoutCheckBox.Checked", controller.BackupCurrentLayoutFolder));
			this.publishToFtpCheckBox.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(user, "publishToFtpCheckBox.Checked", controller.PublishToFtp));
		}

		/// <summary>
		/// Writes the five checkbox states under the same keys FillItemToControls reads, then
		/// flushes the user settings so they outlast the form. Called from FormClosing.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			var user = MainHost.Current.WebProject.SettingsGeneral.CurrentUser;
			PersistanceHelper.SaveValue(user, "BackupIncludeMediaControl.Checked", this.BackupIncludeMediaControl.Checked);
			PersistanceHelper.SaveValue(user, "BackupIncludeTemplatesControl.Checked", this.BackupIncludeTemplatesControl.Checked);
			PersistanceHelper.SaveValue(user, "BackupIncludeOutputFolderControl.Checked", this.BackupIncludeOutputFolderControl.Checked);
			PersistanceHelper.SaveValue(user, "backupCurrentLayoutCheckBox.Checked", this.backupCurrentLayoutCheckBox.Checked);
			PersistanceHelper.SaveValue(user, "publishToFtpCheckBox.Checked", this.publishToFtpCheckBox.Checked);
			user.Flush();
		}

		/// <summary>
		/// ResetButtons runs before the per-page branches, so each branch only sets what differs
		/// for its page. A page not listed here throws.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				this.wizardControl.ResetButtons();

				if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
				{
					// Shown only when the choices differ from the values cmdDefaults_Click sets.
					// For example, media, templates and layout on with output folder off hides it;
					// unchecking templates shows it.
					CmdDefaults.Visible = (!this.BackupIncludeMediaControl.Checked) ||
										(!this.BackupIncludeTemplatesControl.Checked) ||
										(this.BackupIncludeOutputFolderControl.Checked) ||
										(!this.backupCurrentLayoutCheckBox.Checked);
					this.wizardControl.PreviousButton.Visible = false;
				}
				else if (this.wizardControl.SelectedTabPage == this.publishOptionsWizardPage)
				{
					// On this page Next starts the backup, so its caption is replaced by the start
					// text.
					this.wizardControl.NextButton.Text = NorvoFen.Main.Properties.Resources.CheckHyperlinksForm_DoUpdateUI_Start;
				}
				else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
				{
					// While the backup runs, only Cancel is left, and it asks for confirmation
					// before stopping the worker.
					this.wizardControl.PreviousButton.Visible = false;
					this.wizardControl.NextButton.Visible = false;
				}
				else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
				{
					// Previous stays available so the user can return to the publish options page
					// and retry.
					this.wizardControl.NextButton.Enabled = false;
				}
				else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
				{
					this.wizardControl.PreviousButton.Visible = false;
					this.wizardControl.NextButton.Visible = false;
					this.wizardControl.CancelButton.Text = NorvoFen.Main.Properties.Resources.SR_WebProjectCreateWizardForm_Close;
				}
				else
				{
					throw new Exception();
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Restores the four content choices only; the publish checkbox is left as it is.
		/// </summary>
		private void cmdDefaults_Click(object sender, EventArgs e)
		{
			this.BackupIncludeMediaControl.Checked = true;
			this.BackupIncludeTemplatesControl.Checked = true;
			this.BackupIncludeOutputFolderControl.Checked = false;
			this.backupCurrentLayoutCheckBox.Checked = true;

			this.PerformUpdateUI(null);
		}

		#region createBackupBackgroundWorker
		/// <summary>
		/// Runs on the worker thread with a fresh controller and writes to the controller's
		/// DestinationFolderPath. The callback returns Cancel once CancelAsync has been requested,
		/// which lets the controller stop between steps. Exceptions thrown here arrive as e.Error
		/// in RunWorkerCompleted.
		/// </summary>
		private void createBackupBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var arg = (BackupWorkerInformation)e.Argument;
			var project = MainHost.Current.WebProject;
			var controller = new WebProjectBackupController(project, MainHost.Current, MainHost.Current);

			controller.CreateBackup(
				controller.DestinationFolderPath,
				arg.IncludeMedia,
				arg.IncludeTemplates,
				arg.IncludeOutputFolder,
				arg.IncludeCurrentLayout,
				arg.WantPublishToWebServer,
				(object userState) => (this.createBackupBackgroundWorker.CancellationPending) ? CancelMode.Cancel : CancelMode.Continue
			);
		}

		/// <summary>
		/// The text from UserState is always shown, even when null or empty. An empty or null line
		/// hides the log text box, and any other text shows it.
		/// </summary>
		private void createBackupBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string logLine = e.UserState as string;


			if (String.IsNullOrEmpty(logLine))
			{
				this.progressControl.Text = logLine;
				this.progressControl.SetLogTextBoxInvisible();
			}
			else
			{
				this.progressControl.Text = logLine;
				this.progressControl.SetLogTextBoxVisible();
			}
		}

		private void createBackupBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancel flag or a cancel-operation exception both end the dialog with Cancel
			// instead of showing the error page.
			if ((e.Cancelled) || (ExceptionHelper.IsCancelOperationException(e.Error)))
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			else if (e.Error != null)
			{
				// The memo shows only the message; the whole exception is kept for the details
				// button.
				this._exception = e.Error;
				this.errorTextMemoEdit.Text = e.Error.Message;
				this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
				PerformUpdateUI(null);
			}
			else
			{
				this.wizardControl.SelectedTabPage = this.successWizardPage;
				PerformUpdateUI(null);
			}
		}
		#endregion

		/// <summary>
		/// Options are read into BackupWorkerInformation before RunWorkerAsync. The UI is refreshed
		/// both before and after the worker is started.
		/// </summary>
		private void doBackup()
		{
			var arg = new BackupWorkerInformation
			{
				IncludeMedia = this.BackupIncludeMediaControl.Checked,
				IncludeTemplates = this.BackupIncludeTemplatesControl.Checked,
				IncludeOutputFolder = this.BackupIncludeOutputFolderControl.Checked,
				IncludeCurrentLayout = this.backupCurrentLayoutCheckBox.Checked,
				WantPublishToWebServer = this.publishToFtpCheckBox.Checked
			};
			PerformUpdateUI(null);
			this.createBackupBackgroundWorker.RunWorkerAsync(arg);
			PerformUpdateUI(null);
		}

		#region CreateBackupWizardFormNew_FormClosing
		private void CreateBackupWizardFormNew_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				// FillItemToControls runs before PerformUpdateUI so the defaults button's
				// visibility reflects the restored choices.
				this.CenterToParent();
				this.InitiallyFillLists();
				this.FillItemToControls();
				this.PerformUpdateUI(null);
			}
		}

		private void CreateBackupWizardFormNew_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A Close() call from code also reports UserClosing. The cancel path in
			// wizardControl_CancelButtonClick therefore stops the worker before closing, otherwise
			// the close would be refused here.
			if (e.CloseReason == CloseReason.UserClosing && this.createBackupBackgroundWorker.IsBusy)
			{
				e.Cancel = true;
			}
			else
			{
				// Waits for the backup worker to stop, only requests cancellation of the size
				// worker without waiting, and then persists the choices.
				checkStopCreateBackupBackgroundWorker();
				if (this.calculateSizesBackgroundWorker.IsBusy)
				{
					calculateSizesBackgroundWorker.CancelAsync();
				}
				FillControlsToItem();
			}
		}
		#endregion

		/// <summary>
		/// Every page except the progress page closes with OK. On the progress page, Yes stops the
		/// backup synchronously and closes with Cancel. No sets DialogResult to None, so the form
		/// stays open.
		/// </summary>
		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
		{
			if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else if (this.wizardControl.SelectedTabPage == this.publishOptionsWizardPage)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
			{
				var mainHost = MainHost.Current;
				var dialogResult = mainHost.MessageBoxShow(this, NorvoFen.Main.Properties.Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

				if (dialogResult == DialogResult.Yes)
				{
					checkStopCreateBackupBackgroundWorker();
					this.DialogResult = DialogResult.Cancel;
					this.Close();
				}
				else
				{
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
				throw new Exception();
			}

			this.PerformUpdateUI(null);
		}

		#region WizardControl_NextButtonClick
		/// <summary>
		/// Only the publish options branch acts. It switches to the progress page before starting,
		/// so the page-change refresh hides navigation while the backup runs.
		/// </summary>
		private void wizardControl_NextButtonClick(object sender, EventArgs e)
		{
			if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
			{
			}
			else if (this.wizardControl.SelectedTabPage == this.publishOptionsWizardPage)
			{
				this.wizardControl.SelectedTabPage = this.progressWizardPage;
				doBackup();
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
				throw new Exception();
			}

			PerformUpdateUI(null);
		}
		#endregion

		#region WizardControl_PreviousButtonClick
		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
		{
			if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
			{
			}
			else if (this.wizardControl.SelectedTabPage == this.publishOptionsWizardPage)
			{
			}
			else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
			{
			}
			else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
			{
				// Going back from the error page lands on publish options, where Next runs the
				// backup again.
				this.wizardControl.SelectedTabPage = this.publishOptionsWizardPage;
			}
			else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
			{
			}
			else
			{
				throw new Exception();
			}

			PerformUpdateUI(null);
		}
		#endregion

		private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Refreshes on both the changing and the changed event, so the buttons are updated around
		/// a page switch.
		/// </summary>
		private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Requests cancellation and then polls every 200 ms. Application.DoEvents keeps the UI
		/// thread pumping messages, so worker events marshalled to it can still be delivered while
		/// this loop blocks until IsBusy turns false.
		/// </summary>
		private void checkStopCreateBackupBackgroundWorker()
		{
			if (this.createBackupBackgroundWorker.IsBusy)
			{
				this.createBackupBackgroundWorker.CancelAsync();

				while (this.createBackupBackgroundWorker.IsBusy)
				{
					Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		private void checkEdit1_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		/// <summary>
		/// Each checkbox change refreshes the UI, which recomputes whether the defaults button is
		/// visible.
		/// </summary>
		private void BackupIncludeMediaControl_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void BackupIncludeOutputFolderControl_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void backupCurrentLayoutCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void BackupIncludeTemplatesControl_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		private void publishToFtpCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		#region mySimpleButton1
		/// <summary>
		/// Shows the trace message of the stored exception in a modal text box, which is disposed
		/// after it closes.
		/// </summary>
		private void mySimpleButton1_Click(object sender, EventArgs e)
		{
			var traceMessage = Logger.MakeTraceMessage(this._exception);

			using (var textBoxForm = new TextBoxForm(traceMessage, Resources.SR_ErrorMessage))
			{
				textBoxForm.ShowDialog(this);
			}
		}
		#endregion

		#region calculateSizesBackgroundWorker
		/// <summary>
		/// Sums the media folder size on the worker thread. The same cancel-callback pattern lets
		/// FormClosing stop the calculation.
		/// </summary>
		private void calculateSizesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var calculator = new FolderSizeCalculator();
			this._assetsSizeBytes = calculator.CalculateSizeOfFolder(
				MainHost.Current.WebProject.SettingsGeneral.MediaFolder.FullName,
				(userState) => (this.calculateSizesBackgroundWorker.CancellationPending) ? CancelMode.Cancel : CancelMode.Continue
			);
		}

		private void calculateSizesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if ((!e.Cancelled) && (e.Error == null))
			{
				// Converts bytes to MB with two decimals in the current culture. For example,
				// 5,242,880 / 1,048,576 gives " - 5.00 MB". A cancelled or failed run leaves the
				// label unchanged.
				this.assetsSizeLabel.Text = String.Format(" - {0:F2} MB", ((double)this._assetsSizeBytes / (1024.0 * 1024.0)));
				this.assetsSizeLabel.Visible = true;
			}
		}
		#endregion

		private void CreateBackupSkinnedWizardForm_Shown(object sender, EventArgs e)
		{
			// Started from Shown, which fires only on first display, so the size calculation
			// starts once and the form appears before it runs.
			this.calculateSizesBackgroundWorker.RunWorkerAsync();
		}
		#endregion
	}
}
