namespace NorvoFen.Main.Main.LeftLayoutSection.EditArticle
{
    partial class MainLeftLayoutSectionEditSymlinkArticleUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.idLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.expandCollapseButtonControl = new NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl();
            this.articleLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new System.Drawing.Point(14, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(237, 94);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Sie können die Eigenschaften dieses verknüpften Artikels nicht bearbeiten. \r\n   \r\n<h" +
    "ref=1>Original anzeigen</href>";
            this.labelControl2.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControl2_HyperlinkClick);
            // 
            // idLabel
            // 
            this.idLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.idLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.idLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.idLabel.Appearance.Options.UseFont = true;
            this.idLabel.Appearance.Options.UseForeColor = true;
            this.idLabel.Appearance.Options.UseTextOptions = true;
            this.idLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.idLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.idLabel.IsGrayed = true;
            this.idLabel.Location = new System.Drawing.Point(184, 0);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(67, 19);
            this.idLabel.TabIndex = 11;
            this.idLabel.Text = "ID {ID}";
            this.idLabel.Visible = false;
            // 
            // expandCollapseButtonControl
            // 
            this.expandCollapseButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.expandCollapseButtonControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandCollapseButtonControl.ExpandCollapseState = NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseState.Collapsed;
            this.expandCollapseButtonControl.Location = new System.Drawing.Point(0, 4);
            this.expandCollapseButtonControl.Name = "expandCollapseButtonControl";
            this.expandCollapseButtonControl.Size = new System.Drawing.Size(12, 12);
            this.expandCollapseButtonControl.TabIndex = 10;
            this.expandCollapseButtonControl.TabStop = false;
            this.expandCollapseButtonControl.StateChanged += new System.EventHandler(this.ExpandCollapseButtonControl_StateChanged);
            // 
            // articleLabel
            // 
            this.articleLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.articleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.articleLabel.Appearance.Options.UseFont = true;
            this.articleLabel.Appearance.Options.UseForeColor = true;
            this.articleLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.articleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.articleLabel.IsGrayed = false;
            this.articleLabel.Location = new System.Drawing.Point(14, 0);
            this.articleLabel.Name = "articleLabel";
            this.articleLabel.Size = new System.Drawing.Size(115, 19);
            this.articleLabel.TabIndex = 9;
            this.articleLabel.Text = "Verknüpfter Artikel";
            this.articleLabel.LocationChanged += new System.EventHandler(this.ContainerLabel_LocationChanged);
            this.articleLabel.Click += new System.EventHandler(this.ContainerLabel_Click);
            // 
            // MainLeftLayoutSectionEditSymlinkArticleUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.expandCollapseButtonControl);
            this.Controls.Add(this.articleLabel);
            this.Controls.Add(this.labelControl2);
            this.Name = "MainLeftLayoutSectionEditSymlinkArticleUserControl";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.Size = new System.Drawing.Size(251, 126);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl idLabel;
        private LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl expandCollapseButtonControl;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl articleLabel;
    }
}
