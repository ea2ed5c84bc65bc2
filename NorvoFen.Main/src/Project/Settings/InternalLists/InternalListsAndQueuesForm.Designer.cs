#nullable disable annotations
namespace NorvoFen.Main.Project.Settings.InternalLists
{
    partial class InternalListsAndQueuesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.CmdOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.webSettingsTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.renderingTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.renderingGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.renderingContent = new NorvoFen.Main.Project.Settings.InternalLists.InternalListsAndQueuesRenderingContentControl();
            this.publishingTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.publishingGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.publishingContent = new NorvoFen.Main.Project.Settings.InternalLists.InternalListsAndQueuesPublishingContentControl();
            this.pagesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.pagesContent = new NorvoFen.Main.Project.Settings.InternalLists.InternalListsAndQueuesPagesContentControl();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.renderingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.renderingGroupControl)).BeginInit();
            this.renderingGroupControl.SuspendLayout();
            this.publishingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGroupControl)).BeginInit();
            this.publishingGroupControl.SuspendLayout();
            this.pagesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
            this.myGroupControlForArrowDialogs1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(540, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "SCHLIESSEN";
            this.CmdOK.WantDrawFocusRectangle = true;
            // 
            // webSettingsTabPageSelectorControl
            // 
            this.webSettingsTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.webSettingsTabPageSelectorControl.Location = new System.Drawing.Point(0, 1);
            this.webSettingsTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.webSettingsTabPageSelectorControl.Name = "webSettingsTabPageSelectorControl";
            this.webSettingsTabPageSelectorControl.Size = new System.Drawing.Size(177, 418);
            this.webSettingsTabPageSelectorControl.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(177, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.renderingTabPage;
            this.tabControl.Size = new System.Drawing.Size(477, 418);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.publishingTabPage,
            this.renderingTabPage,
            this.pagesTabPage});
            // 
            // renderingTabPage
            // 
            this.renderingTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.renderingTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.renderingTabPage.Controls.Add(this.renderingGroupControl);
            this.renderingTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.renderingTabPage.Name = "renderingTabPage";
            this.renderingTabPage.Size = new System.Drawing.Size(496, 418);
            this.renderingTabPage.Text = "Rendering";
            // 
            // renderingGroupControl
            // 
            this.renderingGroupControl.Controls.Add(this.renderingContent);
            this.renderingGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renderingGroupControl.Location = new System.Drawing.Point(0, 0);
            this.renderingGroupControl.Name = "renderingGroupControl";
            this.renderingGroupControl.Size = new System.Drawing.Size(496, 418);
            this.renderingGroupControl.TabIndex = 3;
            this.renderingGroupControl.Text = "Erstellen";
            // 
            // renderingContent
            // 
            this.renderingContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.renderingContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.renderingContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.renderingContent.Appearance.Options.UseBackColor = true;
            this.renderingContent.Appearance.Options.UseFont = true;
            this.renderingContent.Appearance.Options.UseForeColor = true;
            this.renderingContent.AutoScrollPositionX = 0;
            this.renderingContent.AutoScrollPositionY = 0;
            this.renderingContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renderingContent.Location = new System.Drawing.Point(40, 37);
            this.renderingContent.Name = "renderingContent";
            this.renderingContent.Size = new System.Drawing.Size(415, 340);
            this.renderingContent.TabIndex = 3;
            // 
            // publishingTabPage
            // 
            this.publishingTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.publishingTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.publishingTabPage.Controls.Add(this.publishingGroupControl);
            this.publishingTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.publishingTabPage.Name = "publishingTabPage";
            this.publishingTabPage.Size = new System.Drawing.Size(477, 418);
            this.publishingTabPage.Text = "Publishing";
            // 
            // publishingGroupControl
            // 
            this.publishingGroupControl.Controls.Add(this.publishingContent);
            this.publishingGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.publishingGroupControl.Location = new System.Drawing.Point(0, 0);
            this.publishingGroupControl.Name = "publishingGroupControl";
            this.publishingGroupControl.Size = new System.Drawing.Size(477, 418);
            this.publishingGroupControl.TabIndex = 3;
            this.publishingGroupControl.Text = "Veröffentlichen";
            // 
            // publishingContent
            // 
            this.publishingContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.publishingContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.publishingContent.Appearance.Options.UseBackColor = true;
            this.publishingContent.Appearance.Options.UseFont = true;
            this.publishingContent.Appearance.Options.UseForeColor = true;
            this.publishingContent.AutoScrollPositionX = 0;
            this.publishingContent.AutoScrollPositionY = 0;
            this.publishingContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.publishingContent.Location = new System.Drawing.Point(40, 37);
            this.publishingContent.Name = "publishingContent";
            this.publishingContent.Size = new System.Drawing.Size(396, 340);
            this.publishingContent.TabIndex = 3;
            // 
            // pagesTabPage
            // 
            this.pagesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.pagesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.pagesTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
            this.pagesTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.pagesTabPage.Name = "pagesTabPage";
            this.pagesTabPage.Size = new System.Drawing.Size(496, 418);
            this.pagesTabPage.Text = "Seiten";
            // 
            // myGroupControlForArrowDialogs1
            // 
            this.myGroupControlForArrowDialogs1.Controls.Add(this.pagesContent);
            this.myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
            this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(496, 418);
            this.myGroupControlForArrowDialogs1.TabIndex = 4;
            this.myGroupControlForArrowDialogs1.Text = "Seiten";
            // 
            // pagesContent
            // 
            this.pagesContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pagesContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pagesContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.pagesContent.Appearance.Options.UseBackColor = true;
            this.pagesContent.Appearance.Options.UseFont = true;
            this.pagesContent.Appearance.Options.UseForeColor = true;
            this.pagesContent.AutoScrollPositionX = 0;
            this.pagesContent.AutoScrollPositionY = 0;
            this.pagesContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesContent.Location = new System.Drawing.Point(40, 37);
            this.pagesContent.Name = "pagesContent";
            this.pagesContent.Size = new System.Drawing.Size(415, 340);
            this.pagesContent.TabIndex = 3;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 419);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(654, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(654, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // InternalListsAndQueuesForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdOK;
            this.ClientSize = new System.Drawing.Size(654, 463);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.webSettingsTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(595, 491);
            this.Name = "InternalListsAndQueuesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interne Listen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedWebSettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.AdvancedWebSettingsForm_Load);
            this.Shown += new System.EventHandler(this.InternalListsAndQueuesForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.renderingTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.renderingGroupControl)).EndInit();
            this.renderingGroupControl.ResumeLayout(false);
            this.publishingTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.publishingGroupControl)).EndInit();
            this.publishingGroupControl.ResumeLayout(false);
            this.pagesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
            this.myGroupControlForArrowDialogs1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage publishingTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl webSettingsTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs renderingGroupControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs publishingGroupControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage renderingTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage pagesTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private InternalListsAndQueuesRenderingContentControl renderingContent;
        private InternalListsAndQueuesPublishingContentControl publishingContent;
        private InternalListsAndQueuesPagesContentControl pagesContent;
    }
}
