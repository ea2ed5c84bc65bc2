using System;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors {
    partial class FullColorEditDropDownContentControl {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.colorPickerControl = new TellaRa.InternalControls.CustomColorEditorUserControl();
            this.userDefinedColorsControl = new TellaRa.InternalControls.UserDefinedColorEditUserControl();
            this.SuspendLayout();
            // 
            // colorPickerControl
            // 
            this.colorPickerControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.colorPickerControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colorPickerControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.colorPickerControl.Appearance.Options.UseBackColor = true;
            this.colorPickerControl.Appearance.Options.UseFont = true;
            this.colorPickerControl.Appearance.Options.UseForeColor = true;
            this.colorPickerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickerControl.Location = new System.Drawing.Point(16, 38);
            this.colorPickerControl.MinimumSize = new System.Drawing.Size(452, 368);
            this.colorPickerControl.Name = "colorPickerControl";
            this.colorPickerControl.Size = new System.Drawing.Size(455, 386);
            this.colorPickerControl.TabIndex = 2;
            this.colorPickerControl.NeedUpdateUI += new System.EventHandler(this.colorPickerControl_NeedUpdateUI);
            // 
            // userDefinedColorsControl
            // 
            this.userDefinedColorsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.userDefinedColorsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.userDefinedColorsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.userDefinedColorsControl.Appearance.Options.UseBackColor = true;
            this.userDefinedColorsControl.Appearance.Options.UseFont = true;
            this.userDefinedColorsControl.Appearance.Options.UseForeColor = true;
            this.userDefinedColorsControl.ColorScheme = null;
            this.userDefinedColorsControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.userDefinedColorsControl.Location = new System.Drawing.Point(16, 16);
            this.userDefinedColorsControl.Margin = new System.Windows.Forms.Padding(3, 12, 3, 12);
            this.userDefinedColorsControl.MaxColorItems = 63;
            this.userDefinedColorsControl.Name = "userDefinedColorsControl";
            this.userDefinedColorsControl.Size = new System.Drawing.Size(455, 22);
            this.userDefinedColorsControl.SquareSize = 16;
            this.userDefinedColorsControl.TabIndex = 0;
            this.userDefinedColorsControl.ColorSelected += new System.EventHandler(this.userDefinedColorsControl_ColorSelected);
            // 
            // FullColorEditDropDownContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.colorPickerControl);
            this.Controls.Add(this.userDefinedColorsControl);
            this.MinimumSize = new System.Drawing.Size(487, 440);
            this.Name = "FullColorEditDropDownContentControl";
            this.Padding = new System.Windows.Forms.Padding(16);
            this.Size = new System.Drawing.Size(487, 440);
            this.ResumeLayout(false);

        }

        #endregion

        private TellaRa.InternalControls.UserDefinedColorEditUserControl userDefinedColorsControl;
        private TellaRa.InternalControls.CustomColorEditorUserControl colorPickerControl;
    }
}
