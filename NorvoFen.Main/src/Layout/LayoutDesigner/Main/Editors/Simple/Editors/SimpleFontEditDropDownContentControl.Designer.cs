using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors
{
    partial class SimpleFontEditDropDownContentControl
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.fontFamilyListBoxControl = new MyListBoxControl();
            this.fontSizeListBoxControl = new MyListBoxControl();
            ((ISupportInitialize)(this.fontFamilyListBoxControl)).BeginInit();
            ((ISupportInitialize)(this.fontSizeListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // fontFamilyListBoxControl
            // 
            this.fontFamilyListBoxControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.fontFamilyListBoxControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fontFamilyListBoxControl.Appearance.Options.UseFont = true;
            this.fontFamilyListBoxControl.Location = new Point(0, 0);
            this.fontFamilyListBoxControl.Name = "fontFamilyListBoxControl";
            this.fontFamilyListBoxControl.Size = new Size(191, 205);
            this.fontFamilyListBoxControl.TabIndex = 0;
            this.fontFamilyListBoxControl.SelectedIndexChanged += new System.EventHandler(this.fontFamilyListBoxControl_SelectedIndexChanged);
            // 
            // fontSizeListBoxControl
            // 
            this.fontSizeListBoxControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.fontSizeListBoxControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fontSizeListBoxControl.Appearance.Options.UseFont = true;
            this.fontSizeListBoxControl.Location = new Point(200, 0);
            this.fontSizeListBoxControl.Name = "fontSizeListBoxControl";
            this.fontSizeListBoxControl.Size = new Size(136, 205);
            this.fontSizeListBoxControl.TabIndex = 0;
            this.fontSizeListBoxControl.SelectedIndexChanged += new System.EventHandler(this.fontSizeListBoxControl_SelectedIndexChanged);
            // 
            // SimpleFontEditDropDownContentControl
            // 
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.fontSizeListBoxControl);
            this.Controls.Add(this.fontFamilyListBoxControl);
            this.Name = "SimpleFontEditDropDownContentControl";
            this.Size = new Size(336, 205);
            ((ISupportInitialize)(this.fontFamilyListBoxControl)).EndInit();
            ((ISupportInitialize)(this.fontSizeListBoxControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private MyListBoxControl fontFamilyListBoxControl;
        private MyListBoxControl fontSizeListBoxControl;
    }
}
