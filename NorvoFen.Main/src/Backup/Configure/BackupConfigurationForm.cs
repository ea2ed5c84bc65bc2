/*
 * Edits a web project's backup settings in a dialog that spreads them over four content pages:
 * general, location, interval and elements. The constructor routes each page's update requests to
 * the form and initializes the pages. Load then fills the pages and runs a first refresh, which
 * computes the OK state from all pages together. OK commits every page, copies their values into a
 * fresh ProjectBackupSettings for the host's current project and stores the project's general
 * settings. Closing and tab switches are forwarded to the elements page.
 */
using System;
using System.Windows.Forms;

using NorvoFen.Main.AppHost;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.Backup.Configure
{
    /// <summary>
    /// The form keeps no settings values of its own: every value lives in the four page controls
    /// until FillInfos copies it into the settings object at save time.
    /// </summary>
    public class BackupConfigurationForm : DevExpressXtraFormBase
    {
    #region user controls

        /// <summary>
        /// Bound to DialogResult.Cancel and set as CancelButton, so a click or Escape closes the
        /// dialog without FillControlsToItem; FormClosing still runs.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        /// <summary>
        /// Its DialogResult is None, so a click does not close the form by itself; cmdOK_Click
        /// closes it only after saving. As AcceptButton, Enter takes the same path when the button
        /// is enabled.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs ElementsToBackupGroupBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs BackupDestinationGroupBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs BackupScheduleGroupBox;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl backupConfigurationTabPageSelectorControl;

        /// <summary>
        /// Holds the four pages in the order general, location, interval, elements; the selector
        /// list on the left is bound to it at Load.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage generalTabPage;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage elementsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage locationTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage intervalTabPage;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;

        /// <summary>
        /// The four page controls below all expose the same calls, which the form invokes in a
        /// fixed order: Initialize, FillItemToControls, PerformUpdateUI, CanOK, FillControlsToItem
        /// and FillInfos.
        /// </summary>
        private BackupConfigurationGeneralContentControl generalContent;
        private BackupConfigurationLocationContentControl locationContent;
        private BackupConfigurationIntervalContentControl intervalContent;
        private BackupConfigurationElementsContentControl elementsContent;

    #endregion

        private System.ComponentModel.IContainer components = null;

    #region constructor

        public BackupConfigurationForm()
            : base()
        {
            this.InitializeComponent();

            // Wiring and initialization are skipped in the designer, where the host and project
            // are not available.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Any page change triggers a full form refresh, because the OK button depends on
                // the state of all pages together.
                this.generalContent.NeedUpdateUI += (_, __) => this.PerformUpdateUI(null);
                this.locationContent.NeedUpdateUI += (_, __) => this.PerformUpdateUI(null);
                this.intervalContent.NeedUpdateUI += (_, __) => this.PerformUpdateUI(null);
                this.elementsContent.NeedUpdateUI += (_, __) => this.PerformUpdateUI(null);

                // Pages are initialized after their NeedUpdateUI handlers are attached, so an
                // update request raised during Initialize already reaches the form.
                this.generalContent.Initialize(this);
                this.locationContent.Initialize(this);
                this.intervalContent.Initialize(this);
                this.elementsContent.Initialize(this);

                // Resetting defaults from the general page resets the other three pages, never the
                // general page itself, then refreshes so the OK state and defaults button reflect
                // the new values.
                this.generalContent.NeedDefaults += (_, __) =>
                {
                    this.locationContent.SetDefaults();
                    this.intervalContent.SetDefaults();
                    this.elementsContent.SetDefaults();

                    this.PerformUpdateUI(null);
                };

                // The defaults button shows when at least one of the other pages differs from its
                // defaults.
                this.generalContent.NeedWantDefaultsButtonVisible += (_, e) =>
                {
                    // Example: the location page differs from its defaults while interval and
                    // elements do not, so this is true and the button shows. The || stops at the
                    // first true, so later pages are not asked.
                    e.ButtonVisible =
                        this.locationContent.WantShowDefaultsButton()
                        || this.intervalContent.WantShowDefaultsButton()
                        || this.elementsContent.WantShowDefaultsButton();

                };
            }
        }

    #endregion

    #region UpdateUI

        /// <summary>
        /// Refreshes the pages, then sets buttonOK.Enabled from them. Example: with backups on and
        /// the interval page reporting CanOK false, OK is disabled; turning backups off on the
        /// general page makes OK enabled on the next refresh.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped while the host is exiting, when the project and pages may already be torn
            // down.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                // The controller decides whether this update request is handled; when it declines,
                // the buttons keep their previous state.
                if (this.UuiController.ShouldProcess(information))
                {
                    // The base update runs first, so the form-level state is refreshed before the
                    // pages.
                    base.DoUpdateUI(information);

                    // Pages are refreshed before the defaults-button check and the OK calculation
                    // so both read current page state.
                    this.generalContent.PerformUpdateUI(null);
                    this.locationContent.PerformUpdateUI(null);
                    this.intervalContent.PerformUpdateUI(null);
                    this.elementsContent.PerformUpdateUI(null);

                    // This check runs after all four page refreshes, so the defaults-button
                    // decision reads each page's refreshed state.
                    this.generalContent.CheckShowHideDefaultsButton();

                    if (this.generalContent.IsEnabled())
                    {
                        // With backups on, OK requires every page to report valid; the general
                        // page has no CanOK check here.
                        this.buttonOK.Enabled = this.locationContent.CanOK()
                            && this.intervalContent.CanOK()
                            && this.elementsContent.CanOK();
                    }
                    else
                    {
                        // With backups switched off, the other pages' validity is irrelevant, so
                        // OK is always allowed; this lets the user disable backups even when
                        // another page holds invalid input.
                        this.buttonOK.Enabled = true;
                    }
                }
            }
        }

    #endregion

    #region GUI Events

        /// <summary>
        /// Only runs outside the designer, as the constructor does, because the pages and host
        /// project are needed.
        /// </summary>
        private void createBackupForm_Load(object sender, System.EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Explicit centering in addition to StartPosition CenterParent in the designer
                // settings.
                this.CenterToParent();

                // Binding happens at load rather than in the constructor so the selector list
                // mirrors the tab pages already created.
                this.backupConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);

                // Controls are filled before the first refresh so the OK state is computed from
                // loaded values.
                this.FillItemToControls();

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Runs on every close, whether by OK or Cancel.
        /// </summary>
        private void createBackupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is never cancelled here because e is left untouched.
            this.elementsContent.NotifyClosing();
        }

        /// <summary>
        /// Settings are saved before DialogResult is set; if saving throws, the dialog stays open.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Runs the full save path in the override below: commit, copy into settings, store.
            this.FillControlsToItem();

            this.DialogResult = DialogResult.OK;
        }

    #endregion

    #region FillControlsToItem, FillItemToControls

        /// <summary>
        /// Builds a new ProjectBackupSettings on each call and does not keep it, so every save
        /// starts from a fresh object filled by the four pages in order.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Each page first commits its controls to its own state; only then are the values
            // copied into the new settings object, so the order of these two blocks matters.
            this.generalContent.FillControlsToItem();
            this.locationContent.FillControlsToItem();
            this.intervalContent.FillControlsToItem();
            this.elementsContent.FillControlsToItem();

            // The project is read from the host at save time rather than cached when the dialog
            // loaded.
            WebProject project = MainHost.Instance.Project;

            ProjectBackupSettings settings = new ProjectBackupSettings(project, MainHost.Instance);

            this.generalContent.FillInfos(settings);
            this.locationContent.FillInfos(settings);
            this.intervalContent.FillInfos(settings);
            this.elementsContent.FillInfos(settings);

            // Writes the project's general settings so the values copied above are persisted.
            project.SettingsGeneral.Store();
        }

        /// <summary>
        /// Loads each page from its own source: no settings object is passed in, unlike the save
        /// path. Called once from Load, before the first UI refresh.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            this.generalContent.FillItemToControls();
            this.locationContent.FillItemToControls();
            this.intervalContent.FillItemToControls();
            this.elementsContent.FillItemToControls();

            WebProject project = MainHost.Instance.Project;

            project.SettingsGeneral.Store();
        }

    #endregion

        /// <summary>
        /// The elements page is notified before any tab switch, including switches away from other
        /// pages.
        /// </summary>
        private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // The event args are not used, so a tab change is never cancelled here; the elements
            // page is only told about it.
            this.elementsContent.NotifySelectedPageChanging();
        }

    #region Disposing

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose and only when the
            // container exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

    #endregion

    #region Windows Form Designer generated code

        /// <summary>
        /// Each tab page holds a group control that in turn holds its content page docked to fill.
        /// The form adds tabControl first and the left selector, bottom panel and top line after
        /// it. Because WinForms docks the last-added control first, the tab control fills only the
        /// space those three leave: 456 by 409 of the 606 by 454 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.backupConfigurationTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.generalTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.generalContent = new NorvoFen.Main.Backup.Configure.BackupConfigurationGeneralContentControl();
            this.locationTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.BackupDestinationGroupBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.locationContent = new NorvoFen.Main.Backup.Configure.BackupConfigurationLocationContentControl();
            this.intervalTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.BackupScheduleGroupBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.intervalContent = new NorvoFen.Main.Backup.Configure.BackupConfigurationIntervalContentControl();
            this.elementsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.ElementsToBackupGroupBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.elementsContent = new NorvoFen.Main.Backup.Configure.BackupConfigurationElementsContentControl();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.backupConfigurationTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.locationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).BeginInit();
            this.BackupDestinationGroupBox.SuspendLayout();
            this.intervalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackupScheduleGroupBox)).BeginInit();
            this.BackupScheduleGroupBox.SuspendLayout();
            this.elementsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).BeginInit();
            this.ElementsToBackupGroupBox.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backupConfigurationTabPageSelectorControl
            // 
            this.backupConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.backupConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 1);
            this.backupConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(0);
            this.backupConfigurationTabPageSelectorControl.Name = "backupConfigurationTabPageSelectorControl";
            this.backupConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(150, 409);
            this.backupConfigurationTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(150, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.generalTabPage;
            this.tabControl.Size = new System.Drawing.Size(456, 409);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalTabPage,
            this.locationTabPage,
            this.intervalTabPage,
            this.elementsTabPage});
            this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.generalTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.generalTabPage.Controls.Add(this.groupControl1);
            this.generalTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Size = new System.Drawing.Size(456, 409);
            this.generalTabPage.Text = "Backup";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.generalContent);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(456, 409);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Backup";
            // 
            // generalContent
            // 
            this.generalContent.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.generalContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.generalContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.generalContent.Appearance.Options.UseBackColor = true;
            this.generalContent.Appearance.Options.UseFont = true;
            this.generalContent.Appearance.Options.UseForeColor = true;
            this.generalContent.AutoScrollPositionX = 0;
            this.generalContent.AutoScrollPositionY = 0;
            this.generalContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalContent.Location = new System.Drawing.Point(40, 37);
            this.generalContent.Name = "generalContent";
            this.generalContent.Size = new System.Drawing.Size(375, 331);
            this.generalContent.TabIndex = 103;
            // 
            // locationTabPage
            // 
            this.locationTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.locationTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.locationTabPage.Controls.Add(this.BackupDestinationGroupBox);
            this.locationTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.locationTabPage.Name = "locationTabPage";
            this.locationTabPage.Size = new System.Drawing.Size(437, 409);
            this.locationTabPage.Text = "Speicherort";
            // 
            // BackupDestinationGroupBox
            // 
            this.BackupDestinationGroupBox.Controls.Add(this.locationContent);
            this.BackupDestinationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackupDestinationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BackupDestinationGroupBox.Name = "BackupDestinationGroupBox";
            this.BackupDestinationGroupBox.Size = new System.Drawing.Size(437, 409);
            this.BackupDestinationGroupBox.TabIndex = 0;
            this.BackupDestinationGroupBox.Text = "Speicherort";
            // 
            // locationContent
            // 
            this.locationContent.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.locationContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.locationContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.locationContent.Appearance.Options.UseBackColor = true;
            this.locationContent.Appearance.Options.UseFont = true;
            this.locationContent.Appearance.Options.UseForeColor = true;
            this.locationContent.AutoScrollPositionX = 0;
            this.locationContent.AutoScrollPositionY = 0;
            this.locationContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationContent.Location = new System.Drawing.Point(40, 37);
            this.locationContent.Name = "locationContent";
            this.locationContent.Size = new System.Drawing.Size(356, 331);
            this.locationContent.TabIndex = 11;
            // 
            // intervalTabPage
            // 
            this.intervalTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.intervalTabPage.Controls.Add(this.BackupScheduleGroupBox);
            this.intervalTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.intervalTabPage.Name = "intervalTabPage";
            this.intervalTabPage.Size = new System.Drawing.Size(437, 409);
            this.intervalTabPage.Text = "Intervall";
            // 
            // BackupScheduleGroupBox
            // 
            this.BackupScheduleGroupBox.Controls.Add(this.intervalContent);
            this.BackupScheduleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackupScheduleGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BackupScheduleGroupBox.Name = "BackupScheduleGroupBox";
            this.BackupScheduleGroupBox.Size = new System.Drawing.Size(437, 409);
            this.BackupScheduleGroupBox.TabIndex = 4;
            this.BackupScheduleGroupBox.Text = "Intervall";
            // 
            // intervalContent
            // 
            this.intervalContent.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.intervalContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.intervalContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.intervalContent.Appearance.Options.UseBackColor = true;
            this.intervalContent.Appearance.Options.UseFont = true;
            this.intervalContent.Appearance.Options.UseForeColor = true;
            this.intervalContent.AutoScrollPositionX = 0;
            this.intervalContent.AutoScrollPositionY = 0;
            this.intervalContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.intervalContent.Location = new System.Drawing.Point(40, 37);
            this.intervalContent.Name = "intervalContent";
            this.intervalContent.Size = new System.Drawing.Size(356, 331);
            this.intervalContent.TabIndex = 4;
            // 
            // elementsTabPage
            // 
            this.elementsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.elementsTabPage.Controls.Add(this.ElementsToBackupGroupBox);
            this.elementsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.elementsTabPage.Name = "elementsTabPage";
            this.elementsTabPage.Size = new System.Drawing.Size(437, 409);
            this.elementsTabPage.Text = "Elemente";
            // 
            // ElementsToBackupGroupBox
            // 
            this.ElementsToBackupGroupBox.Controls.Add(this.elementsContent);
            this.ElementsToBackupGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ElementsToBackupGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ElementsToBackupGroupBox.Name = "ElementsToBackupGroupBox";
            this.ElementsToBackupGroupBox.Size = new System.Drawing.Size(437, 409);
            this.ElementsToBackupGroupBox.TabIndex = 2;
            this.ElementsToBackupGroupBox.Text = "Elemente";
            // 
            // elementsContent
            // 
            this.elementsContent.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.elementsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.elementsContent.Appearance.Options.UseBackColor = true;
            this.elementsContent.Appearance.Options.UseFont = true;
            this.elementsContent.Appearance.Options.UseForeColor = true;
            this.elementsContent.AutoScrollPositionX = 0;
            this.elementsContent.AutoScrollPositionY = 0;
            this.elementsContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementsContent.Location = new System.Drawing.Point(40, 37);
            this.elementsContent.Name = "elementsContent";
            this.elementsContent.Size = new System.Drawing.Size(356, 331);
            this.elementsContent.TabIndex = 6;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(492, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(393, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 410);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(606, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(606, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // BackupConfigurationForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(606, 454);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.backupConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 430);
            this.Name = "BackupConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup konfigurieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.createBackupForm_FormClosing);
            this.Load += new System.EventHandler(this.createBackupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.backupConfigurationTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.locationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BackupDestinationGroupBox)).EndInit();
            this.BackupDestinationGroupBox.ResumeLayout(false);
            this.intervalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BackupScheduleGroupBox)).EndInit();
            this.BackupScheduleGroupBox.ResumeLayout(false);
            this.elementsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ElementsToBackupGroupBox)).EndInit();
            this.ElementsToBackupGroupBox.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    #endregion
    }
}
