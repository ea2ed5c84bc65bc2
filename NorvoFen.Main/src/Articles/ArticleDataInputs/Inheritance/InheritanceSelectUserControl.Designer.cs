namespace NorvoFen.Main.Articles.ArticleDataInputs.Inheritance
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;

    using NorvoFen.Main.Properties;

    using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;

    public partial class InheritanceSelectUserControl
    {
        private IContainer components;
        private MyCheckEdit inheritanceCheckEdit;

        private void InitializeComponent() {
            this.inheritanceCheckEdit = new MyCheckEdit();
            ((ISupportInitialize)(this.inheritanceCheckEdit.Properties)).BeginInit();

            this.SuspendLayout();

            this.inheritanceCheckEdit.Location = new Point(0, 0);
            this.inheritanceCheckEdit.Name = "inheritanceCheckEdit";
            this.inheritanceCheckEdit.Properties.Appearance.Font = new Font(
                "Segoe UI",
                14F,
                FontStyle.Regular,
                GraphicsUnit.Pixel);
            this.inheritanceCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.inheritanceCheckEdit.Properties.AutoWidth = true;
            this.inheritanceCheckEdit.Properties.Caption = @"<TEXT>";
            this.inheritanceCheckEdit.Size = new Size(72, 19);
            this.inheritanceCheckEdit.TabIndex = 1;
            this.inheritanceCheckEdit.CheckedChanged += inheritanceCheckEdit_CheckedChanged;

            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.inheritanceCheckEdit);

            this.MaximumSize = new Size(2048, 19);
            this.MinimumSize = new Size(100, 19);
            this.Name = "InheritanceSelectUserControl";
            this.Size = new Size(327, 19);
            this.Load += this.ItemTemplateSelectUserControl_Load;

            ((ISupportInitialize)(this.inheritanceCheckEdit.Properties)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
