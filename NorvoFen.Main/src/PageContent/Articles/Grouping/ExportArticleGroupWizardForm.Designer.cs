namespace NorvoFen.Main.PageContent.Articles.Grouping {
    partial class ExportArticleGroupWizardForm {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.wizardControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.welcomeWizardContent = new NorvoFen.Main.PageContent.Articles.Grouping.ExportArticleGroupWelcomeWizardContentControl();
            this.selectPageAttributesWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.attributesWizardContent = new NorvoFen.Main.PageContent.Articles.Grouping.ExportArticleGroupAttributesWizardContentControl();
            this.saveWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.saveWizardContent = new NorvoFen.Main.PageContent.Articles.Grouping.ExportArticleGroupSaveWizardContentControl();
            this.progressWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlSimple();
            this.errorOccurredWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.errorOccurredInsideWizardUserControl1 = new NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl();
            this.successWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.myWizardFooterPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.wizardTopPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.exportBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.autoClosingTimer = new System.Windows.Forms.Timer(this.components);
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            this.selectPageAttributesWizardPage.SuspendLayout();
            this.saveWizardPage.SuspendLayout();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 56);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.Size = new System.Drawing.Size(590, 436);
            this.wizardControl.TabIndex = 1;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.selectPageAttributesWizardPage,
            this.saveWizardPage,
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
            this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.welcomeWizardContent);
            this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(590, 436);
            this.welcomeWizardPage.Text = "Artikel auswählen";
            // 
            // welcomeWizardContent
            // 
            this.welcomeWizardContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.welcomeWizardContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.welcomeWizardContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.welcomeWizardContent.Appearance.Options.UseBackColor = true;
            this.welcomeWizardContent.Appearance.Options.UseFont = true;
            this.welcomeWizardContent.Appearance.Options.UseForeColor = true;
            this.welcomeWizardContent.AutoScrollPositionX = 0;
            this.welcomeWizardContent.AutoScrollPositionY = 0;
            this.welcomeWizardContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomeWizardContent.Location = new System.Drawing.Point(22, 0);
            this.welcomeWizardContent.Name = "welcomeWizardContent";
            this.welcomeWizardContent.Size = new System.Drawing.Size(546, 414);
            this.welcomeWizardContent.TabIndex = 4;
            // 
            // selectPageAttributesWizardPage
            // 
            this.selectPageAttributesWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.selectPageAttributesWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.selectPageAttributesWizardPage.Controls.Add(this.attributesWizardContent);
            this.selectPageAttributesWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.selectPageAttributesWizardPage.Name = "selectPageAttributesWizardPage";
            this.selectPageAttributesWizardPage.Size = new System.Drawing.Size(590, 436);
            this.selectPageAttributesWizardPage.Text = "Seitenattribute auswählen";
            // 
            // attributesWizardContent
            // 
            this.attributesWizardContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.attributesWizardContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.attributesWizardContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.attributesWizardContent.Appearance.Options.UseBackColor = true;
            this.attributesWizardContent.Appearance.Options.UseFont = true;
            this.attributesWizardContent.Appearance.Options.UseForeColor = true;
            this.attributesWizardContent.AutoScrollPositionX = 0;
            this.attributesWizardContent.AutoScrollPositionY = 0;
            this.attributesWizardContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attributesWizardContent.Location = new System.Drawing.Point(22, 0);
            this.attributesWizardContent.Name = "attributesWizardContent";
            this.attributesWizardContent.Size = new System.Drawing.Size(546, 414);
            this.attributesWizardContent.TabIndex = 4;
            // 
            // saveWizardPage
            // 
            this.saveWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.saveWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.saveWizardPage.Controls.Add(this.saveWizardContent);
            this.saveWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.saveWizardPage.Name = "saveWizardPage";
            this.saveWizardPage.Size = new System.Drawing.Size(590, 436);
            this.saveWizardPage.Text = "Optionen";
            // 
            // saveWizardContent
            // 
            this.saveWizardContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.saveWizardContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.saveWizardContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.saveWizardContent.Appearance.Options.UseBackColor = true;
            this.saveWizardContent.Appearance.Options.UseFont = true;
            this.saveWizardContent.Appearance.Options.UseForeColor = true;
            this.saveWizardContent.AutoScrollPositionX = 0;
            this.saveWizardContent.AutoScrollPositionY = 0;
            this.saveWizardContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveWizardContent.Location = new System.Drawing.Point(22, 0);
            this.saveWizardContent.Name = "saveWizardContent";
            this.saveWizardContent.Size = new System.Drawing.Size(546, 414);
            this.saveWizardContent.TabIndex = 10;
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.progressWizardPage.Name = "progressWizardPage";
            this.progressWizardPage.Size = new System.Drawing.Size(590, 436);
            this.progressWizardPage.Tag = "hideheader";
            this.progressWizardPage.Text = "Druck erstellen";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.Appearance.Options.UseForeColor = true;
            this.progressControl.AutoScrollPositionX = 0;
            this.progressControl.AutoScrollPositionY = 0;
            this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressControl.Location = new System.Drawing.Point(22, 0);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(546, 414);
            this.progressControl.StatusText = "";
            this.progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
            this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            this.errorOccurredWizardPage.Size = new System.Drawing.Size(590, 436);
            this.errorOccurredWizardPage.Text = "Fehler";
            // 
            // errorOccurredInsideWizardUserControl1
            // 
            this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.errorOccurredInsideWizardUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
            this.errorOccurredInsideWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorOccurredInsideWizardUserControl1.Location = new System.Drawing.Point(22, 0);
            this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
            this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(546, 414);
            this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.successWizardPage.Name = "successWizardPage";
            this.successWizardPage.Size = new System.Drawing.Size(590, 436);
            this.successWizardPage.Tag = "hideheader";
            this.successWizardPage.Text = "Erfolg!";
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
            this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
            this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
            this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 492);
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(590, 44);
            this.myWizardFooterPanelControl1.TabIndex = 2;
            // 
            // wizardTopPanel
            // 
            this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
            this.wizardTopPanel.Name = "wizardTopPanel";
            this.wizardTopPanel.Size = new System.Drawing.Size(590, 55);
            this.wizardTopPanel.TabIndex = 0;
            // 
            // exportBackgroundWorker
            // 
            this.exportBackgroundWorker.WorkerReportsProgress = true;
            this.exportBackgroundWorker.WorkerSupportsCancellation = true;
            this.exportBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportBackgroundWorker_DoWork);
            this.exportBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportBackgroundWorker_ProgressChanged);
            this.exportBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportBackgroundWorker_RunWorkerCompleted);
            // 
            // autoClosingTimer
            // 
            this.autoClosingTimer.Interval = 1000;
            this.autoClosingTimer.Tick += new System.EventHandler(this.autoClosingTimer_Tick);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(590, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ExportArticleGroupWizardForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 536);
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.wizardTopPanel);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportArticleGroupWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Artikel exportieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportArticleGroupWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.ExportArticleGroupWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.selectPageAttributesWizardPage.ResumeLayout(false);
            this.saveWizardPage.ResumeLayout(false);
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        
        #endregion

		private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
		private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
		private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
		private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
		private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
		private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl wizardTopPanel;
		private System.ComponentModel.BackgroundWorker exportBackgroundWorker;
        private RuntimeGui.MiscControls.WizardProgressUserControlSimple progressControl;
        private System.Windows.Forms.Timer autoClosingTimer;
        private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage saveWizardPage;
        private ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage selectPageAttributesWizardPage;private Backup.ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
        private ExportArticleGroupWelcomeWizardContentControl welcomeWizardContent;
        private ExportArticleGroupAttributesWizardContentControl attributesWizardContent;
        private ExportArticleGroupSaveWizardContentControl saveWizardContent;
    }
}
