/*
 * Previews one search result as a title, a full URL and a description. Fill only stores the values
 * and restarts a timer. When the timer fires, doFill builds the absolute URL from the project's
 * web address and updates the labels, so a burst of calls renders once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Pages
{
    /// <summary>
    /// Keeps the latest Fill arguments in three fields and writes them to the labels only from the
    /// timer tick, so callers never set label text directly. Fill drives a Windows Forms timer, so
    /// it belongs on the UI thread, and doFill then runs there too. The minimum and maximum sizes
    /// fix the height at 90 pixels, but the width can grow.
    /// </summary>
    public class SearchEngineResultItemPreviewControl : SolsaRel.General.Base.DevExpressXtraUserControlBase
    {
        private System.Windows.Forms.Panel panel1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl descriptionLabel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelUnderlineControl titleLink;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl urlLink;
        private Timer timer1;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // timer1 was created inside components, so disposing components also disposes the
                // timer and ends further ticks.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public SearchEngineResultItemPreviewControl()
        {
            // InitializeComponent has to run first because it creates timer1. For example, a
            // keyboard delay of 1 gives an interval of (1+1)*250 = 500 ms.
            this.InitializeComponent();
            // Waits as long as the system keyboard delay, never less than 10 ms, so typing settles
            // before the preview redraws.
            this.timer1.Interval = Math.Max((System.Windows.Forms.SystemInformation.KeyboardDelay + 1) * 250, 10);
            // The one-pixel padding around the docked white panel lets this colour show as a thin
            // frame.
            this.BackColor = SolsaRel.Skinning.SkinHelper.FormElementThinBorderColor;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.titleLink = new SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelUnderlineControl();
            this.urlLink = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.descriptionLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.titleLink);
            this.panel1.Controls.Add(this.urlLink);
            this.panel1.Controls.Add(this.descriptionLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(175, 88);
            this.panel1.TabIndex = 0;
            // 
            // titleLink
            // 
            this.titleLink.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.titleLink.Appearance.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.titleLink.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(34)))), ((int)(((byte)(204)))));
            this.titleLink.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.titleLink.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.titleLink.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.titleLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.titleLink.AutoEllipsis = true;
            this.titleLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.titleLink.Location = new System.Drawing.Point(5, 5);
            this.titleLink.Margin = new System.Windows.Forms.Padding(0);
            this.titleLink.Name = "titleLink";
            this.titleLink.Size = new System.Drawing.Size(165, 23);
            this.titleLink.TabIndex = 0;
            this.titleLink.Text = "Title yg";
            // 
            // urlLink
            // 
            this.urlLink.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.urlLink.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.urlLink.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(51)))));
            this.urlLink.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.urlLink.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.urlLink.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.urlLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.urlLink.AutoEllipsis = true;
            this.urlLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.urlLink.Location = new System.Drawing.Point(5, 27);
            this.urlLink.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.urlLink.Name = "urlLink";
            this.urlLink.Size = new System.Drawing.Size(165, 17);
            this.urlLink.TabIndex = 1;
            this.urlLink.Text = "Url WXyg";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.descriptionLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descriptionLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.descriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.descriptionLabel.AutoEllipsis = true;
            this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.descriptionLabel.Location = new System.Drawing.Point(5, 45);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(165, 36);
            this.descriptionLabel.TabIndex = 2;
            this.descriptionLabel.Text = "Description\r\nDescription";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SearchEngineResultItemPreviewControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Silver;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(4096, 90);
            this.MinimumSize = new System.Drawing.Size(177, 90);
            this.Name = "SearchEngineResultItemPreviewControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(177, 90);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These keep the most recent Fill arguments until the next tick. A Fill call made before
        /// that tick overwrites them.
        /// </summary>
        string _title;
        string _relativeUrl;
        string _description;
        void timer1_Tick(object sender, EventArgs e)
        {
            if (!this.IsDisposed)
            {
                // Stopping first makes each Fill cause a single redraw; the disposed check skips a
                // tick that arrives after the control is gone.
                this.timer1.Stop();
                doFill();
            }
        }
        public void Fill(string title, string relativeUrl, string description)
        {
            _title = title;
            _relativeUrl = relativeUrl;
            _description = description;
            // Stop then Start resets the countdown, so three calls within one interval show only
            // the last call's values.
            this.timer1.Stop();
            this.timer1.Start();
        }
        private void doFill()
        {
            // The relative URL is joined onto the site address that includes its protocol, and the
            // result is pretty-printed for the URL line.
            string absUrl = Zeta.EnterpriseLibrary.Common.IO.PathHelper.CombineVirtual(NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject.SettingsGeneral.WwwAddressWithProtocol, _relativeUrl);
            // Every label trims with an ellipsis, so long text is cut off instead of growing the
            // fixed-height control.
            this.titleLink.Text = _title;
            this.urlLink.Text = NorvoFen.RuntimeBase.Sys.ProducerStringHelper.PrettyPrintUrl(absUrl);
            this.descriptionLabel.Text = _description;
        }
    }
}
