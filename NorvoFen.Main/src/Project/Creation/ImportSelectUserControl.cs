/*
 * Lets the user enter a website address or an existing local folder as an import source, checks
 * that entry, and packages it as an ImportWorkerInformation. Each edit or checkbox change goes
 * through doPerformUpdateUI, which triggers the base UI update; DoUpdateUI then enables the
 * download-folder box only while download-only is checked. The advanced panel stays hidden until
 * its link is opened, and _advancedPanelVisible records that so GetInformation ignores the
 * advanced settings before then. The last source entry is restored on Load and saved when the
 * owning form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.Main.Project.Import;
using ZetaLongPaths;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using EltaTor.Tools.Storage;
using EltaTor.Common;

namespace NorvoFen.Main.Project.Creation {
    public class ImportSelectUserControl : DevExpressXtraUserControlBase {

        /// <summary>
        /// Set to true only when the advanced link is opened and never reset here, so
        /// GetInformation honours download-only settings only after that.
        /// </summary>
        private bool _advancedPanelVisible;

        private MyPanelControl advancedPanel;

        private MySimpleButton importFromLocalDirectory;

        private MyCheckEdit onlyDownloadCheckEdit;

        private MyTextEdit downloadToFolderTextEdit;

        private MyLargeTextEdit importSourceLocationTextEdit;

        private MyColoredHyperLinkEdit buttonAdvanced;
        private MyLargeLabelControl myLargeLabelControl1;
        private MyCheckEdit buildCheckEdit;
        /// <summary>
        /// Polled while the control is visible, so the build checkbox shows only while Ctrl is
        /// held.
        /// </summary>
        private System.Windows.Forms.Timer ctrlKeyTimer;
        private MyHyperLinkEdit myHyperLinkEdit1;

        public ImportSelectUserControl() {
            InitializeComponent();

            // At runtime only, the source box suggests from URL history and the download box
            // suggests file-system directories.
            if (!DesignModeHelper.IsDesignMode) {
                DevExpressHelper.MakeAutoComplete(
                    importSourceLocationTextEdit, AutoCompleteMode.Suggest, AutoCompleteSource.AllUrl);
                DevExpressHelper.MakeAutoComplete(
                    downloadToFolderTextEdit, AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);
            }
        }

        /// <summary>
        /// The trimmed source must be a valid web address or a file path to an existing directory.
        /// For example, a local path passes only if that folder exists on disk.
        /// </summary>
        public bool IsValid() {
            var sourceLocation = importSourceLocationTextEdit.Text.Trim();

            var sourceLocationValid =
                   WwwHelper.IsValidEnteredWwwAddress(sourceLocation)
                || (ProducerFileHelper.IsFilePath(sourceLocation) && ZlpIOHelper.DirectoryExists(sourceLocation));

            if (!sourceLocationValid) {
                return false;
            }

            // The download folder is checked only while the panel is showing. An unticked box or a
            // hidden panel accepts any folder text.
            if (advancedPanel.Visible) {
                bool onlyDownloadValid = !onlyDownloadCheckEdit.Checked || ZlpIOHelper.DirectoryExists(downloadToFolderTextEdit.Text.Trim());

                if (!onlyDownloadValid) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Does nothing in the designer, while the host is exiting, or when UuiController rejects
        /// this update. Otherwise it refreshes the base and keeps the folder box enabled in step
        /// with the download-only box.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (!DesignModeHelper.IsDesignMode) {
                if (!MainHost.Instance.IsExiting) {
                    if (UuiController.ShouldProcess(information)) {
                        base.DoUpdateUI(information);

                        downloadToFolderTextEdit.Enabled = onlyDownloadCheckEdit.Checked;
                    }
                }
            }
        }

        private void importSourceLocationTextEdit_EditValueChanged(object sender, EventArgs e) {
            doPerformUpdateUI();
        }

        /// <summary>
        /// Marks the UI as stale, then runs the update at once, which reaches DoUpdateUI.
        /// </summary>
        private void doPerformUpdateUI() {
            base.NotifyNeedUpdateUI();
            base.PerformUpdateUI(null);
        }

        

        /// <summary>
        /// Opens a folder picker rooted at the projects folder. On OK the chosen path replaces the
        /// source text; on cancel the text is left unchanged.
        /// </summary>
        private void importFromLocalDirectory_Click(object sender, EventArgs e) {
            var rootPath = MainHost.Instance.FolderStorageManager.ProjectsFolder.FullName;

            var selectWebProjectHelper = new SelectWebProjectHelper(this.FindForm(), rootPath);

            if (selectWebProjectHelper.ShowDialog() == DialogResult.OK) {
                importSourceLocationTextEdit.Text = selectWebProjectHelper.FolderPath.FullName;
                doPerformUpdateUI();
            }
        }

        private void onlyDownloadCheckEdit_CheckedChanged(object sender, EventArgs e) {
            doPerformUpdateUI();
        }

        private void downloadToFolderTextEdit_EditValueChanged(object sender, EventArgs e) {
            doPerformUpdateUI();
        }

        public void ClaimFocus() {
            importSourceLocationTextEdit.Focus();
            importSourceLocationTextEdit.Select(importSourceLocationTextEdit.Text.Length, 0);
        }

        private void ImportSelectUserControl_Load(object sender, EventArgs e) {
            importSourceLocationTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("importSourceLocationTextEdit.Text", importSourceLocationTextEdit.Text));

            var f =  this.FindForm();
            if (f != null) {
                f.FormClosing += (object a, FormClosingEventArgs b) => {
                    PersistanceHelper.SaveValue("importSourceLocationTextEdit.Text", importSourceLocationTextEdit.Text.Trim());
                };
            }
        }

        /// <summary>
        /// A typed source that is an existing local directory is kept as is; any other source is
        /// normalised by MakeRealWwwAddress. A custom download folder is used only when the panel
        /// was opened, the box is ticked and the folder text is nonempty. Otherwise the download
        /// goes to a new temp folder, "zp-import-" plus a fresh GUID.
        /// </summary>
        public ImportWorkerInformation GetInformation() {
            string sourceUrl = importSourceLocationTextEdit.Text.Trim();

            var information = new ImportWorkerInformation() {
                SourceUrl =
                    ProducerFileHelper.IsFilePath(sourceUrl) && ZlpIOHelper.DirectoryExists(sourceUrl)
                        ? sourceUrl
                        : WwwHelper.MakeRealWwwAddress(sourceUrl),
                
                DownloadOnlyNoImport = 
                    _advancedPanelVisible && onlyDownloadCheckEdit.Checked,

                DownloadToFolderPath = !onlyDownloadCheckEdit.Checked || string.IsNullOrEmpty(downloadToFolderTextEdit.Text.Trim()) || !_advancedPanelVisible
                    ? ZlpPathHelper.Combine(System.IO.Path.GetTempPath(), "zp-import-" + Guid.NewGuid().ToString())
                    : WebProjectImportController.MakeValidFolderName(downloadToFolderTextEdit.Text.Trim(), sourceUrl),

                RebuildAfterImport = buildCheckEdit.Checked,
            };

            return information;
        }

        /// <summary>
        /// Setting Handled keeps the editor from processing the link itself.
        /// </summary>
        private void buttonAdvanced_OpenLink(object sender, OpenLinkEventArgs e) {
            importSourceLocationTextEdit_EditValueChanged(null, null);
            _advancedPanelVisible = true;
            e.Handled = true;
            advancedPanel.Visible = true;
            buttonAdvanced.Visible = false;
            base.PerformUpdateUI(null);
        }

        /// <summary>
        /// Hiding the checkbox keeps its Checked value, and GetInformation reads that value whether
        /// or not the box is visible.
        /// </summary>
        private void ctrlKeyTimer_Tick(object sender, EventArgs e) {
            buildCheckEdit.Visible = ModifierKeys.HasFlag(Keys.Control);
        }

        /// <summary>
        /// Stops polling while hidden.
        /// </summary>
        private void ImportSelectUserControl_VisibleChanged(object sender, EventArgs e) {
            ctrlKeyTimer.Enabled = Visible;
        }

        private void myHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e) {
            MainHost.Instance.ExecuteOnlineCommand("import-website-what-is-this", null);
        }

        #region Designer generated code

        private IContainer components = null;

        /// <summary>
        /// The components container owns ctrlKeyTimer, so disposing it also stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The build checkbox starts checked and hidden and shares the download-only change
        /// handler. The advanced panel and its link both start hidden.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.advancedPanel = new MyPanelControl();
            this.importFromLocalDirectory = new MySimpleButton();
            this.onlyDownloadCheckEdit = new MyCheckEdit();
            this.downloadToFolderTextEdit = new MyTextEdit();
            this.importSourceLocationTextEdit = new MyLargeTextEdit();
            this.buttonAdvanced = new MyColoredHyperLinkEdit();
            this.myLargeLabelControl1 = new MyLargeLabelControl();
            this.buildCheckEdit = new MyCheckEdit();
            this.ctrlKeyTimer = new System.Windows.Forms.Timer(this.components);
            this.myHyperLinkEdit1 = new MyHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.advancedPanel)).BeginInit();
            this.advancedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onlyDownloadCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importSourceLocationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdvanced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // advancedPanel
            // 
            this.advancedPanel.Anchor = AnchorStyles.None;
            this.advancedPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.advancedPanel.Appearance.Options.UseBackColor = true;
            this.advancedPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.advancedPanel.Controls.Add(this.importFromLocalDirectory);
            this.advancedPanel.Controls.Add(this.onlyDownloadCheckEdit);
            this.advancedPanel.Controls.Add(this.downloadToFolderTextEdit);
            this.advancedPanel.Location = new System.Drawing.Point(6, 311);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(380, 123);
            this.advancedPanel.TabIndex = 3;
            this.advancedPanel.Visible = false;
            // 
            // importFromLocalDirectory
            // 
            this.importFromLocalDirectory.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.importFromLocalDirectory.Appearance.Options.UseFont = true;
            this.importFromLocalDirectory.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.importFromLocalDirectory.AppearanceDisabled.Options.UseForeColor = true;
            this.importFromLocalDirectory.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.importFromLocalDirectory.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.importFromLocalDirectory.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.importFromLocalDirectory.Location = new System.Drawing.Point(0, 0);
            this.importFromLocalDirectory.Name = "importFromLocalDirectory";
            this.importFromLocalDirectory.Size = new System.Drawing.Size(238, 28);
            this.importFromLocalDirectory.TabIndex = 0;
            this.importFromLocalDirectory.Text = "AUS LOKALEM ORDNER IMPORTIEREN";
            this.importFromLocalDirectory.WantDrawFocusRectangle = true;
            this.importFromLocalDirectory.Click += new EventHandler(this.importFromLocalDirectory_Click);
            // 
            // onlyDownloadCheckEdit
            // 
            this.onlyDownloadCheckEdit.Location = new System.Drawing.Point(0, 48);
            this.onlyDownloadCheckEdit.Name = "onlyDownloadCheckEdit";
            this.onlyDownloadCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.onlyDownloadCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.onlyDownloadCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.onlyDownloadCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.onlyDownloadCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.onlyDownloadCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.onlyDownloadCheckEdit.Properties.AutoWidth = true;
            this.onlyDownloadCheckEdit.Properties.Caption = "Kein Import, nur Download in Ordner:";
            this.onlyDownloadCheckEdit.Size = new System.Drawing.Size(256, 19);
            this.onlyDownloadCheckEdit.TabIndex = 1;
            this.onlyDownloadCheckEdit.CheckedChanged += new EventHandler(this.onlyDownloadCheckEdit_CheckedChanged);
            // 
            // downloadToFolderTextEdit
            // 
            this.downloadToFolderTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadToFolderTextEdit.CueText = null;
            this.downloadToFolderTextEdit.EditValue = "";
            this.downloadToFolderTextEdit.Location = new System.Drawing.Point(1, 74);
            this.downloadToFolderTextEdit.Name = "downloadToFolderTextEdit";
            this.downloadToFolderTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.downloadToFolderTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.downloadToFolderTextEdit.Properties.Appearance.Options.UseFont = true;
            this.downloadToFolderTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.downloadToFolderTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.downloadToFolderTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.downloadToFolderTextEdit.Properties.AutoHeight = false;
            this.downloadToFolderTextEdit.Properties.NullValuePrompt = null;
            this.downloadToFolderTextEdit.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            this.downloadToFolderTextEdit.Size = new System.Drawing.Size(379, 30);
            this.downloadToFolderTextEdit.TabIndex = 2;
            this.downloadToFolderTextEdit.EditValueChanged += new EventHandler(this.downloadToFolderTextEdit_EditValueChanged);
            // 
            // importSourceLocationTextEdit
            // 
            this.importSourceLocationTextEdit.Anchor = AnchorStyles.None;
            this.importSourceLocationTextEdit.CueText = "www.";
            this.importSourceLocationTextEdit.EditValue = "www.";
            this.importSourceLocationTextEdit.Location = new System.Drawing.Point(6, 210);
            this.importSourceLocationTextEdit.Name = "importSourceLocationTextEdit";
            this.importSourceLocationTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.importSourceLocationTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.importSourceLocationTextEdit.Properties.Appearance.Options.UseFont = true;
            this.importSourceLocationTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.importSourceLocationTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.importSourceLocationTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.importSourceLocationTextEdit.Properties.AutoHeight = false;
            this.importSourceLocationTextEdit.Properties.NullValuePrompt = null;
            this.importSourceLocationTextEdit.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            this.importSourceLocationTextEdit.Size = new System.Drawing.Size(380, 43);
            this.importSourceLocationTextEdit.TabIndex = 1;
            this.importSourceLocationTextEdit.EditValueChanged += new EventHandler(this.importSourceLocationTextEdit_EditValueChanged);
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.AllowAutoWidth = true;
            this.buttonAdvanced.Anchor = AnchorStyles.None;
            this.buttonAdvanced.CausesValidation = false;
            this.buttonAdvanced.EditValue = "Erweitert";
            this.buttonAdvanced.HoverColor = System.Drawing.Color.Empty;
            this.buttonAdvanced.Location = new System.Drawing.Point(4, 437);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Properties.AllowFocused = false;
            this.buttonAdvanced.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonAdvanced.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonAdvanced.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAdvanced.Properties.Appearance.Options.UseBackColor = true;
            this.buttonAdvanced.Properties.Appearance.Options.UseFont = true;
            this.buttonAdvanced.Properties.Appearance.Options.UseForeColor = true;
            this.buttonAdvanced.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonAdvanced.Properties.ReadOnly = true;
            this.buttonAdvanced.Size = new System.Drawing.Size(65, 24);
            this.buttonAdvanced.TabIndex = 4;
            this.buttonAdvanced.TabStop = false;
            this.buttonAdvanced.Visible = false;
            this.buttonAdvanced.OpenLink += new OpenLinkEventHandler(this.buttonAdvanced_OpenLink);
            // 
            // myLargeLabelControl1
            // 
            this.myLargeLabelControl1.Anchor = AnchorStyles.None;
            this.myLargeLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLargeLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLargeLabelControl1.Appearance.Options.UseFont = true;
            this.myLargeLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLargeLabelControl1.IsGrayed = false;
            this.myLargeLabelControl1.Location = new System.Drawing.Point(7, 179);
            this.myLargeLabelControl1.Name = "myLargeLabelControl1";
            this.myLargeLabelControl1.Size = new System.Drawing.Size(141, 28);
            this.myLargeLabelControl1.TabIndex = 0;
            this.myLargeLabelControl1.Text = "Importieren von";
            // 
            // buildCheckEdit
            // 
            this.buildCheckEdit.Anchor = AnchorStyles.None;
            this.buildCheckEdit.EditValue = true;
            this.buildCheckEdit.Location = new System.Drawing.Point(6, 310);
            this.buildCheckEdit.Name = "buildCheckEdit";
            this.buildCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buildCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.buildCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.buildCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.buildCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buildCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.buildCheckEdit.Properties.AutoWidth = true;
            this.buildCheckEdit.Properties.Caption = "Nach Import Website erstellen";
            this.buildCheckEdit.Size = new System.Drawing.Size(209, 19);
            this.buildCheckEdit.TabIndex = 2;
            this.buildCheckEdit.Visible = false;
            this.buildCheckEdit.CheckedChanged += new EventHandler(this.onlyDownloadCheckEdit_CheckedChanged);
            // 
            // ctrlKeyTimer
            // 
            this.ctrlKeyTimer.Tick += new EventHandler(this.ctrlKeyTimer_Tick);
            // 
            // myHyperLinkEdit1
            // 
            this.myHyperLinkEdit1.AllowAutoWidth = true;
            this.myHyperLinkEdit1.Anchor = AnchorStyles.None;
            this.myHyperLinkEdit1.CausesValidation = false;
            this.myHyperLinkEdit1.EditValue = "Was kann ich alles importieren?";
            this.myHyperLinkEdit1.HoverColor = System.Drawing.Color.Empty;
            this.myHyperLinkEdit1.Location = new System.Drawing.Point(97, 259);
            this.myHyperLinkEdit1.Name = "myHyperLinkEdit1";
            this.myHyperLinkEdit1.Properties.AllowFocused = false;
            this.myHyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.myHyperLinkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myHyperLinkEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 98, 163);
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.myHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.myHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myHyperLinkEdit1.Properties.ReadOnly = true;
            this.myHyperLinkEdit1.Size = new System.Drawing.Size(200, 24);
            this.myHyperLinkEdit1.TabIndex = 15;
            this.myHyperLinkEdit1.OpenLink += new OpenLinkEventHandler(this.myHyperLinkEdit1_OpenLink);
            // 
            // ImportSelectUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myHyperLinkEdit1);
            this.Controls.Add(this.buildCheckEdit);
            this.Controls.Add(this.myLargeLabelControl1);
            this.Controls.Add(this.buttonAdvanced);
            this.Controls.Add(this.advancedPanel);
            this.Controls.Add(this.importSourceLocationTextEdit);
            this.Name = "ImportSelectUserControl";
            this.Size = new System.Drawing.Size(393, 462);
            this.Load += new EventHandler(this.ImportSelectUserControl_Load);
            this.VisibleChanged += new EventHandler(this.ImportSelectUserControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.advancedPanel)).EndInit();
            this.advancedPanel.ResumeLayout(false);
            this.advancedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onlyDownloadCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadToFolderTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importSourceLocationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdvanced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }

}
