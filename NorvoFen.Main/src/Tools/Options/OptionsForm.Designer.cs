namespace NorvoFen.Main.Tools.Options
{
    partial class OptionsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.optionsTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.optionsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.optionsGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.optionsContent = new OptionsOptionsContentControl();
            this.skinTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.skinGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.skinContent = new OptionsSkinContentControl();
            this.cacheTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.cacheGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.cacheContent = new OptionsCacheContentControl();
            this.logTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.logGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.logContent = new OptionsLogContentControl();
            this.actionsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.actionsGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.actionsContent = new OptionsActionsContentControl();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroupControl)).BeginInit();
            this.optionsGroupControl.SuspendLayout();
            this.skinTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinGroupControl)).BeginInit();
            this.skinGroupControl.SuspendLayout();
            this.cacheTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cacheGroupControl)).BeginInit();
            this.cacheGroupControl.SuspendLayout();
            this.logTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logGroupControl)).BeginInit();
            this.logGroupControl.SuspendLayout();
            this.actionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsGroupControl)).BeginInit();
            this.actionsGroupControl.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsTabPageSelectorControl
            // 
            this.optionsTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.optionsTabPageSelectorControl.Location = new System.Drawing.Point(0, 1);
            this.optionsTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
            this.optionsTabPageSelectorControl.Size = new System.Drawing.Size(139, 520);
            this.optionsTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(139, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.optionsTabPage;
            this.tabControl.Size = new System.Drawing.Size(566, 520);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.optionsTabPage,
            this.skinTabPage,
            this.cacheTabPage,
            this.logTabPage,
            this.actionsTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.optionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.optionsTabPage.Controls.Add(this.optionsGroupControl);
            this.optionsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.Size = new System.Drawing.Size(564, 495);
            this.optionsTabPage.Text = "Allgemein";
            // 
            // optionsGroupControl
            // 
            this.optionsGroupControl.Controls.Add(this.optionsContent);
            this.optionsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.optionsGroupControl.Name = "optionsGroupControl";
            this.optionsGroupControl.Size = new System.Drawing.Size(564, 495);
            this.optionsGroupControl.TabIndex = 0;
            this.optionsGroupControl.Text = "Allgemein";
            // 
            // optionsContent
            // 
            this.optionsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.optionsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.optionsContent.Appearance.Options.UseBackColor = true;
            this.optionsContent.Appearance.Options.UseFont = true;
            this.optionsContent.Location = new System.Drawing.Point(40, 40);
            this.optionsContent.Name = "optionsContent";
            this.optionsContent.Size = new System.Drawing.Size(483, 414);
            this.optionsContent.TabIndex = 0;
            // 
            // skinTabPage
            // 
            this.skinTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.skinTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.skinTabPage.Controls.Add(this.skinGroupControl);
            this.skinTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.skinTabPage.Name = "skinTabPage";
            this.skinTabPage.Size = new System.Drawing.Size(564, 495);
            this.skinTabPage.Text = "Darstellung";
            // 
            // skinGroupControl
            // 
            this.skinGroupControl.Controls.Add(this.skinContent);
            this.skinGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinGroupControl.Location = new System.Drawing.Point(0, 0);
            this.skinGroupControl.Name = "skinGroupControl";
            this.skinGroupControl.Size = new System.Drawing.Size(564, 495);
            this.skinGroupControl.TabIndex = 0;
            this.skinGroupControl.Text = "Darstellung";
            // 
            // skinContent
            // 
            this.skinContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.skinContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinContent.Appearance.Options.UseBackColor = true;
            this.skinContent.Appearance.Options.UseFont = true;
            this.skinContent.Location = new System.Drawing.Point(40, 40);
            this.skinContent.Name = "skinContent";
            this.skinContent.Size = new System.Drawing.Size(483, 414);
            this.skinContent.TabIndex = 0;
            // 
            // cacheTabPage
            // 
            this.cacheTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.cacheTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.cacheTabPage.Controls.Add(this.cacheGroupControl);
            this.cacheTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.cacheTabPage.Name = "cacheTabPage";
            this.cacheTabPage.Size = new System.Drawing.Size(564, 495);
            this.cacheTabPage.Text = "Cache";
            // 
            // cacheGroupControl
            // 
            this.cacheGroupControl.Controls.Add(this.cacheContent);
            this.cacheGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cacheGroupControl.Location = new System.Drawing.Point(0, 0);
            this.cacheGroupControl.Name = "cacheGroupControl";
            this.cacheGroupControl.Size = new System.Drawing.Size(564, 495);
            this.cacheGroupControl.TabIndex = 0;
            this.cacheGroupControl.Text = "Cache";
            // 
            // cacheContent
            // 
            this.cacheContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cacheContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cacheContent.Appearance.Options.UseBackColor = true;
            this.cacheContent.Appearance.Options.UseFont = true;
            this.cacheContent.Location = new System.Drawing.Point(40, 40);
            this.cacheContent.Name = "cacheContent";
            this.cacheContent.Size = new System.Drawing.Size(483, 414);
            this.cacheContent.TabIndex = 0;
            // 
            // logTabPage
            // 
            this.logTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.logTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.logTabPage.Controls.Add(this.logGroupControl);
            this.logTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.logTabPage.Name = "logTabPage";
            this.logTabPage.Size = new System.Drawing.Size(564, 495);
            this.logTabPage.Text = "Protokoll";
            // 
            // logGroupControl
            // 
            this.logGroupControl.Controls.Add(this.logContent);
            this.logGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logGroupControl.Location = new System.Drawing.Point(0, 0);
            this.logGroupControl.Name = "logGroupControl";
            this.logGroupControl.Size = new System.Drawing.Size(564, 495);
            this.logGroupControl.TabIndex = 0;
            this.logGroupControl.Text = "Protokoll";
            // 
            // logContent
            // 
            this.logContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.logContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.logContent.Appearance.Options.UseBackColor = true;
            this.logContent.Appearance.Options.UseFont = true;
            this.logContent.Location = new System.Drawing.Point(40, 40);
            this.logContent.Name = "logContent";
            this.logContent.Size = new System.Drawing.Size(483, 414);
            this.logContent.TabIndex = 0;
            // 
            // actionsTabPage
            // 
            this.actionsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.actionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.actionsTabPage.Controls.Add(this.actionsGroupControl);
            this.actionsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.actionsTabPage.Name = "actionsTabPage";
            this.actionsTabPage.Size = new System.Drawing.Size(564, 495);
            this.actionsTabPage.Text = "Aktionen";
            // 
            // actionsGroupControl
            // 
            this.actionsGroupControl.Controls.Add(this.actionsContent);
            this.actionsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.actionsGroupControl.Name = "actionsGroupControl";
            this.actionsGroupControl.Size = new System.Drawing.Size(564, 495);
            this.actionsGroupControl.TabIndex = 0;
            this.actionsGroupControl.Text = "Aktionen";
            // 
            // actionsContent
            // 
            this.actionsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.actionsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.actionsContent.Appearance.Options.UseBackColor = true;
            this.actionsContent.Appearance.Options.UseFont = true;
            this.actionsContent.Location = new System.Drawing.Point(40, 40);
            this.actionsContent.Name = "actionsContent";
            this.actionsContent.Size = new System.Drawing.Size(483, 414);
            this.actionsContent.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(596, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(492, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 521);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(705, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(705, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(705, 565);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.optionsTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(707, 597);
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optionen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.optionsTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.optionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroupControl)).EndInit();
            this.optionsGroupControl.ResumeLayout(false);
            this.skinTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinGroupControl)).EndInit();
            this.skinGroupControl.ResumeLayout(false);
            this.cacheTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cacheGroupControl)).EndInit();
            this.cacheGroupControl.ResumeLayout(false);
            this.logTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logGroupControl)).EndInit();
            this.logGroupControl.ResumeLayout(false);
            this.actionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsGroupControl)).EndInit();
            this.actionsGroupControl.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl optionsTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage optionsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs optionsGroupControl;
        private OptionsOptionsContentControl optionsContent;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage skinTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs skinGroupControl;
        private OptionsSkinContentControl skinContent;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage cacheTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs cacheGroupControl;
        private OptionsCacheContentControl cacheContent;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage logTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs logGroupControl;
        private OptionsLogContentControl logContent;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage actionsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs actionsGroupControl;
        private OptionsActionsContentControl actionsContent;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
    }
}
