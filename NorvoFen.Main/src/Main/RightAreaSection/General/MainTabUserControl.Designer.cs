using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp;

namespace NorvoFen.Main.Main.RightAreaSection.General
{
    partial class MainTabUserControl
    {
        private MyHelperXtraTabControl tabControl;
        private MyHelperXtraTabPage webBrowserTabPage;
        private MyHelperXtraTabPage areasTabPage;

        private PreviewInlineEditingCefUserControl webBrowser;

        private CombinedAreaListsUserControl combinedAreaListsControl;
        private IContainer components = null;
        private MyPictureBox pixtureBox1;
        private MyLabelControl labelControl1;
        private MyThinBorderColoredPanel progressControl;
        private MyLabelControl progressLabel;
        private MyMarqueeProgressBarControl marqueeProgressBarControl1;
        private MyHyperLinkEdit cancelLink;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainTabUserControl));
            this.tabControl = new MyHelperXtraTabControl();
            this.webBrowserTabPage = new MyHelperXtraTabPage();
            this.webBrowser = new PreviewInlineEditingCefUserControl();
            this.areasTabPage = new MyHelperXtraTabPage();
            this.combinedAreaListsControl = new NorvoFen.Main.Main.RightAreaSection.Combined.CombinedAreaListsUserControl();
            this.pixtureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyPictureBox();
            this.labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.cancelLink = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.marqueeProgressBarControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal.MyMarqueeProgressBarControl();
            this.progressLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.webBrowserTabPage.SuspendLayout();
            this.areasTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pixtureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressControl)).BeginInit();
            this.progressControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cancelLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.webBrowserTabPage;
            this.tabControl.Size = new System.Drawing.Size(326, 376);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.webBrowserTabPage,
            this.areasTabPage});
            this.tabControl.TabStop = false;
            this.tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;
            this.tabControl.ControlRemoved += tabControl_ControlRemoved;
            this.tabControl.Enter += tabControl_Enter;
            // 
            // webBrowserTabPage
            // 
            this.webBrowserTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.webBrowserTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.webBrowserTabPage.Controls.Add(this.webBrowser);
            ((DevExpress.Utils.ImageOptions)(this.webBrowserTabPage.ImageOptions)).Image = ((System.Drawing.Image)(resources.GetObject("webBrowserTabPage.ImageOptions.Image")));
            this.webBrowserTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowserTabPage.Name = "webBrowserTabPage";
            this.webBrowserTabPage.Size = new System.Drawing.Size(324, 332);
            this.webBrowserTabPage.Text = "Vorschau";
            // 
            // webBrowser
            // 
            this.webBrowser.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.webBrowser.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.webBrowser.Appearance.Options.UseFont = true;
            this.webBrowser.Appearance.Options.UseForeColor = true;
            this.webBrowser.AutoScrollPositionX = 0;
            this.webBrowser.AutoScrollPositionY = 0;
            this.webBrowser.DidLoad = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.IsDomReady = false;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(324, 332);
            this.webBrowser.TabIndex = 0;
            // 
            // areasTabPage
            // 
            this.areasTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.areasTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.areasTabPage.Controls.Add(this.combinedAreaListsControl);
            ((DevExpress.Utils.ImageOptions)(this.areasTabPage.ImageOptions)).Image = ((System.Drawing.Image)(resources.GetObject("areasTabPage.ImageOptions.Image")));
            this.areasTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.areasTabPage.Name = "areasTabPage";
            this.areasTabPage.Size = new System.Drawing.Size(324, 332);
            this.areasTabPage.Text = "Bearbeiten";
            // 
            // combinedAreaListsControl
            // 
            this.combinedAreaListsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.combinedAreaListsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combinedAreaListsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.combinedAreaListsControl.Appearance.Options.UseBackColor = true;
            this.combinedAreaListsControl.Appearance.Options.UseFont = true;
            this.combinedAreaListsControl.Appearance.Options.UseForeColor = true;
            this.combinedAreaListsControl.AutoScrollPositionX = 0;
            this.combinedAreaListsControl.AutoScrollPositionY = 0;
            this.combinedAreaListsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combinedAreaListsControl.Location = new System.Drawing.Point(0, 0);
            this.combinedAreaListsControl.Margin = new System.Windows.Forms.Padding(0);
            this.combinedAreaListsControl.Name = "combinedAreaListsControl";
            this.combinedAreaListsControl.Size = new System.Drawing.Size(324, 332);
            this.combinedAreaListsControl.TabIndex = 1;
            // 
            // pixtureBox1
            // 
            this.pixtureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pixtureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pixtureBox1.Image")));
            this.pixtureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pixtureBox1.Location = new System.Drawing.Point(180, 14);
            this.pixtureBox1.Name = "pixtureBox1";
            this.pixtureBox1.Size = new System.Drawing.Size(32, 32);
            this.pixtureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pixtureBox1.TabIndex = 1;
            this.pixtureBox1.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(19, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(142, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Generating, please wait";
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((AnchorStyles)((AnchorStyles.Top)));
            this.progressControl.Controls.Add(this.cancelLink);
            this.progressControl.Controls.Add(this.marqueeProgressBarControl1);
            this.progressControl.Controls.Add(this.progressLabel);
            this.progressControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressControl.IsFormMainWindow = true;
            this.progressControl.Location = new System.Drawing.Point(23, -1);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(251, 126);
            this.progressControl.TabIndex = 4;
            this.progressControl.Visible = false;
            // 
            // cancelLink
            // 
            this.cancelLink.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            this.cancelLink.AllowAutoWidth = true;
            this.cancelLink.CausesValidation = false;
            this.cancelLink.EditValue = "Abbrechen";
            this.cancelLink.HoverColor = System.Drawing.Color.Empty;
            this.cancelLink.Location = new System.Drawing.Point(87, 83);
            this.cancelLink.Name = "cancelLink";
            this.cancelLink.Properties.AllowFocused = false;
            this.cancelLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cancelLink.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cancelLink.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.cancelLink.Properties.Appearance.Options.UseBackColor = true;
            this.cancelLink.Properties.Appearance.Options.UseFont = true;
            this.cancelLink.Properties.Appearance.Options.UseForeColor = true;
            this.cancelLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cancelLink.Properties.ReadOnly = true;
            this.cancelLink.Size = new System.Drawing.Size(74, 24);
            this.cancelLink.TabIndex = 2;
            this.cancelLink.TabStop = false;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(21, 52);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(209, 18);
            this.marqueeProgressBarControl1.TabIndex = 1;
            // 
            // progressLabel
            // 
            this.progressLabel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            this.progressLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.progressLabel.Appearance.Options.UseFont = true;
            this.progressLabel.Appearance.Options.UseForeColor = true;
            this.progressLabel.Appearance.Options.UseTextOptions = true;
            this.progressLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.progressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.progressLabel.IsGrayed = false;
            this.progressLabel.Location = new System.Drawing.Point(16, 16);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(211, 23);
            this.progressLabel.TabIndex = 0;
            this.progressLabel.Text = "Verarbeitung läuft";
            // 
            // MainTabUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.progressControl);
            this.Controls.Add(this.tabControl);
            this.Name = "MainTabUserControl";
            this.Size = new System.Drawing.Size(326, 376);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.webBrowserTabPage.ResumeLayout(false);
            this.areasTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pixtureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressControl)).EndInit();
            this.progressControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cancelLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
