namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    partial class WebArticleOverviewSqlContentControl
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.myLabelControl1 = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel();
            this.label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.sqlFilterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            this.linkLabelInsertExample = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.label3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.sqlSortTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlFilterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelInsertExample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.myLabelControl1.AutoScroll = true;
            this.myLabelControl1.AutoScrollMinSize = new System.Drawing.Size(349, 30);
            this.myLabelControl1.BackColor = System.Drawing.Color.Transparent;
            this.myLabelControl1.BaseStylesheet = null;
            this.myLabelControl1.ControlValue = "<small>Diese Felder gelten nur, wenn keine Seiten auf der \"Filter\"-Registerkarte definiert sind</small>";
            this.myLabelControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(381, 33);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "<small>Diese Felder gelten nur, wenn keine Seiten auf der \"Filter\"-Registerkarte definiert sind</small>";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.IsGrayed = false;
            this.label2.Location = new System.Drawing.Point(0, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "Filter:";
            // 
            // sqlFilterTextBox
            // 
            this.sqlFilterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sqlFilterTextBox.CueText = null;
            this.sqlFilterTextBox.Location = new System.Drawing.Point(101, 51);
            this.sqlFilterTextBox.Name = "sqlFilterTextBox";
            this.sqlFilterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sqlFilterTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlFilterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.sqlFilterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sqlFilterTextBox.Properties.HideSelection = false;
            this.sqlFilterTextBox.Properties.NullValuePrompt = null;
            this.sqlFilterTextBox.Size = new System.Drawing.Size(280, 229);
            this.sqlFilterTextBox.TabIndex = 2;
            // 
            // linkLabelInsertExample
            // 
            this.linkLabelInsertExample.AllowAutoWidth = true;
            this.linkLabelInsertExample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelInsertExample.CausesValidation = false;
            this.linkLabelInsertExample.EditValue = "Beispiel";
            this.linkLabelInsertExample.HoverColor = System.Drawing.Color.Empty;
            this.linkLabelInsertExample.Location = new System.Drawing.Point(0, 290);
            this.linkLabelInsertExample.Name = "linkLabelInsertExample";
            this.linkLabelInsertExample.Properties.AllowFocused = false;
            this.linkLabelInsertExample.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelInsertExample.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabelInsertExample.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 110, 195);
            this.linkLabelInsertExample.Properties.Appearance.Options.UseBackColor = true;
            this.linkLabelInsertExample.Properties.Appearance.Options.UseFont = true;
            this.linkLabelInsertExample.Properties.Appearance.Options.UseForeColor = true;
            this.linkLabelInsertExample.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkLabelInsertExample.Properties.ReadOnly = true;
            this.linkLabelInsertExample.Size = new System.Drawing.Size(56, 24);
            this.linkLabelInsertExample.TabIndex = 5;
            this.linkLabelInsertExample.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.linkLabelInsertExample_OpenLink);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.label3.Appearance.Options.UseFont = true;
            this.label3.Appearance.Options.UseForeColor = true;
            this.label3.IsGrayed = false;
            this.label3.Location = new System.Drawing.Point(0, 331);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 19);
            this.label3.TabIndex = 3;
            this.label3.Text = "Sortierung:";
            // 
            // sqlSortTextBox
            // 
            this.sqlSortTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sqlSortTextBox.CueText = null;
            this.sqlSortTextBox.Location = new System.Drawing.Point(101, 326);
            this.sqlSortTextBox.Name = "sqlSortTextBox";
            this.sqlSortTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sqlSortTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.sqlSortTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlSortTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlSortTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.sqlSortTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sqlSortTextBox.Properties.AutoHeight = false;
            this.sqlSortTextBox.Properties.NullValuePrompt = null;
            this.sqlSortTextBox.Size = new System.Drawing.Size(280, 30);
            this.sqlSortTextBox.TabIndex = 4;
            // 
            // WebArticleOverviewSqlContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sqlFilterTextBox);
            this.Controls.Add(this.linkLabelInsertExample);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sqlSortTextBox);
            this.Name = "WebArticleOverviewSqlContentControl";
            this.Size = new System.Drawing.Size(381, 366);
            ((System.ComponentModel.ISupportInitialize)(this.sqlFilterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabelInsertExample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlSortTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit sqlFilterTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit linkLabelInsertExample;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit sqlSortTextBox;
    }
}
