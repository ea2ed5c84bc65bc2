using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using DevExpress.Utils;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    partial class WebArticleOverviewSortingContentControl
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
            this.sortArticlesByComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.label9 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.sortDescendingRadioButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sortAscendingRadioButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.sortArticlesByComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortAscendingRadioButton.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sortArticlesByComboBox
            // 
            this.sortArticlesByComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sortArticlesByComboBox.CueText = null;
            this.sortArticlesByComboBox.DisplayMember = null;
            this.sortArticlesByComboBox.Location = new System.Drawing.Point(141, 0);
            this.sortArticlesByComboBox.Name = "sortArticlesByComboBox";
            this.sortArticlesByComboBox.Properties.AllowFocused = false;
            this.sortArticlesByComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortArticlesByComboBox.Properties.Appearance.Options.UseFont = true;
            this.sortArticlesByComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.sortArticlesByComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sortArticlesByComboBox.Properties.AutoHeight = false;
            this.sortArticlesByComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sortArticlesByComboBox.Properties.DropDownRows = 20;
            this.sortArticlesByComboBox.Properties.NullValuePrompt = null;
            this.sortArticlesByComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sortArticlesByComboBox.Size = new System.Drawing.Size(237, 30);
            this.sortArticlesByComboBox.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.label9.Appearance.Options.UseFont = true;
            this.label9.Appearance.Options.UseForeColor = true;
            this.label9.IsGrayed = false;
            this.label9.Location = new System.Drawing.Point(0, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 19);
            this.label9.TabIndex = 4;
            this.label9.Text = "Artikel sortieren nach:";
            // 
            // sortDescendingRadioButton
            // 
            this.sortDescendingRadioButton.Location = new System.Drawing.Point(141, 59);
            this.sortDescendingRadioButton.Name = "sortDescendingRadioButton";
            this.sortDescendingRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortDescendingRadioButton.Properties.Appearance.Options.UseFont = true;
            this.sortDescendingRadioButton.Properties.AutoWidth = true;
            this.sortDescendingRadioButton.Properties.Caption = "Absteigend sortieren";
            this.sortDescendingRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.sortDescendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortDescendingRadioButton.Size = new System.Drawing.Size(150, 19);
            this.sortDescendingRadioButton.TabIndex = 7;
            this.sortDescendingRadioButton.TabStop = false;
            // 
            // sortAscendingRadioButton
            // 
            this.sortAscendingRadioButton.Location = new System.Drawing.Point(141, 37);
            this.sortAscendingRadioButton.Name = "sortAscendingRadioButton";
            this.sortAscendingRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortAscendingRadioButton.Properties.Appearance.Options.UseFont = true;
            this.sortAscendingRadioButton.Properties.AutoWidth = true;
            this.sortAscendingRadioButton.Properties.Caption = "Aufsteigend sortieren";
            this.sortAscendingRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.sortAscendingRadioButton.Properties.RadioGroupIndex = 1;
            this.sortAscendingRadioButton.Size = new System.Drawing.Size(154, 19);
            this.sortAscendingRadioButton.TabIndex = 6;
            this.sortAscendingRadioButton.TabStop = false;
            // 
            // WebArticleOverviewSortingContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.sortArticlesByComboBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.sortDescendingRadioButton);
            this.Controls.Add(this.sortAscendingRadioButton);
            this.Name = "WebArticleOverviewSortingContentControl";
            this.Size = new System.Drawing.Size(378, 92);
            ((System.ComponentModel.ISupportInitialize)(this.sortArticlesByComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortAscendingRadioButton.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyLabelControl label9;
        private MyComboBoxEdit sortArticlesByComboBox;
        private MyCheckEdit sortDescendingRadioButton;
        private MyCheckEdit sortAscendingRadioButton;

    }
}
