namespace NorvoFen.Main.Assets.Files.Edit {
  partial class EditFilePropertiesForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.filePropertiesTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
      this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
      this.appearanceSettingsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
      this.nameContent = new EditFileNameContentControl();
      this.locationTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.groupControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
      this.outputContent = new EditFileOutputContentControl();
      this.statusInformationTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.groupControl9 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
      this.fileContent = new EditFileFileContentControl();
      this.settingsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.groupControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
      this.advancedContent = new EditFileAdvancedContentControl();
      this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
      this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
      this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
      ((System.ComponentModel.ISupportInitialize)(this.filePropertiesTabPageSelectorControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.tabControl.SuspendLayout();
      this.appearanceSettingsTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      this.locationTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
      this.groupControl3.SuspendLayout();
      this.statusInformationTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
      this.groupControl9.SuspendLayout();
      this.settingsTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // filePropertiesTabPageSelectorControl
      // 
      this.filePropertiesTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
      this.filePropertiesTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
      this.filePropertiesTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
      this.filePropertiesTabPageSelectorControl.Name = "filePropertiesTabPageSelectorControl";
      this.filePropertiesTabPageSelectorControl.Size = new System.Drawing.Size(142, 387);
      this.filePropertiesTabPageSelectorControl.TabIndex = 0;
      // 
      // tabControl
      // 
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Location = new System.Drawing.Point(142, 0);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedTabPage = this.appearanceSettingsTabPage;
      this.tabControl.Size = new System.Drawing.Size(468, 387);
      this.tabControl.TabIndex = 1;
      this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.appearanceSettingsTabPage,
            this.locationTabPage,
            this.statusInformationTabPage,
            this.settingsTabPage});
      // 
      // appearanceSettingsTabPage
      // 
      this.appearanceSettingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
      this.appearanceSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.appearanceSettingsTabPage.Controls.Add(this.groupControl1);
      this.appearanceSettingsTabPage.Margin = new System.Windows.Forms.Padding(0);
      this.appearanceSettingsTabPage.Name = "appearanceSettingsTabPage";
      this.appearanceSettingsTabPage.Size = new System.Drawing.Size(468, 387);
      this.appearanceSettingsTabPage.Text = "Name";
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add(this.nameContent);
      this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl1.Location = new System.Drawing.Point(0, 0);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(468, 387);
      this.groupControl1.TabIndex = 0;
      this.groupControl1.Text = "Name";
      // 
      // nameContent
      // 
      this.nameContent.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.nameContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.nameContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.nameContent.Appearance.Options.UseBackColor = true;
      this.nameContent.Appearance.Options.UseFont = true;
      this.nameContent.Appearance.Options.UseForeColor = true;
      this.nameContent.AutoScrollPositionX = 0;
      this.nameContent.AutoScrollPositionY = 0;
      this.nameContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.nameContent.Location = new System.Drawing.Point(40, 37);
      this.nameContent.Name = "nameContent";
      this.nameContent.Size = new System.Drawing.Size(387, 309);
      this.nameContent.TabIndex = 4;
      // 
      // locationTabPage
      // 
      this.locationTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
      this.locationTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.locationTabPage.Controls.Add(this.groupControl3);
      this.locationTabPage.Margin = new System.Windows.Forms.Padding(0);
      this.locationTabPage.Name = "locationTabPage";
      this.locationTabPage.Size = new System.Drawing.Size(436, 387);
      this.locationTabPage.Tag = "";
      this.locationTabPage.Text = "Speicherort";
      // 
      // groupControl3
      // 
      this.groupControl3.Controls.Add(this.outputContent);
      this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl3.Location = new System.Drawing.Point(0, 0);
      this.groupControl3.Name = "groupControl3";
      this.groupControl3.Size = new System.Drawing.Size(436, 387);
      this.groupControl3.TabIndex = 0;
      this.groupControl3.Text = "Ausgabe";
      // 
      // outputContent
      // 
      this.outputContent.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.outputContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.outputContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.outputContent.Appearance.Options.UseBackColor = true;
      this.outputContent.Appearance.Options.UseFont = true;
      this.outputContent.Appearance.Options.UseForeColor = true;
      this.outputContent.AutoScrollPositionX = 0;
      this.outputContent.AutoScrollPositionY = 0;
      this.outputContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.outputContent.Location = new System.Drawing.Point(40, 37);
      this.outputContent.Name = "outputContent";
      this.outputContent.Size = new System.Drawing.Size(355, 309);
      this.outputContent.TabIndex = 4;
      // 
      // statusInformationTabPage
      // 
      this.statusInformationTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
      this.statusInformationTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.statusInformationTabPage.Controls.Add(this.groupControl9);
      this.statusInformationTabPage.Margin = new System.Windows.Forms.Padding(0);
      this.statusInformationTabPage.Name = "statusInformationTabPage";
      this.statusInformationTabPage.Size = new System.Drawing.Size(436, 387);
      this.statusInformationTabPage.Tag = "";
      this.statusInformationTabPage.Text = "Statusinformationen";
      // 
      // groupControl9
      // 
      this.groupControl9.Controls.Add(this.fileContent);
      this.groupControl9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl9.Location = new System.Drawing.Point(0, 0);
      this.groupControl9.Name = "groupControl9";
      this.groupControl9.Size = new System.Drawing.Size(436, 387);
      this.groupControl9.TabIndex = 0;
      this.groupControl9.Text = "Datei";
      // 
      // fileContent
      // 
      this.fileContent.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.fileContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.fileContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.fileContent.Appearance.Options.UseBackColor = true;
      this.fileContent.Appearance.Options.UseFont = true;
      this.fileContent.Appearance.Options.UseForeColor = true;
      this.fileContent.AutoScrollPositionX = 0;
      this.fileContent.AutoScrollPositionY = 0;
      this.fileContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fileContent.Location = new System.Drawing.Point(40, 37);
      this.fileContent.Name = "fileContent";
      this.fileContent.Size = new System.Drawing.Size(355, 309);
      this.fileContent.TabIndex = 10;
      // 
      // settingsTabPage
      // 
      this.settingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
      this.settingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.settingsTabPage.Controls.Add(this.groupControl2);
      this.settingsTabPage.Margin = new System.Windows.Forms.Padding(0);
      this.settingsTabPage.Name = "settingsTabPage";
      this.settingsTabPage.Size = new System.Drawing.Size(436, 387);
      this.settingsTabPage.Tag = "";
      this.settingsTabPage.Text = "Einstellungen";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.advancedContent);
      this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl2.Location = new System.Drawing.Point(0, 0);
      this.groupControl2.Name = "groupControl2";
      this.groupControl2.Size = new System.Drawing.Size(436, 387);
      this.groupControl2.TabIndex = 0;
      this.groupControl2.Text = "Weiteres";
      // 
      // advancedContent
      // 
      this.advancedContent.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.advancedContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.advancedContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.advancedContent.Appearance.Options.UseBackColor = true;
      this.advancedContent.Appearance.Options.UseFont = true;
      this.advancedContent.Appearance.Options.UseForeColor = true;
      this.advancedContent.AutoScrollPositionX = 0;
      this.advancedContent.AutoScrollPositionY = 0;
      this.advancedContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.advancedContent.Location = new System.Drawing.Point(40, 37);
      this.advancedContent.Name = "advancedContent";
      this.advancedContent.Size = new System.Drawing.Size(355, 309);
      this.advancedContent.TabIndex = 4;
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.tabControl);
      this.panelControl1.Controls.Add(this.filePropertiesTabPageSelectorControl);
      this.panelControl1.Controls.Add(this.formBottomPanel1);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl1.Location = new System.Drawing.Point(0, 1);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(610, 431);
      this.panelControl1.TabIndex = 1;
      // 
      // formBottomPanel1
      // 
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.formBottomPanel1.Location = new System.Drawing.Point(0, 387);
      this.formBottomPanel1.Name = "formBottomPanel1";
      this.formBottomPanel1.Size = new System.Drawing.Size(610, 44);
      this.formBottomPanel1.TabIndex = 1;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonCancel.Location = new System.Drawing.Point(503, 9);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(93, 26);
      this.buttonCancel.TabIndex = 3;
      this.buttonCancel.Text = "ABBRECHEN";
      this.buttonCancel.WantDrawFocusRectangle = true;
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonOK.Location = new System.Drawing.Point(405, 9);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(93, 26);
      this.buttonOK.TabIndex = 2;
      this.buttonOK.Text = "OK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // formTopHorizontalLine
      // 
      this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
      this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
      this.formTopHorizontalLine.Name = "formTopHorizontalLine";
      this.formTopHorizontalLine.Size = new System.Drawing.Size(610, 1);
      this.formTopHorizontalLine.TabIndex = 3;
      // 
      // EditFilePropertiesForm
      // 
      this.AcceptButton = this.buttonOK;
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(610, 432);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.formTopHorizontalLine);
      this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(590, 460);
      this.Name = "EditFilePropertiesForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Datei";
      this.InitializeTabPage += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase.InitializeTabPageEventArgs>(this.EditFilePropertiesFormNew_InitializeTabPage);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FilePropertiesForm_FormClosing);
      this.Load += new System.EventHandler(this.FilePropertiesForm_Load);
      this.Shown += new System.EventHandler(this.EditFilePropertiesFormNew_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.filePropertiesTabPageSelectorControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.appearanceSettingsTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.locationTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
      this.groupControl3.ResumeLayout(false);
      this.statusInformationTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
      this.groupControl9.ResumeLayout(false);
      this.settingsTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl filePropertiesTabPageSelectorControl;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage appearanceSettingsTabPage;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage settingsTabPage;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl2;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage locationTabPage;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl3;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage statusInformationTabPage;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl9;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
    private EditFileNameContentControl nameContent;
    private EditFileOutputContentControl outputContent;
    private EditFileFileContentControl fileContent;
    private EditFileAdvancedContentControl advancedContent;
  }
}
