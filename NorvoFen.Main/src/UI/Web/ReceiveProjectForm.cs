/*
 * Runs a wizard that lists the projects sent to an e-mail address, downloads the chosen package
 * from a web service and unpacks the parts the user picks into a project folder. Each page's work
 * starts in the WizardPageChanged handler, and the work is synchronous on the UI thread: the
 * projects page loads the list, the downloading page fetches the package into _downloadedContent,
 * and the receiving page extracts it. Long steps keep the window responsive by calling
 * Application.DoEvents. The _isProcessing flag blocks closing while a step runs. UpdateUI
 * re-evaluates the Next and Finish buttons after every relevant change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Common.IO.Compression;
using Ralvenor.EnterpriseLibrary.Logging;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.SendReceiveProject;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBusinessLogic.Code.Data;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Managers;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI;

namespace NorvoFen.Main.UI.Web
{
    /// <summary>
    /// Also acts as the copy-progress sink for ProducerFileHelper.CopyFolderTree, so that folder
    /// copies pump window messages while they run.
    /// </summary>
    public class ReceiveProjectForm : FormBase, ICopyFileEventsSink2
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Wizard wizardControl;
		private DevComponents.DotNetBar.WizardPage welcomeWizardPage;
		private Label label1;
		private Label label2;
		private Label label3;
		private DevComponents.DotNetBar.WizardPage emailWizardPage;
		private Label label5;
		private TextBox emailAddressTextBox;
		private Label label4;
		private DevComponents.DotNetBar.WizardPage sourceSelectionWizardPage;
		private CheckedListBox templateProjectsCheckedListBox;
		private Label label6;
		private CheckBox receiveWebProjectAssetsCheckBox;
		private CheckBox receiveWebProjectCheckBox;
		private DevComponents.DotNetBar.WizardPage downloadingWizardPage;
		private DevComponents.DotNetBar.WizardPage receivingWizardPage;
		private NorvoFen.RuntimeGui.UI.WizardProgressUserControl downloadProgressControl;
		private NorvoFen.RuntimeGui.UI.WizardProgressUserControl receiveProgressControl;
		private DevComponents.DotNetBar.WizardPage projectsWizardPage;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl projectsListView;
		private ImageList projectsImageList;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private Label label8;
		private GroupBox groupBox1;
		private Panel projectDetailsPanel;
		private TextBox projectDetailsTextBox;
		private PictureBox pictureBox1;
		private DevComponents.DotNetBar.WizardPage destinationSelectionWizardPage;
		private TextBox newProjectNameTextBox;
		private Label newProjectNameLabel;
		private RadioButton createNewProjectRadioButton;
		private CheckBox createBackupCheckBox;
		private RadioButton replaceCurrentProjectRadioButton;
		private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
		private PictureBox pictureBox2;
        /// <summary>
        /// Pages that have been shown at least once. The page-change handler uses this set to load
        /// the project list the first time that page appears.
        /// </summary>
        private readonly Set<DevComponents.DotNetBar.WizardPage> _everInitializedPage = new Set<DevComponents.DotNetBar.WizardPage>();

		/// <summary>
		/// True while a download or receive step is running. FormClosing cancels every close
		/// attempt while this is set.
		/// </summary>
		private bool _isProcessing;
		/// <summary>
		/// Guards _receivingWS through the receivingWS property, because the download completion
		/// handler clears it while the polling loop reads it.
		/// </summary>
		private readonly object _thisLock = new object();
		/// <summary>
		/// Set by performReceive and by the download completion handler. resetUI clears it.
		/// </summary>
		private bool _hasError;
        /// <summary>
        /// A non-null value means a download call is in flight. The polling loop in
        /// performDownloadCore ends only when this becomes null.
        /// </summary>
        private SendReceiveProject.SendReceiveProject _receivingWS;
		/// <summary>
		/// Holds the downloaded package. doExtractFiles decompresses its FileContent, so the
		/// download must finish before the receiving page is reached.
		/// </summary>
		private DownloadedContent _downloadedContent;


		#region Constructor

		/// <summary>
		/// All setup happens in InitializeComponent. Lists and persisted state are loaded later, in
		/// the Load handler.
		/// </summary>
		public ReceiveProjectForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		#endregion // Constructor

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer container, which owns the image list, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of WizardPages sets the Next sequence: welcome, e-mail, projects, downloading,
		/// source selection, destination selection, receiving. The destination page hides Next and
		/// enables Finish. The replace-current radio button and the backup check box start out
		/// checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveProjectForm));
			this.wizardControl = new DevComponents.DotNetBar.Wizard();
			this.welcomeWizardPage = new DevComponents.DotNetBar.WizardPage();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.emailWizardPage = new DevComponents.DotNetBar.WizardPage();
			this.label5 = new System.Windows.Forms.Label();
			this.emailAddressTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.projectsWizardPage = new DevComponents.DotNetBar.WizardPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.projectDetailsPanel = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.projectDetailsTextBox = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.projectsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.projectsImageList = new System.Windows.Forms.ImageList(this.components);
			this.downloadingWizardPage = new DevComponents.DotNetBar.WizardPage();
			this.downloadProgressControl = new NorvoFen.RuntimeGui.UI.WizardProgressUserControl();
			this.sourceSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
			this.templateProjectsCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.label6 = new System.Windows.Forms.Label();
			this.receiveWebProjectAssetsCheckBox = new System.Windows.Forms.CheckBox();
			this.receiveWebProjectCheckBox = new System.Windows.Forms.CheckBox();
			this.destinationSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
			this.newProjectNameTextBox = new System.Windows.Forms.TextBox();
			this.newProjectNameLabel = new System.Windows.Forms.Label();
			this.createNewProjectRadioButton = new System.Windows.Forms.RadioButton();
			this.createBackupCheckBox = new System.Windows.Forms.CheckBox();
			this.replaceCurrentProjectRadioButton = new System.Windows.Forms.RadioButton();
			this.receivingWizardPage = new DevComponents.DotNetBar.WizardPage();
			this.receiveProgressControl = new NorvoFen.RuntimeGui.UI.WizardProgressUserControl();
			this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.emailWizardPage.SuspendLayout();
			this.projectsWizardPage.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.projectDetailsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.downloadingWizardPage.SuspendLayout();
			this.sourceSelectionWizardPage.SuspendLayout();
			this.destinationSelectionWizardPage.SuspendLayout();
			this.receivingWizardPage.SuspendLayout();
			this.SuspendLayout();
			//
			// wizardControl
			//
			this.wizardControl.ButtonHeight = 26;
			this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.FinishButtonTabIndex = 3;
			this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
			this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
			this.wizardControl.FooterStyle.BorderBottomWidth = 1;
			this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.wizardControl.FooterStyle.BorderLeftWidth = 1;
			this.wizardControl.FooterStyle.BorderRightWidth = 1;
			this.wizardControl.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
			this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
			this.wizardControl.FooterStyle.BorderTopWidth = 1;
			this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.wizardControl.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.HeaderImage")));
			this.wizardControl.HeaderImageSize = new System.Drawing.Size(48, 48);
			this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
			this.wizardControl.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
			this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
			this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
			this.wizardControl.HeaderStyle.BorderRightWidth = 1;
			this.wizardControl.HeaderStyle.BorderTopWidth = 1;
			this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.wizardControl.HelpButtonVisible = false;
			this.wizardControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
				this.welcomeWizardPage,
				this.emailWizardPage,
				this.projectsWizardPage,
				this.downloadingWizardPage,
				this.sourceSelectionWizardPage,
				this.destinationSelectionWizardPage,
				this.receivingWizardPage});
			this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
			this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
			//
			// welcomeWizardPage
			//
			resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
			this.welcomeWizardPage.Controls.Add(this.pictureBox2);
			this.welcomeWizardPage.Controls.Add(this.label1);
			this.welcomeWizardPage.Controls.Add(this.label2);
			this.welcomeWizardPage.Controls.Add(this.label3);
			this.welcomeWizardPage.InteriorPage = false;
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			this.welcomeWizardPage.Style.BackColor = System.Drawing.Color.White;
			this.welcomeWizardPage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Style.BackgroundImage")));
			this.welcomeWizardPage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
			//
			// pictureBox2
			//
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			//
			// emailWizardPage
			//
			resources.ApplyResources(this.emailWizardPage, "emailWizardPage");
			this.emailWizardPage.AntiAlias = false;
			this.emailWizardPage.Controls.Add(this.label5);
			this.emailWizardPage.Controls.Add(this.emailAddressTextBox);
			this.emailWizardPage.Controls.Add(this.label4);
			this.emailWizardPage.Name = "emailWizardPage";
			//
			// label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			// emailAddressTextBox
			//
			resources.ApplyResources(this.emailAddressTextBox, "emailAddressTextBox");
			this.emailAddressTextBox.Name = "emailAddressTextBox";
			this.emailAddressTextBox.TextChanged += new System.EventHandler(this.emailAddressTextBox_TextChanged);
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// projectsWizardPage
			//
			resources.ApplyResources(this.projectsWizardPage, "projectsWizardPage");
			this.projectsWizardPage.Controls.Add(this.groupBox1);
			this.projectsWizardPage.Controls.Add(this.label8);
			this.projectsWizardPage.Controls.Add(this.projectsListView);
			this.projectsWizardPage.Name = "projectsWizardPage";
			//
			// groupBox1
			//
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.projectDetailsPanel);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			//
			// projectDetailsPanel
			//
			this.projectDetailsPanel.Controls.Add(this.pictureBox1);
			this.projectDetailsPanel.Controls.Add(this.projectDetailsTextBox);
			resources.ApplyResources(this.projectDetailsPanel, "projectDetailsPanel");
			this.projectDetailsPanel.Name = "projectDetailsPanel";
			//
			// pictureBox1
			//
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			//
			// projectDetailsTextBox
			//
			resources.ApplyResources(this.projectDetailsTextBox, "projectDetailsTextBox");
			this.projectDetailsTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.projectDetailsTextBox.Name = "projectDetailsTextBox";
			this.projectDetailsTextBox.ReadOnly = true;
			//
			// label8
			//
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			//
			// projectsListView
			//
			resources.ApplyResources(this.projectsListView, "projectsListView");
			this.projectsListView.AutoCheckSelected = true;
			this.projectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3});
			this.projectsListView.FullRowSelect = true;
			this.projectsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.projectsListView.HideSelection = false;
			this.projectsListView.MultiSelect = false;
			this.projectsListView.Name = "projectsListView";
			this.projectsListView.ShowItemToolTips = true;
			this.projectsListView.SmallImageList = this.projectsImageList;
			this.projectsListView.UseCompatibleStateImageBehavior = false;
			this.projectsListView.UseTriStateCheckBoxes = false;
			this.projectsListView.View = System.Windows.Forms.View.Details;
			this.projectsListView.SelectedIndexChanged += new System.EventHandler(this.projectsListView_SelectedIndexChanged);
			this.projectsListView.SizeChanged += new System.EventHandler(this.projectsListView_SizeChanged);
			//
			// columnHeader1
			//
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			//
			// columnHeader2
			//
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			//
			// columnHeader3
			//
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			//
			// projectsImageList
			//
			this.projectsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("projectsImageList.ImageStream")));
			this.projectsImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.projectsImageList.Images.SetKeyName(0, "project");
			//
			// downloadingWizardPage
			//
			resources.ApplyResources(this.downloadingWizardPage, "downloadingWizardPage");
			this.downloadingWizardPage.AntiAlias = false;
			this.downloadingWizardPage.Controls.Add(this.downloadProgressControl);
			this.downloadingWizardPage.Name = "downloadingWizardPage";
			//
			// downloadProgressControl
			//
			resources.ApplyResources(this.downloadProgressControl, "downloadProgressControl");
			this.downloadProgressControl.MaximumProgressValue = 100;
			this.downloadProgressControl.MinimumProgressValue = 0;
			this.downloadProgressControl.Name = "downloadProgressControl";
			this.downloadProgressControl.ProgressValue = 0;
			this.downloadProgressControl.UseProgressBarMarquee = false;
			//
			// sourceSelectionWizardPage
			//
			resources.ApplyResources(this.sourceSelectionWizardPage, "sourceSelectionWizardPage");
			this.sourceSelectionWizardPage.AntiAlias = false;
			this.sourceSelectionWizardPage.Controls.Add(this.templateProjectsCheckedListBox);
			this.sourceSelectionWizardPage.Controls.Add(this.label6);
			this.sourceSelectionWizardPage.Controls.Add(this.receiveWebProjectAssetsCheckBox);
			this.sourceSelectionWizardPage.Controls.Add(this.receiveWebProjectCheckBox);
			this.sourceSelectionWizardPage.Name = "sourceSelectionWizardPage";
			//
			// templateProjectsCheckedListBox
			//
			resources.ApplyResources(this.templateProjectsCheckedListBox, "templateProjectsCheckedListBox");
			this.templateProjectsCheckedListBox.FormattingEnabled = true;
			this.templateProjectsCheckedListBox.Name = "templateProjectsCheckedListBox";
			//
			// label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//
			// receiveWebProjectAssetsCheckBox
			//
			resources.ApplyResources(this.receiveWebProjectAssetsCheckBox, "receiveWebProjectAssetsCheckBox");
			this.receiveWebProjectAssetsCheckBox.Name = "receiveWebProjectAssetsCheckBox";
			this.receiveWebProjectAssetsCheckBox.UseVisualStyleBackColor = true;
			//
			// receiveWebProjectCheckBox
			//
			resources.ApplyResources(this.receiveWebProjectCheckBox, "receiveWebProjectCheckBox");
			this.receiveWebProjectCheckBox.Name = "receiveWebProjectCheckBox";
			this.receiveWebProjectCheckBox.UseVisualStyleBackColor = true;
			//
			// destinationSelectionWizardPage
			//
			resources.ApplyResources(this.destinationSelectionWizardPage, "destinationSelectionWizardPage");
			this.destinationSelectionWizardPage.AntiAlias = false;
			this.destinationSelectionWizardPage.Controls.Add(this.newProjectNameTextBox);
			this.destinationSelectionWizardPage.Controls.Add(this.newProjectNameLabel);
			this.destinationSelectionWizardPage.Controls.Add(this.createNewProjectRadioButton);
			this.destinationSelectionWizardPage.Controls.Add(this.createBackupCheckBox);
			this.destinationSelectionWizardPage.Controls.Add(this.replaceCurrentProjectRadioButton);
			this.destinationSelectionWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			this.destinationSelectionWizardPage.Name = "destinationSelectionWizardPage";
			this.destinationSelectionWizardPage.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
			//
			// newProjectNameTextBox
			//
			resources.ApplyResources(this.newProjectNameTextBox, "newProjectNameTextBox");
			this.newProjectNameTextBox.Name = "newProjectNameTextBox";
			this.newProjectNameTextBox.TextChanged += new System.EventHandler(this.newProjectNameTextBox_TextChanged);
			//
			// newProjectNameLabel
			//
			resources.ApplyResources(this.newProjectNameLabel, "newProjectNameLabel");
			this.newProjectNameLabel.Name = "newProjectNameLabel";
			//
			// createNewProjectRadioButton
			//
			resources.ApplyResources(this.createNewProjectRadioButton, "createNewProjectRadioButton");
			this.createNewProjectRadioButton.Name = "createNewProjectRadioButton";
			this.createNewProjectRadioButton.UseVisualStyleBackColor = true;
			this.createNewProjectRadioButton.CheckedChanged += new System.EventHandler(this.createNewProjectRadioButton_CheckedChanged);
			//
			// createBackupCheckBox
			//
			resources.ApplyResources(this.createBackupCheckBox, "createBackupCheckBox");
			this.createBackupCheckBox.Checked = true;
			this.createBackupCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.createBackupCheckBox.Name = "createBackupCheckBox";
			this.createBackupCheckBox.UseVisualStyleBackColor = true;
			//
			// replaceCurrentProjectRadioButton
			//
			resources.ApplyResources(this.replaceCurrentProjectRadioButton, "replaceCurrentProjectRadioButton");
			this.replaceCurrentProjectRadioButton.Checked = true;
			this.replaceCurrentProjectRadioButton.Name = "replaceCurrentProjectRadioButton";
			this.replaceCurrentProjectRadioButton.TabStop = true;
			this.replaceCurrentProjectRadioButton.UseVisualStyleBackColor = true;
			this.replaceCurrentProjectRadioButton.CheckedChanged += new System.EventHandler(this.replaceCurrentProjectRadioButton_CheckedChanged);
			//
			// receivingWizardPage
			//
			resources.ApplyResources(this.receivingWizardPage, "receivingWizardPage");
			this.receivingWizardPage.AntiAlias = false;
			this.receivingWizardPage.Controls.Add(this.receiveProgressControl);
			this.receivingWizardPage.Name = "receivingWizardPage";
			//
			// receiveProgressControl
			//
			resources.ApplyResources(this.receiveProgressControl, "receiveProgressControl");
			this.receiveProgressControl.MaximumProgressValue = 100;
			this.receiveProgressControl.MinimumProgressValue = 0;
			this.receiveProgressControl.Name = "receiveProgressControl";
			this.receiveProgressControl.ProgressValue = 0;
			this.receiveProgressControl.UseProgressBarMarquee = false;
			//
			// supportOptionsControl
			//
			resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
			this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
			this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
			this.supportOptionsControl.Name = "supportOptionsControl";
			this.supportOptionsControl.TabStop = false;
			//
			// ReceiveProjectForm
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.supportOptionsControl);
			this.Controls.Add(this.wizardControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReceiveProjectForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.receiveProjectForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.receiveProjectForm_FormClosing);
			this.wizardControl.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			this.welcomeWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.emailWizardPage.ResumeLayout(false);
			this.emailWizardPage.PerformLayout();
			this.projectsWizardPage.ResumeLayout(false);
			this.projectsWizardPage.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.projectDetailsPanel.ResumeLayout(false);
			this.projectDetailsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.downloadingWizardPage.ResumeLayout(false);
			this.sourceSelectionWizardPage.ResumeLayout(false);
			this.sourceSelectionWizardPage.PerformLayout();
			this.destinationSelectionWizardPage.ResumeLayout(false);
			this.destinationSelectionWizardPage.PerformLayout();
			this.receivingWizardPage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion // Windows Form Designer generated code

		#region Overrides

		/// <summary>
		/// Works out Next and Finish for the current page only and applies them at the end. A null
		/// value leaves that button as the page already has it.
		/// </summary>
		public override void UpdateUI()
		{
			bool? isNextEnabled = null;
			bool? isFinishEnabled = null;

			base.UpdateUI();

			// The welcome, downloading and receiving pages have no rules here, so both values stay
			// null.
			if(wizardControl.SelectedPage == welcomeWizardPage)
			{
			}
			else if(wizardControl.SelectedPage == emailWizardPage)
			{
				// Is email valid?
				isNextEnabled = StringHelper.IsValidEMailAddress(emailAddressTextBox.Text);
			}
			else if(wizardControl.SelectedPage == projectsWizardPage)
			{
				// Is next button enabled?
				isNextEnabled = projectsListView.SelectedItems.Count == 1;

				// Project details pane.
				if(projectsListView.SelectedItems.Count == 1)
				{
					// The details pane appears only for exactly one selected item. MultiSelect is
					// off, so the count is either zero or one.
					projectDetailsPanel.Visible = true;

					// Each item's Tag holds the info object parsed from the web service XML when
					// the list was filled.
					SendReceiveProjectInfoXmlFile info = (SendReceiveProjectInfoXmlFile)(projectsListView.SelectedItems[0].Tag);
					StringBuilder sb = new StringBuilder();

					sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo01 +
									Environment.NewLine, info.WebProjectName);
					sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo02 +
									Environment.NewLine, info.SentDate.FormatDateAndTime());
					sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo03 +
									Environment.NewLine, info.TotalContentFileSizeBytes.FormatFileSize());

					sb.AppendLine();
					sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo04 +
									Environment.NewLine, (info.IsWebProjectContained ?
														  Properties.Resources.Str_Yes : Properties.Resources.Str_No));
					sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo05 +
									Environment.NewLine, (info.AreWebProjectAssetsContained ?
														  Properties.Resources.Str_Yes : Properties.Resources.Str_No));
					sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo06 +
									Environment.NewLine, info.VersionDecimal);

					sb.AppendLine();
					// When the package contains no template projects, a single fixed line is
					// written instead of the count and the folder names.
					if(info.ContainedTemplateProjects.Count > 0)
					{
						sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo07 +
										Environment.NewLine,
										info.ContainedTemplateProjects.Count);

						foreach(SendReceiveProjectInfoXmlFile.TemplateProjectInfo projectInfo in info.ContainedTemplateProjects)
						{
							sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo08 +
											Environment.NewLine,
											projectInfo.FolderName);
						}
					}
					else
					{
						sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo09 +
										Environment.NewLine);
					}

					projectDetailsTextBox.Text = sb.ToString();
				}
				else
				{
					projectDetailsPanel.Visible = false;
				}
			}
			else if(wizardControl.SelectedPage == downloadingWizardPage)
			{
			}
			else if(wizardControl.SelectedPage == sourceSelectionWizardPage)
			{
				// This page is reached only through the projects page, whose Next needs exactly
				// one selected item, so SelectedItems[0] exists here.
				SendReceiveProjectInfoXmlFile destinationInfo = (SendReceiveProjectInfoXmlFile)(projectsListView.SelectedItems[0].Tag);

				// A part the package lacks gets a disabled check box. The page-change handler has
				// already set its checked state from the same flags.
				receiveWebProjectCheckBox.Enabled = destinationInfo.IsWebProjectContained;
				receiveWebProjectAssetsCheckBox.Enabled = destinationInfo.AreWebProjectAssetsContained;

				// Next needs at least one part chosen. For example, with both boxes unchecked and
				// no template checked, Next stays disabled.
				isNextEnabled = receiveWebProjectCheckBox.Checked ||
								receiveWebProjectAssetsCheckBox.Checked ||
								templateProjectsCheckedListBox.CheckedItems.Count > 0;
			}
			else if(wizardControl.SelectedPage == destinationSelectionWizardPage)
			{
				// A backup applies only when the open project is overwritten, so the check box
				// follows the replace option.
				createBackupCheckBox.Enabled = replaceCurrentProjectRadioButton.Checked;

				newProjectNameLabel.Enabled = newProjectNameTextBox.Enabled =
											  createNewProjectRadioButton.Checked;

				// Replacing can always finish. A new project can finish only with a name that
				// WebProjectCreateForm.IsValidNewProjectName accepts.
				if(replaceCurrentProjectRadioButton.Checked)
				{
					isFinishEnabled = true;
				}
				else
				{
					isFinishEnabled = WebProjectCreateForm.IsValidNewProjectName(newProjectNameTextBox.Text);
				}
			}
			else if(wizardControl.SelectedPage == receivingWizardPage)
			{
			}

			// Writes the value to whichever page is selected, so each branch above only has to
			// compute it.
			if(isNextEnabled != null)
			{
				wizardControl.SelectedPage.NextButtonEnabled = (bool)isNextEnabled ? DevComponents.DotNetBar.eWizardButtonState.True : DevComponents.DotNetBar.eWizardButtonState.False;
			}

			if(isFinishEnabled != null)
			{
				wizardControl.SelectedPage.FinishButtonEnabled = (bool)isFinishEnabled ? DevComponents.DotNetBar.eWizardButtonState.True : DevComponents.DotNetBar.eWizardButtonState.False;
			}
		}

		/// <summary>
		/// Restores the e-mail address text box in addition to the base behaviour.
		/// </summary>
		public override void FillItemToControls()
		{
			base.FillItemToControls();
            PersistanceHelper.RestoreState(emailAddressTextBox);
		} // End of FillItemToControls()

		/// <summary>
		/// Saves the e-mail address text box so the next session can prefill it.
		/// </summary>
		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
            PersistanceHelper.SaveState(emailAddressTextBox);
		} // End of FillControlsToItem()

		#endregion // Overrides

		#region Implementation

		/// <summary>
		/// Locks the receiving page's buttons, runs the receive with host exceptions routed to its
		/// log, and then either re-enables Back and Cancel on failure or reports success and closes
		/// with DialogResult.OK.
		/// </summary>
		private void performReceive()
		{
			this.receivingWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			this.receivingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			this.receivingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;

            // Lets the disabled buttons repaint before the long synchronous work starts.
            Application.DoEvents();

			// resetUI clears _hasError and _isProcessing, so it must run before both flags are set
			// below.
			resetUI();

			this._hasError = false;
			this._isProcessing = true;

			try
			{
				try
				{
					// While the receive runs, host-level exceptions go to this page's log. The
					// handler is detached in the finally block.
					Host.Current.ExceptionOccured += current_ReceiveExceptionOccured;

					this.UpdateUI();

					this.performReceiveCore();

				}
				catch(Exception exc)
				{
					// Any failure lands here, including the guard exception from
					// combineWithinFolder and the empty-package exception from doExtractFiles.
					this.receiveProgressControl.LogError(exc);

					this._hasError = true;
				}
			}
			finally
			{
				// Cleared before Close is called below, otherwise FormClosing would cancel the
				// close.
				this._isProcessing = false;

				Host.Current.ExceptionOccured -= current_ReceiveExceptionOccured;
			}

			if(this._hasError)
			{
				this.receivingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
				this.receivingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			}
			else
			{
				// Ask to restart application.
				Host.Current.MessageBoxShow(this,
											Properties.Resources.Str_UITools_ProjectWasSuccessfullyReceived,
											RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
											MessageBoxIcon.Asterisk);

				// Close itself runs only on success. On failure the form stays open so the user
				// can go Back.
				this.DialogResult = DialogResult.OK;

				this.Close();
			}

			// Recomputes the buttons after the manual enable and disable changes above.
			this.UpdateUI();
		} // End of performReceive

		/// <summary>
		/// Resets both progress controls and the shared state. receivingWS is cleared through the
		/// locked property.
		/// </summary>
		private void resetUI()
		{
			// Reset controls.
			this.downloadProgressControl.ProgressValue = 0;
			this.downloadProgressControl.ClearLog();
			this.downloadProgressControl.StatusMessage = String.Empty;

			// Reset controls.
			this.receiveProgressControl.ProgressValue = 0;
			this.receiveProgressControl.ClearLog();
			this.receiveProgressControl.StatusMessage = String.Empty;

			this._hasError = false;
			this.receivingWS = null;
			this._isProcessing = false;
		} // End of resetUI

		/// <summary>
		/// Core function code that performs the actual receiving of data.
		/// </summary>
		private void performReceiveCore()
		{
            // Pooled connections are closed while project files are replaced. The finally block
            // reopens them even if the receive fails.
            ConnectionPoolGuardingConnection.CloseAll();

			try
			{
				// The selected radio button decides whether the files go into the open project or
				// into a fresh copy of the stationary project.
				if(this.replaceCurrentProjectRadioButton.Checked)
				{
					this.performReceiveCoreToCurrentProject();
				}
				else
				{
					this.performReceiveCoreToNewProject();
				}
			}
			finally
			{
				ConnectionPoolGuardingConnection.OpenAll();
			}
		} // End of performReceiveCore

		/// <summary>
		/// Reads the open project's folder layout before closing it, optionally backs it up,
		/// extracts the chosen parts over that layout and reloads the project from the same root
		/// folder.
		/// </summary>
		private void performReceiveCoreToCurrentProject()
		{
			// Prepare destination XML info.
			SendReceiveProjectInfoXmlFile destinationInfo = generateWebProjectInfoXml(Host.Current.WebProject);

			// Backup current project?
			if(this.createBackupCheckBox.Checked)
			{
				// Progress goes to 50 for the backup and to 75 before extraction. The backup
				// callback animates it in between.
				this.receiveProgressControl.ProgressValue = 50;

				WebProjectBackupManager wpbm = Host.Current.WebProject.BackupManager;

				// Whether assets are included follows the receive-assets check box. The callback
				// pumps messages and steps the progress bar, and it always returns
				// CancelMode.None.
				wpbm.CreateBackup(
					Host.Current.BackupFolder,
					this.receiveWebProjectAssetsCheckBox.Checked,
					true,
					false,
					true,
					null,
					new Cancelable(delegate(Object sender)
					{
						Application.DoEvents();

						this.receiveProgressControl.StepProgressLoopTimed();

						return CancelMode.None;
					}));
			}

			// Unload web project.
			Host.Current.WebProject.Close();

            // Connections are closed again after the project is closed and before its files are
            // overwritten.
            ConnectionPoolGuardingConnection.CloseAll();

			this.receiveProgressControl.ProgressValue = 75;

			// Extract files.
			SendReceiveProjectInfoXmlFile sourceInfo = (SendReceiveProjectInfoXmlFile)(this.projectsListView.SelectedItems[0].Tag);

			// The destination info describes where files go. prepareDestinationInfo replaces its
			// template list and flags with the user's choices from the source page.
			this.doExtractFiles(sourceInfo, this.prepareDestinationInfo(destinationInfo));

			// Load web project.
			using(WaitCursor waitCursor = new WaitCursor(this))
			{
				// The old project state is cleared first, then the project is loaded from the
				// folder that received the files.
				Host.Current.ClearWebProject();

				Host.Current.WebProject.Load(new FileOrDirectoryInfo(destinationInfo.WebProjectBaseFolderPath));
			}
		} // End of performReceiveCoreToCurrentProject

		/// <summary>
		/// Builds an info object that describes where a loaded project lives on disk: its title,
		/// its root folder and, for each template link, the template's folder path, folder name and
		/// symbolic name.
		/// </summary>
		private static SendReceiveProjectInfoXmlFile generateWebProjectInfoXml(WebProject webProject)
		{
			SendReceiveProjectInfoXmlFile result = new SendReceiveProjectInfoXmlFile();

			result.WebProjectName = webProject.Settings.Title;
			result.WebProjectBaseFolderPath = webProject.Settings.TryGetProjectRoot().FullName;

			foreach(WebSettingsTemplateLink templateLink in webProject.Settings.TemplateLinks)
			{
				SendReceiveProjectInfoXmlFile.TemplateProjectInfo template = new SendReceiveProjectInfoXmlFile.TemplateProjectInfo();

				template.BaseFolderPath = templateLink.TemplateFolder.FullName;
				template.FolderName = templateLink.TemplateFolderName;
				template.SymbolicName = templateLink.SymbolicName;

				result.ContainedTemplateProjects.Add(template);
			}

			return result;
		} // End of generateWebProjectInfoXml

		/// <summary>
		/// Reads the layout of a project folder that is not open. A throwaway project is loaded
		/// with every CheckOpen forced to succeed, described, and then closed in the finally block.
		/// </summary>
		private static SendReceiveProjectInfoXmlFile generateWebProjectInfoXml(FileSystemInfo webProjectBaseFolderPath)
		{
			WebProject webProject = Host.Current.ManufactureNewWebProject();

			try
			{
				webProject.CheckOpen += delegate(Object sender, WebProjectCheckOpenEventArgs e)
				{
					e.Success = true;
				};

				webProject.Load(new FileOrDirectoryInfo(webProjectBaseFolderPath));

				return generateWebProjectInfoXml(webProject);
			}
			finally
			{
				webProject.Close();
			}
		} // End of generateWebProjectInfoXml

		/// <summary>
		/// Closes the open project, copies the stationary receive project into a new folder named
		/// by the user, reads that copy's layout, extracts into it and loads it. Progress moves
		/// through 33, 66 and 100.
		/// </summary>
		private void performReceiveCoreToNewProject()
		{
			// Unload web project.
			Host.Current.WebProject.Close();

			// This adds to the 0 that resetUI set, so the value becomes 33.
			this.receiveProgressControl.ProgressValue += 33;

			// Copy stationary web project.
			DirectoryInfo sourceRoot = Host.Current.StationaryReceiveProjectFolder;
			// The new folder sits under ProjectsFolder, named by the trimmed text. For example, "
			// Shop " becomes a folder named Shop.
			DirectoryInfo destinationRoot = new DirectoryInfo(PathHelper.Combine(Host.Current.ProjectsFolder.FullName,
												   this.newProjectNameTextBox.Text.Trim()));

			// Passing this form as the sink makes each copied file and folder pump window
			// messages.
			ProducerFileHelper.CopyFolderTree(sourceRoot.FullName, destinationRoot.FullName, this);

			// Prepare destination XML info.
			SendReceiveProjectInfoXmlFile destinationInfo = generateWebProjectInfoXml(destinationRoot);

            ConnectionPoolGuardingConnection.CloseAll();

			this.receiveProgressControl.ProgressValue = 66;

			// Extract files.
			SendReceiveProjectInfoXmlFile sourceInfo = (SendReceiveProjectInfoXmlFile)(this.projectsListView.SelectedItems[0].Tag);

			this.doExtractFiles(sourceInfo, this.prepareDestinationInfo(destinationInfo));

			this.receiveProgressControl.ProgressValue = 100;

			// Load web project.
			using(WaitCursor waitCursor = new WaitCursor(this))
			{
				Host.Current.ClearWebProject();

				Host.Current.WebProject.Load(new FileOrDirectoryInfo(destinationRoot.FullName));
			}
		} // End of performReceiveCoreToNewProject

		/// <summary>
		/// Changes the given object in place and returns it. The template list becomes the items
		/// checked on the source page, and the two flags become the check box states.
		/// </summary>
		private SendReceiveProjectInfoXmlFile prepareDestinationInfo(SendReceiveProjectInfoXmlFile destinationInfo)
		{
			// Compose file list that will be send to us.
			destinationInfo.ContainedTemplateProjects.Clear();

			foreach(SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateInfo in this.templateProjectsCheckedListBox.CheckedItems)
			{
				destinationInfo.ContainedTemplateProjects.Add(templateInfo);
			}

			destinationInfo.IsWebProjectContained = this.receiveWebProjectCheckBox.Checked;
			destinationInfo.AreWebProjectAssetsContained = this.receiveWebProjectAssetsCheckBox.Checked;

			return destinationInfo;
		} // End of prepareDestinationInfo

		/// <summary>
		/// Relative paths come back unchanged. Absolute paths lose their root through
		/// PathHelper.SplitPath, so that they match the entry names stored in the package.
		/// </summary>
		private static String makePathZipAbsolute(String path)
		{
			// Absolute path?
			if(PathHelper.IsAbsolutePath(path)==false)
				return path;

			// Yes, drop root.
			return PathHelper.SplitPath(path).DirectoryAndNameWithExtension;
		} // End of makePathZipAbsolute

		/// <summary>
		/// Changes the source info in place. A second call changes nothing, because the paths are
		/// already relative by then.
		/// </summary>
		private static void makeInfoPathsZipAbsolute(SendReceiveProjectInfoXmlFile info)
		{
			// Base path.
			info.WebProjectBaseFolderPath = makePathZipAbsolute(info.WebProjectBaseFolderPath);

			// Templates.
			foreach(SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateProjectInfo in info.ContainedTemplateProjects)
			{
				templateProjectInfo.BaseFolderPath = makePathZipAbsolute(templateProjectInfo.BaseFolderPath);
			}
		} // End of makeInfoPathsZipAbsolute

		/// <summary>
		/// Resolves both paths to full form and throws if the result leaves the base folder. The
		/// base gets a trailing separator first, so a base of C:\Web does not accept
		/// C:\Website\a.txt. A relative path that climbs out with .. also fails the prefix test.
		/// </summary>
		private static String combineWithinFolder(String baseFolderPath, String relativePath)
		{
			String basePath = Path.GetFullPath(baseFolderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) +
							  Path.DirectorySeparatorChar;
			String fullPath = Path.GetFullPath(PathHelper.Combine(baseFolderPath, relativePath));

			// The prefix test is ordinal and ignores case.
			if(!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidOperationException(
					String.Format("The file '{0}' lies outside of the folder '{1}'.", relativePath, baseFolderPath));
			}

			return fullPath;
		} // End of combineWithinFolder

		/// <summary>
		/// Matches each entry of the downloaded package to the web part, the assets part or a
		/// template of the source project, and writes the entries the user kept. Source paths are
		/// made root-less first so they compare with the entry names.
		/// </summary>
		private void doExtractFiles(SendReceiveProjectInfoXmlFile sourceInfo, SendReceiveProjectInfoXmlFile destinationInfo)
		{
			// Compressed files contain absolute paths.
			makeInfoPathsZipAbsolute(sourceInfo);

			// A null or empty result is turned into an exception with a user-facing message
			// instead of a silent no-op.
			DecompressedItemInfo[] list = DecompressionHelper.DecompressItems(this._downloadedContent.FileContent);

			if(list == null ||
			   list.Length <= 0)
			{
				throw new ArgumentException(Properties.Resources.Str_UITools_NoFilesToExtractWhereFoundInTheDownloadedFile);
			}

			// The info XML entry, named zp_send.xml and compared without regard to case, is
			// skipped. An entry that matches no known part writes nothing.
			foreach(DecompressedItemInfo itemInfo in list)
			{
				// Skip XML file.
				if(String.Compare(itemInfo.FileName,
								  "zp_send.xml", true) == 0)
				{
					continue;
				}

				// Determine file type.
				bool isWebProjectAssets = itemInfo.FileName.StartsWith(
						PathHelper.Combine(sourceInfo.WebProjectBaseFolderPath, "web\\media"),
						StringComparison.InvariantCultureIgnoreCase);

				// The media test runs first, so a media file counts only as an asset and never as
				// part of the web base.
				bool isWebProjectBase = itemInfo.FileName.StartsWith(
						PathHelper.Combine(sourceInfo.WebProjectBaseFolderPath, "web"),
						StringComparison.InvariantCultureIgnoreCase)
									    && !isWebProjectAssets;

				// Templates are searched only for entries outside the web folder. The first
				// template whose base folder prefixes the entry name wins.
				SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateInfo = null;

				if(!isWebProjectAssets && !isWebProjectBase)
				{
					foreach(SendReceiveProjectInfoXmlFile.TemplateProjectInfo ti in sourceInfo.ContainedTemplateProjects)
					{
						if(itemInfo.FileName.StartsWith(ti.BaseFolderPath, StringComparison.InvariantCultureIgnoreCase))
						{
							templateInfo = ti;

							break;
						}
					}
				}

				// type can be unknown!
				bool isTemplate = templateInfo != null;

				// Perform copy.
				if(isWebProjectAssets &&
				   destinationInfo.AreWebProjectAssetsContained ||
				   isWebProjectBase && destinationInfo.IsWebProjectContained)
				{
					// The source base prefix is cut off and the rest is placed under the
					// destination root. For example, with a source base of Projects\Shop (13
					// characters), the entry Projects\Shop\web\index.htm leaves \web\index.htm.
					String outputName = combineWithinFolder(destinationInfo.WebProjectBaseFolderPath,
														   itemInfo.FileName.Substring(
															   sourceInfo.WebProjectBaseFolderPath.Length));

					LogCentral.Current.LogInfo(
						String.Format("About to save web file to '{0}'.", outputName));

					itemInfo.SaveToFile(outputName);
				}
				else if(isTemplate)
				{
					// Is this template selected?
					bool isSelected = false;
					foreach(SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateProjectInfo in destinationInfo.ContainedTemplateProjects)
					{
						if(String.Compare(templateInfo.FolderName,
						                  templateProjectInfo.FolderName, true) == 0)
						{
							isSelected = true;
							break;
						}
					}

					if(!isSelected)
					{
						continue;
					}

					// The template's own base prefix is cut off and the rest is placed under that
					// template's folder, as web files are placed under the web folder.
					String outputName = combineWithinFolder(templateInfo.BaseFolderPath,
											     itemInfo.FileName.Substring(
													templateInfo.BaseFolderPath.Length));

					LogCentral.Current.LogInfo(
						String.Format("About to save template file to '{0}'.", outputName));

					itemInfo.SaveToFile(outputName);
				}
			}
		} // End of doExtractFiles


		/// <summary>
		/// Works like performReceive for the download step, with the error flag that the completion
		/// handler sets. Any service call still pending on exit is aborted, and on success the wizard
		/// moves on to the source selection page.
		/// </summary>
		private void performDownload()
		{
			this.downloadingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			this.downloadingWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
			this.downloadingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;

			// Lets the disabled buttons repaint before the blocking download loop starts.
			Application.DoEvents();

			this._hasError = false;

			this._isProcessing = true;

			try
			{
				try
				{
					Host.Current.ExceptionOccured += current_DownloadExceptionOccured;

					this.UpdateUI();

					this.performDownloadCore();

				}
				catch(Exception exc)
				{
					this.downloadProgressControl.LogError(exc);

					this._hasError = true;
				}
			}
			finally
			{
				// The call is still set here only when the loop was left early, for example by an
				// exception, so the pending request is aborted.
				if(receivingWS != null)
				{
					receivingWS.Abort();
					receivingWS = null;
				}

				this._isProcessing = false;

				Host.Current.ExceptionOccured -= current_DownloadExceptionOccured;
			}

			if(this._hasError)
			{
				this.downloadingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
				this.downloadingWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
				this.downloadingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			}
			else
			{
				// Moving the wizard on here fills the source selection page from the chosen
				// package.
				this.wizardControl.SelectedPage = this.sourceSelectionWizardPage;
			}

			this.UpdateUI();
		}

		/// <summary>
		/// Shows host exceptions raised during the download in the download log and sets the
		/// routing result to BreakExecution.
		/// </summary>
		private void current_DownloadExceptionOccured(object sender, ExceptionOccuredEventArgs args)
		{
			this.downloadProgressControl.StatusMessage = Properties.Resources.Str_WebProjectForm_ExceptionOccured;
			this.downloadProgressControl.LogError(args.Exception);

			args.RoutingResult = ExceptionOccuredEventArgs.HandlerRoutingResult.BreakExecution;
		}

		/// <summary>
		/// The receive-page counterpart of the download handler, logging to the receive progress
		/// control.
		/// </summary>
		private void current_ReceiveExceptionOccured(object sender, ExceptionOccuredEventArgs args)
		{
			this.receiveProgressControl.StatusMessage = Properties.Resources.Str_WebProjectForm_ExceptionOccured;
			this.receiveProgressControl.LogError(args.Exception);

			args.RoutingResult = ExceptionOccuredEventArgs.HandlerRoutingResult.BreakExecution;
		}

		/// <summary>
		/// Core function code that performs the actuall downloading of data.
		/// </summary>
		private void performDownloadCore()
		{
			// Get InfoXML
			SendReceiveProjectInfoXmlFile info = (SendReceiveProjectInfoXmlFile)(this.projectsListView.SelectedItems[0].Tag);

			// Logs the expected size, starts an asynchronous download of the selected package by
			// its UniqueID, and then waits by polling until the completion handler clears
			// receivingWS.
			this.downloadProgressControl.Log(String.Format(Properties.Resources.Str_UITools_DownloadingCompressedFile,
			                                               info.TotalContentFileSizeBytes.FormatFileSize()));

			// Request send.
			SendReceiveProject.SendReceiveProject receivingWS = WebServiceManager.Current.CreateSendReceiveProjectsWS();

			receivingWS.DownloadContentCompleted += ws_DownloadContentCompleted;

			// Stored before the call starts, so the completion handler's null always comes after
			// this value and ends the loop.
			this.receivingWS = receivingWS;

			receivingWS.DownloadContentAsync(SendReceiveProjectInfoXmlFile.WebServiceMagic, info.UniqueID);

			// Each pass waits about a second, pumps messages so that the completion event and the
			// UI can run, and steps the progress animation.
			while(this.receivingWS != null)
			{
				Thread.Sleep(0);
				Thread.Sleep(1000);

				Application.DoEvents();

				this.downloadProgressControl.StepProgressLoopTimed();
			}
		} // End of performDownloadCore

		/// <summary>
		/// Reads and writes of the in-flight service object go through _thisLock with Monitor.
		/// </summary>
		private SendReceiveProject.SendReceiveProject receivingWS
		{
			get
			{
                object thisLock;
                Monitor.Enter(thisLock = this._thisLock);
                try
				{
					return this._receivingWS;
				}
				finally
				{
                    Monitor.Exit(thisLock);
				}
			}
			
			set
			{
                object thisLock;
                Monitor.Enter(thisLock = this._thisLock);
                try
				{
					this._receivingWS = value;
				}
				finally
				{
                    Monitor.Exit(thisLock);
				}
			}
		}

		#endregion // Implementation

		#region ICopyFileEventsSink Members

		/// <summary>
		/// Copy callbacks only pump messages and always return true.
		/// </summary>
		public bool OnProgressFolder(DirectoryInfo sourceFolderPath, DirectoryInfo destinationFolderPath)
		{
			Application.DoEvents();

			return true;
		}

		public bool OnProgressFile(FileInfo sourceFilePath, FileInfo destinationFilePath)
		{
			Application.DoEvents();

			return true;
		}

		/// <summary>
		/// Byte-level progress is not shown. Pumping messages keeps the form responsive during
		/// large files.
		/// </summary>
		public void OnProgress(String sourcePath, String destinationPath, int totalBytes, int bytesCopied)
		{
			Application.DoEvents();
		}

		#endregion // ICopyFileEventsSink Members

		#region Event Handlers

		/// <summary>
		/// Restores the saved form and e-mail state, fills the lists and controls, sizes the
		/// columns once, and sets the first page's buttons.
		/// </summary>
		private void receiveProjectForm_Load(object sender, EventArgs e)
		{
            PersistanceHelper.RestoreState(this);
            PersistanceHelper.RestoreState(this.emailAddressTextBox);

			this.CenterToParent();

			this.InitiallyFillLists();
			this.FillItemToControls();

			// Calls the resize handler directly because column widths are only recomputed on
			// SizeChanged.
			this.projectsListView_SizeChanged(null, null);

			this.UpdateUI();
		}

		/// <summary>
		/// Closing is refused while a step runs. Otherwise the form and e-mail state are saved.
		/// </summary>
		private void receiveProjectForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(this._isProcessing)
			{
				e.Cancel = true;

				return;
			}

			// Persist form.
            PersistanceHelper.SaveState(this);
            PersistanceHelper.SaveState(this.emailAddressTextBox);

			this.FillControlsToItem();
		}

		/// <summary>
		/// Finish on the destination page only switches to the receiving page. The page-change
		/// handler then starts performReceive.
		/// </summary>
		private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
		{
			// Change page.
			this.wizardControl.SelectedPage = this.receivingWizardPage;
		}

		/// <summary>
		/// Clearing receivingWS is what ends the polling loop in performDownloadCore. Errors and
		/// cancellation are logged, and _hasError is set for each.
		/// </summary>
		private void ws_DownloadContentCompleted(object sender, DownloadContentCompletedEventArgs e)
		{
			this._downloadedContent = (e.Error == null && !e.Cancelled) ? e.Result : null;

			this.receivingWS = null;

			// Any errors?
			if(e.Error != null)
			{
				this.downloadProgressControl.StatusMessage = Properties.Resources.Str_WebProjectForm_ExceptionOccured;
				this.downloadProgressControl.LogError(e.Error);

				this._hasError = true;

				return;
			}

			// Canceled by user?
			if(e.Cancelled)
			{
				this.downloadProgressControl.StatusMessage = Properties.Resources.Str_UITools_CanceledByUser;
				this.downloadProgressControl.LogError(Properties.Resources.Str_UITools_CanceledByUser);

				this._hasError = true;
			}
		} // End of ws_DownloadContentCompleted

		/// <summary>
		/// Re-checks the address so Next follows its validity.
		/// </summary>
		private void emailAddressTextBox_TextChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		} // End of emailAddressTextBox_TextChanged

		/// <summary>
		/// Re-evaluates Next and the details pane for the new selection.
		/// </summary>
		private void projectsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
		} // End of projectsListView_SelectedIndexChanged

		/// <summary>
		/// Splits the list width 65/20/15 across the name, date and size columns.
		/// </summary>
		private void projectsListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(this.projectsListView, new[] { 0.65, 0.2, 0.15 });
		} // End of projectsListView_SizeChanged

		/// <summary>
		/// Re-evaluates the backup box, the name field and Finish.
		/// </summary>
		private void replaceCurrentProjectRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Same re-evaluation as for the replace option.
		/// </summary>
		private void createNewProjectRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Re-validates the new project name for Finish.
		/// </summary>
		private void newProjectNameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Runs each page's entry work after the page changes, records that the page has been seen,
		/// and then refreshes the buttons.
		/// </summary>
		private void wizardControl_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
		{
			bool wasPageInitiallyGenerated = !this._everInitializedPage.Contains(wizardControl.SelectedPage);

			if(wizardControl.SelectedPage == welcomeWizardPage)
			{
			}
			else if(wizardControl.SelectedPage == emailWizardPage)
			{
			}
			else if(wizardControl.SelectedPage == projectsWizardPage)
			{
				// Is this first time we are displaying this page?
				if(wasPageInitiallyGenerated ||
				   e.OldPage == emailWizardPage)
				{
					// Wait cursor.
					using(new WaitCursor(this.FindForm()))
					{
						// All three buttons stay disabled while the synchronous service call runs.
						// The finally block re-enables them.
						this.projectsWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
						this.projectsWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
						this.projectsWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;

						try
						{
							Application.DoEvents();

							// Load web projects.
							this.projectsListView.BeginUpdate();

							try
							{
								this.projectsListView.Items.Clear();

								// Request project list.
								SendReceiveProject.SendReceiveProject receivingWS = WebServiceManager.Current.CreateSendReceiveProjectsWS();

								// Each returned XML string is parsed into an info object, which
								// becomes the item's Tag for the later pages.
								String[] xmlDocuments = receivingWS.GetInfoXmlDocumentsForEMailAddress(SendReceiveProjectInfoXmlFile.WebServiceMagic,
																									   this.emailAddressTextBox.Text.Trim());

								foreach(String xmlDocument in xmlDocuments)
								{
									SendReceiveProjectInfoXmlFile info = new SendReceiveProjectInfoXmlFile();

									info.LoadFromString(xmlDocument);

									// A new item has only one subitem, so it is padded to three to
									// match the name, date and size columns.
									ListViewItem item = new ListViewItem();

									while(item.SubItems.Count < 3) item.SubItems.Add(String.Empty);

									item.Tag = info;
									item.ImageKey = "project";
									item.SubItems[0].Text = info.WebProjectName;
									item.SubItems[1].Text = info.SentDate.FormatDateAndTime();
									item.SubItems[2].Text = info.TotalContentFileSizeBytes.FormatFileSize();

									this.projectsListView.Items.Add(item);
								}

								// Sort list.
								this.projectsListView.ListViewItemSorter = new ProjectsListViewItemSorter();

								// After sorting, the first item is the newest, and selecting it
								// lets UpdateUI enable Next.
								if(this.projectsListView.Items.Count > 0)
								{
									this.projectsListView.Items[0].Selected = true;
								}
							}
							finally
							{
								this.projectsListView.EndUpdate();
							}
						}
						finally
						{
							// UpdateUI at the end of the handler recomputes Next from the
							// selection, so enabling it here is provisional.
							this.projectsWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
							this.projectsWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
							this.projectsWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
						}
					}
				}
			}
			else if(wizardControl.SelectedPage == downloadingWizardPage)
			{
				// The download runs inside this page change and blocks until it completes or
				// fails.
				performDownload();
			}
			else if(wizardControl.SelectedPage == sourceSelectionWizardPage)
			{
				// Back is disabled because returning to the downloading page would trigger its
				// download again.
				this.sourceSelectionWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;

				SendReceiveProjectInfoXmlFile sourceInfo = (SendReceiveProjectInfoXmlFile)(this.projectsListView.SelectedItems[0].Tag);

				// The defaults mirror what the package contains, and every contained template
				// starts checked.
				this.receiveWebProjectCheckBox.Checked = sourceInfo.IsWebProjectContained;
				this.receiveWebProjectAssetsCheckBox.Checked = sourceInfo.AreWebProjectAssetsContained;

				this.templateProjectsCheckedListBox.Items.Clear();

				foreach(SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateInfo in sourceInfo.ContainedTemplateProjects)
				{
					// The items are the source info's template objects, which
					// prepareDestinationInfo later copies into the destination info.
					int index = this.templateProjectsCheckedListBox.Items.Add(templateInfo);

					this.templateProjectsCheckedListBox.SetItemChecked(index, true);
				}
			}
			else if(wizardControl.SelectedPage == destinationSelectionWizardPage)
			{
				// With no project loaded there is nothing to replace, so only the new project
				// option remains.
				if(!Host.Current.WebProject.IsLoaded)
				{
					this.replaceCurrentProjectRadioButton.Enabled = false;
					this.createBackupCheckBox.Checked = true;
					this.createNewProjectRadioButton.Checked = true;
					this.replaceCurrentProjectRadioButton.Checked = false;
				}
			}
			else if(wizardControl.SelectedPage == receivingWizardPage)
			{
				this.performReceive();
			}

			// The page is recorded only after its work has run, so the check above sees only
			// earlier visits.
			this._everInitializedPage.Add(wizardControl.SelectedPage);

			// Start wizard page behavior.
			this.UpdateUI();
		}

		#endregion // Event Handlers

        /// <summary>
        /// Orders project items by sent date, newest first, by negating the date comparison. For
        /// example, an item sent later compares as smaller and moves to the top.
        /// </summary>
        private class ProjectsListViewItemSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                ListViewItem xItem = (ListViewItem) x;
                ListViewItem yItem = (ListViewItem) y;

                SendReceiveProjectInfoXmlFile xInfo = (SendReceiveProjectInfoXmlFile) xItem.Tag;
                SendReceiveProjectInfoXmlFile yInfo = (SendReceiveProjectInfoXmlFile) yItem.Tag;

                // Only time is relevant.
                return xInfo.SentDate.CompareTo(yInfo.SentDate) * (-1);
            }
        }
	}
}
