using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.Main.Attributes;

namespace NorvoFen.Main.Pages.Edit
{
  partial class PageEditAttributesContentControl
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.alwaysBuildCheckBox = new MyCheckEdit();
      this.attributesEditControl = new AttributesEditUserControl();
      this.keyTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // alwaysBuildCheckBox
      // 
      this.alwaysBuildCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.alwaysBuildCheckBox.Location = new System.Drawing.Point(231, 386);
      this.alwaysBuildCheckBox.Name = "alwaysBuildCheckBox";
      this.alwaysBuildCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.alwaysBuildCheckBox.Properties.Appearance.Options.UseFont = true;
      this.alwaysBuildCheckBox.Properties.AutoWidth = true;
      this.alwaysBuildCheckBox.Properties.Caption = "Diese Seite (ID {ID}) jedes mal erstellen";
      this.alwaysBuildCheckBox.Size = new System.Drawing.Size(257, 19);
      this.alwaysBuildCheckBox.TabIndex = 6;
      this.alwaysBuildCheckBox.Visible = false;
      // 
      // attributesEditControl
      // 
      this.attributesEditControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      this.attributesEditControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.attributesEditControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
      this.attributesEditControl.Appearance.Options.UseBackColor = true;
      this.attributesEditControl.Appearance.Options.UseFont = true;
      this.attributesEditControl.Appearance.Options.UseForeColor = true;
      this.attributesEditControl.AutoScrollPositionX = 0;
      this.attributesEditControl.AutoScrollPositionY = 0;
      this.attributesEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.attributesEditControl.Location = new System.Drawing.Point(0, 0);
      this.attributesEditControl.Margin = new System.Windows.Forms.Padding(0);
      this.attributesEditControl.Name = "attributesEditControl";
      this.attributesEditControl.Size = new System.Drawing.Size(488, 412);
      this.attributesEditControl.TabIndex = 5;
      // 
      // keyTimer
      // 
      this.keyTimer.Enabled = true;
      this.keyTimer.Tick += new System.EventHandler(this.keyTimer_Tick);
      // 
      // PageEditAttributesContentControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.alwaysBuildCheckBox);
      this.Controls.Add(this.attributesEditControl);
      this.Name = "PageEditAttributesContentControl";
      this.Size = new System.Drawing.Size(488, 412);
      ((System.ComponentModel.ISupportInitialize)(this.alwaysBuildCheckBox.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private MyCheckEdit alwaysBuildCheckBox;
    private AttributesEditUserControl attributesEditControl;
    private System.Windows.Forms.Timer keyTimer;
  }
}
