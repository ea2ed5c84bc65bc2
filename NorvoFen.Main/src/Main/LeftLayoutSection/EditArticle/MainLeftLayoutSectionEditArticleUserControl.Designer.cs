namespace NorvoFen.Main.Main.LeftLayoutSection.EditArticle
{
    partial class MainLeftLayoutSectionEditArticleUserControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.articleInlineCssTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase();
            this.articleCssClassTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase();
            this.articleInlineCssLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.articleCssClassLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.articleLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.expandCollapseButtonControl = new NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl();
            this.idLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.articleInlineCssTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleInlineCssTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleCssClassTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleCssClassTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // articleInlineCssTextBox
            // 
            this.articleInlineCssTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.articleInlineCssTextBox.CueText = null;
            this.articleInlineCssTextBox.Location = new System.Drawing.Point(14, 104);
            this.articleInlineCssTextBox.Name = "articleInlineCssTextBox";
            this.articleInlineCssTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleInlineCssTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.articleInlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.articleInlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.articleInlineCssTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.articleInlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.articleInlineCssTextBox.Properties.AutoHeight = false;
            this.articleInlineCssTextBox.Properties.NullValuePrompt = null;
            this.articleInlineCssTextBox.Size = new System.Drawing.Size(237, 30);
            this.articleInlineCssTextBox.TabIndex = 4;
            this.articleInlineCssTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.articleInlineCssTextBox_KeyDown);
            this.articleInlineCssTextBox.Validated += new System.EventHandler(this.articleInlineCssTextBox_Validated);
            // 
            // articleCssClassTextBox
            // 
            this.articleCssClassTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.articleCssClassTextBox.CueText = null;
            this.articleCssClassTextBox.Location = new System.Drawing.Point(14, 48);
            this.articleCssClassTextBox.Name = "articleCssClassTextBox";
            this.articleCssClassTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleCssClassTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.articleCssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.articleCssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.articleCssClassTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.articleCssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.articleCssClassTextBox.Properties.AutoHeight = false;
            this.articleCssClassTextBox.Properties.NullValuePrompt = null;
            this.articleCssClassTextBox.Size = new System.Drawing.Size(237, 30);
            this.articleCssClassTextBox.TabIndex = 2;
            this.articleCssClassTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.articleCssClassTextBox_KeyDown);
            this.articleCssClassTextBox.Validated += new System.EventHandler(this.articleCssClassTextBox_Validated);
            // 
            // articleInlineCssLabel
            // 
            this.articleInlineCssLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleInlineCssLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.articleInlineCssLabel.Appearance.Options.UseFont = true;
            this.articleInlineCssLabel.Appearance.Options.UseForeColor = true;
            this.articleInlineCssLabel.IsGrayed = false;
            this.articleInlineCssLabel.Location = new System.Drawing.Point(14, 88);
            this.articleInlineCssLabel.Name = "articleInlineCssLabel";
            this.articleInlineCssLabel.Size = new System.Drawing.Size(55, 13);
            this.articleInlineCssLabel.TabIndex = 3;
            this.articleInlineCssLabel.Text = "&Inline-CSS:";
            // 
            // articleCssClassLabel
            // 
            this.articleCssClassLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleCssClassLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.articleCssClassLabel.Appearance.Options.UseFont = true;
            this.articleCssClassLabel.Appearance.Options.UseForeColor = true;
            this.articleCssClassLabel.IsGrayed = false;
            this.articleCssClassLabel.Location = new System.Drawing.Point(14, 32);
            this.articleCssClassLabel.Name = "articleCssClassLabel";
            this.articleCssClassLabel.Size = new System.Drawing.Size(57, 13);
            this.articleCssClassLabel.TabIndex = 1;
            this.articleCssClassLabel.Text = "CSS-&Klasse:";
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
            this.articleLabel.Size = new System.Drawing.Size(45, 19);
            this.articleLabel.TabIndex = 0;
            this.articleLabel.Text = "Artikel";
            this.articleLabel.Click += new System.EventHandler(this.articleLabel_Click);
            // 
            // expandCollapseButtonControl
            // 
            this.expandCollapseButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.expandCollapseButtonControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandCollapseButtonControl.ExpandCollapseState = NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseState.Collapsed;
            this.expandCollapseButtonControl.Location = new System.Drawing.Point(0, 4);
            this.expandCollapseButtonControl.Name = "expandCollapseButtonControl";
            this.expandCollapseButtonControl.Size = new System.Drawing.Size(12, 12);
            this.expandCollapseButtonControl.TabIndex = 5;
            this.expandCollapseButtonControl.TabStop = false;
            this.expandCollapseButtonControl.StateChanged += new System.EventHandler(this.expandCollapseButtonControl_StateChanged);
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
            this.idLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.idLabel.IsGrayed = true;
            this.idLabel.Location = new System.Drawing.Point(184, 0);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(67, 19);
            this.idLabel.TabIndex = 8;
            this.idLabel.Text = "ID {ID}";
            this.idLabel.Visible = false;
            // 
            // MainLeftLayoutSectionEditArticleUserControl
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
            this.Controls.Add(this.articleInlineCssTextBox);
            this.Controls.Add(this.articleCssClassTextBox);
            this.Controls.Add(this.articleInlineCssLabel);
            this.Controls.Add(this.articleCssClassLabel);
            this.Controls.Add(this.articleLabel);
            this.Name = "MainLeftLayoutSectionEditArticleUserControl";
            this.Size = new System.Drawing.Size(251, 135);
            ((System.ComponentModel.ISupportInitialize)(this.articleInlineCssTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleInlineCssTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleCssClassTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleCssClassTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase articleInlineCssTextBox;
        private NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase articleCssClassTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl articleInlineCssLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl articleCssClassLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl articleLabel;
        private NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl expandCollapseButtonControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl idLabel;
    }
}
