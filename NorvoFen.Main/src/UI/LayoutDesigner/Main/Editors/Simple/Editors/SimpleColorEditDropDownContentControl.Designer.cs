namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors
{
    partial class SimpleColorEditDropDownContentControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.colorPickerControl = new TellaRa.Runtime.InternalControls.CustomColorEditorUserControl();
            this.userDefinedColorsControl = new TellaRa.Runtime.InternalControls.UserDefinedColorEditUserControl();
            this.SuspendLayout();
            // 
            // colorPickerControl
            // 
            this.colorPickerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorPickerControl.Location = new System.Drawing.Point(3, 26);
            this.colorPickerControl.MinimumSize = new System.Drawing.Size(400, 298);
            this.colorPickerControl.Name = "colorPickerControl";
            this.colorPickerControl.Size = new System.Drawing.Size(419, 298);
            this.colorPickerControl.TabIndex = 2;
            this.colorPickerControl.NeedUpdateUI += new System.EventHandler(this.colorPickerControl_NeedUpdateUI);
            this.colorPickerControl.OKClicked += new System.EventHandler(this.colorPickerControl_OKClicked);
            // 
            // userDefinedColorsControl
            // 
            this.userDefinedColorsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userDefinedColorsControl.ColorScheme = null;
            this.userDefinedColorsControl.Location = new System.Drawing.Point(3, 4);
            this.userDefinedColorsControl.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.userDefinedColorsControl.MaxColorItems = 63;
            this.userDefinedColorsControl.Name = "userDefinedColorsControl";
            this.userDefinedColorsControl.Size = new System.Drawing.Size(419, 22);
            this.userDefinedColorsControl.SquareSize = 16;
            this.userDefinedColorsControl.TabIndex = 0;
            this.userDefinedColorsControl.ColorSelected += new System.EventHandler(this.userDefinedColorsControl_ColorSelected);
            // 
            // SimpleColorEditDropDownContentControl
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.colorPickerControl);
            this.Controls.Add(this.userDefinedColorsControl);
            this.Name = "SimpleColorEditDropDownContentControl";
            this.Size = new System.Drawing.Size(425, 327);
            this.ResumeLayout(false);
        }

        #endregion

        private TellaRa.Runtime.InternalControls.UserDefinedColorEditUserControl userDefinedColorsControl;
        private TellaRa.Runtime.InternalControls.CustomColorEditorUserControl colorPickerControl;
    }
}
