using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing
{
    partial class TabularDataStylesFullEditUserControl
    {
        private IContainer components = null;

        private MyTextEdit htmlTableCellsAttributesTextBox;
        private MyTextEdit htmlTableOddRowsAttributesTextBox;
        private MyTextEdit htmlTableEvenRowsAttributesTextBox;
        private MyLabelControl myLabelControl4;
        private MyLabelControl myLabelControl3;
        private MyTextEdit htmlTableHeadCellsAttributesTextBox;
        private MyLabelControl myLabelControl2;
        private MyTextEdit htmlTableHeadRowAttributesTextBox;
        private MyTextEdit htmlTableAttributesTextBox;
        private MyLabelControl myLabelControl6;
        private MyLabelControl myLabelControl5;
        private MyLabelControl myLabelControl1;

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
            htmlTableCellsAttributesTextBox = new MyTextEdit();
            htmlTableOddRowsAttributesTextBox = new MyTextEdit();
            htmlTableEvenRowsAttributesTextBox = new MyTextEdit();
            myLabelControl4 = new MyLabelControl();
            myLabelControl3 = new MyLabelControl();
            htmlTableHeadCellsAttributesTextBox = new MyTextEdit();
            myLabelControl2 = new MyLabelControl();
            htmlTableHeadRowAttributesTextBox = new MyTextEdit();
            htmlTableAttributesTextBox = new MyTextEdit();
            myLabelControl6 = new MyLabelControl();
            myLabelControl5 = new MyLabelControl();
            myLabelControl1 = new MyLabelControl();
            ((ISupportInitialize)htmlTableCellsAttributesTextBox).BeginInit();
            ((ISupportInitialize)htmlTableCellsAttributesTextBox.Properties).BeginInit();
            ((ISupportInitialize)htmlTableOddRowsAttributesTextBox).BeginInit();
            ((ISupportInitialize)htmlTableOddRowsAttributesTextBox.Properties).BeginInit();
            ((ISupportInitialize)htmlTableEvenRowsAttributesTextBox).BeginInit();
            ((ISupportInitialize)htmlTableEvenRowsAttributesTextBox.Properties).BeginInit();
            ((ISupportInitialize)htmlTableHeadCellsAttributesTextBox).BeginInit();
            ((ISupportInitialize)htmlTableHeadCellsAttributesTextBox.Properties).BeginInit();
            ((ISupportInitialize)htmlTableHeadRowAttributesTextBox).BeginInit();
            ((ISupportInitialize)htmlTableHeadRowAttributesTextBox.Properties).BeginInit();
            ((ISupportInitialize)htmlTableAttributesTextBox).BeginInit();
            ((ISupportInitialize)htmlTableAttributesTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // htmlTableCellsAttributesTextBox
            // 
            htmlTableCellsAttributesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmlTableCellsAttributesTextBox.CueText = "attribute1=\"value1\" attribute2=\"value2\" ...";
            htmlTableCellsAttributesTextBox.Location = new Point(0, 332);
            htmlTableCellsAttributesTextBox.Name = "htmlTableCellsAttributesTextBox";
            htmlTableCellsAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTableCellsAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            htmlTableCellsAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTableCellsAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTableCellsAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            htmlTableCellsAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTableCellsAttributesTextBox.Properties.AutoHeight = false;
            htmlTableCellsAttributesTextBox.Properties.NullValuePrompt = null;
            htmlTableCellsAttributesTextBox.Size = new Size(470, 30);
            htmlTableCellsAttributesTextBox.TabIndex = 11;
            htmlTableCellsAttributesTextBox.EditValueChanged += htmlTableCellsAttributesTextBox_EditValueChanged;
            // 
            // htmlTableOddRowsAttributesTextBox
            // 
            htmlTableOddRowsAttributesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmlTableOddRowsAttributesTextBox.CueText = "attribute1=\"value1\" attribute2=\"value2\" ...";
            htmlTableOddRowsAttributesTextBox.Location = new Point(0, 208);
            htmlTableOddRowsAttributesTextBox.Name = "htmlTableOddRowsAttributesTextBox";
            htmlTableOddRowsAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTableOddRowsAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            htmlTableOddRowsAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTableOddRowsAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTableOddRowsAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            htmlTableOddRowsAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTableOddRowsAttributesTextBox.Properties.AutoHeight = false;
            htmlTableOddRowsAttributesTextBox.Properties.NullValuePrompt = null;
            htmlTableOddRowsAttributesTextBox.Size = new Size(470, 30);
            htmlTableOddRowsAttributesTextBox.TabIndex = 7;
            htmlTableOddRowsAttributesTextBox.EditValueChanged += htmlTableOddRowsAttributesTextBox_EditValueChanged;
            // 
            // htmlTableEvenRowsAttributesTextBox
            // 
            htmlTableEvenRowsAttributesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmlTableEvenRowsAttributesTextBox.CueText = "attribute1=\"value1\" attribute2=\"value2\" ...";
            htmlTableEvenRowsAttributesTextBox.Location = new Point(0, 270);
            htmlTableEvenRowsAttributesTextBox.Name = "htmlTableEvenRowsAttributesTextBox";
            htmlTableEvenRowsAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTableEvenRowsAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            htmlTableEvenRowsAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTableEvenRowsAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTableEvenRowsAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            htmlTableEvenRowsAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTableEvenRowsAttributesTextBox.Properties.AutoHeight = false;
            htmlTableEvenRowsAttributesTextBox.Properties.NullValuePrompt = null;
            htmlTableEvenRowsAttributesTextBox.Size = new Size(470, 30);
            htmlTableEvenRowsAttributesTextBox.TabIndex = 9;
            htmlTableEvenRowsAttributesTextBox.EditValueChanged += htmlTableEvenRowsAttributesTextBox_EditValueChanged;
            // 
            // myLabelControl4
            // 
            myLabelControl4.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl4.IsGrayed = false;
            myLabelControl4.Location = new Point(0, 310);
            myLabelControl4.Name = "myLabelControl4";
            myLabelControl4.Size = new Size(39, 19);
            myLabelControl4.TabIndex = 10;
            myLabelControl4.Text = "Zellen:";
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new Point(0, 186);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new Size(169, 19);
            myLabelControl3.TabIndex = 6;
            myLabelControl3.Text = "Ungerade Zeilen (1, 3, 5, ...):";
            // 
            // htmlTableHeadCellsAttributesTextBox
            // 
            htmlTableHeadCellsAttributesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmlTableHeadCellsAttributesTextBox.CueText = "attribute1=\"value1\" attribute2=\"value2\" ...";
            htmlTableHeadCellsAttributesTextBox.Location = new Point(0, 146);
            htmlTableHeadCellsAttributesTextBox.Name = "htmlTableHeadCellsAttributesTextBox";
            htmlTableHeadCellsAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTableHeadCellsAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            htmlTableHeadCellsAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTableHeadCellsAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTableHeadCellsAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            htmlTableHeadCellsAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTableHeadCellsAttributesTextBox.Properties.AutoHeight = false;
            htmlTableHeadCellsAttributesTextBox.Properties.NullValuePrompt = null;
            htmlTableHeadCellsAttributesTextBox.Size = new Size(470, 30);
            htmlTableHeadCellsAttributesTextBox.TabIndex = 5;
            htmlTableHeadCellsAttributesTextBox.EditValueChanged += htmlTableHeadCellsAttributesTextBox_EditValueChanged;
            // 
            // myLabelControl2
            // 
            myLabelControl2.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl2.IsGrayed = false;
            myLabelControl2.Location = new Point(0, 248);
            myLabelControl2.Name = "myLabelControl2";
            myLabelControl2.Size = new Size(153, 19);
            myLabelControl2.TabIndex = 8;
            myLabelControl2.Text = "Gerade Zeilen (2, 4, 6, ...):";
            // 
            // htmlTableHeadRowAttributesTextBox
            // 
            htmlTableHeadRowAttributesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmlTableHeadRowAttributesTextBox.CueText = "attribute1=\"value1\" attribute2=\"value2\" ...";
            htmlTableHeadRowAttributesTextBox.Location = new Point(0, 84);
            htmlTableHeadRowAttributesTextBox.Name = "htmlTableHeadRowAttributesTextBox";
            htmlTableHeadRowAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTableHeadRowAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            htmlTableHeadRowAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTableHeadRowAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTableHeadRowAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            htmlTableHeadRowAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTableHeadRowAttributesTextBox.Properties.AutoHeight = false;
            htmlTableHeadRowAttributesTextBox.Properties.NullValuePrompt = null;
            htmlTableHeadRowAttributesTextBox.Size = new Size(470, 30);
            htmlTableHeadRowAttributesTextBox.TabIndex = 3;
            htmlTableHeadRowAttributesTextBox.EditValueChanged += htmlTableHeadRowAttributesTextBox_EditValueChanged;
            // 
            // htmlTableAttributesTextBox
            // 
            htmlTableAttributesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htmlTableAttributesTextBox.CueText = "attribute1=\"value1\" attribute2=\"value2\" ...";
            htmlTableAttributesTextBox.Location = new Point(0, 22);
            htmlTableAttributesTextBox.Name = "htmlTableAttributesTextBox";
            htmlTableAttributesTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            htmlTableAttributesTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            htmlTableAttributesTextBox.Properties.Appearance.Options.UseFont = true;
            htmlTableAttributesTextBox.Properties.Appearance.Options.UseForeColor = true;
            htmlTableAttributesTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            htmlTableAttributesTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            htmlTableAttributesTextBox.Properties.AutoHeight = false;
            htmlTableAttributesTextBox.Properties.NullValuePrompt = null;
            htmlTableAttributesTextBox.Size = new Size(470, 30);
            htmlTableAttributesTextBox.TabIndex = 1;
            htmlTableAttributesTextBox.EditValueChanged += htmlTableAttributesTextBox_EditValueChanged;
            // 
            // myLabelControl6
            // 
            myLabelControl6.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl6.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl6.IsGrayed = false;
            myLabelControl6.Location = new Point(0, 124);
            myLabelControl6.Name = "myLabelControl6";
            myLabelControl6.Size = new Size(122, 19);
            myLabelControl6.TabIndex = 4;
            myLabelControl6.Text = "Tabellenkopf-Zellen:";
            // 
            // myLabelControl5
            // 
            myLabelControl5.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl5.IsGrayed = false;
            myLabelControl5.Location = new Point(0, 62);
            myLabelControl5.Name = "myLabelControl5";
            myLabelControl5.Size = new Size(114, 19);
            myLabelControl5.TabIndex = 2;
            myLabelControl5.Text = "Tabellenkopf-Zeile:";
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(0, 0);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(45, 19);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Tabelle:";
            // 
            // TabularDataStylesFullEditUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(htmlTableCellsAttributesTextBox);
            Controls.Add(htmlTableOddRowsAttributesTextBox);
            Controls.Add(htmlTableEvenRowsAttributesTextBox);
            Controls.Add(myLabelControl4);
            Controls.Add(myLabelControl3);
            Controls.Add(htmlTableHeadCellsAttributesTextBox);
            Controls.Add(myLabelControl2);
            Controls.Add(htmlTableHeadRowAttributesTextBox);
            Controls.Add(htmlTableAttributesTextBox);
            Controls.Add(myLabelControl6);
            Controls.Add(myLabelControl5);
            Controls.Add(myLabelControl1);
            Name = "TabularDataStylesFullEditUserControl";
            Size = new Size(470, 363);
            ((ISupportInitialize)htmlTableCellsAttributesTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableCellsAttributesTextBox).EndInit();
            ((ISupportInitialize)htmlTableOddRowsAttributesTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableOddRowsAttributesTextBox).EndInit();
            ((ISupportInitialize)htmlTableEvenRowsAttributesTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableEvenRowsAttributesTextBox).EndInit();
            ((ISupportInitialize)htmlTableHeadCellsAttributesTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableHeadCellsAttributesTextBox).EndInit();
            ((ISupportInitialize)htmlTableHeadRowAttributesTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableHeadRowAttributesTextBox).EndInit();
            ((ISupportInitialize)htmlTableAttributesTextBox.Properties).EndInit();
            ((ISupportInitialize)htmlTableAttributesTextBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
