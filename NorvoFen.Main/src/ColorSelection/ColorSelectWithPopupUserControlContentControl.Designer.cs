using TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Frontend;

namespace NorvoFen.Main.ColorSelection
{
    partial class ColorSelectWithPopupUserControlContentControl
    {
        /// <summary>
        /// Designervariable.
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
            this.colorPickerControl = new CustomColorEditorUserControl();
            this.myPanelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl2)).BeginInit();
            this.myPanelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorPickerControl
            // 
            this.colorPickerControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colorPickerControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.colorPickerControl.Appearance.Options.UseFont = true;
            this.colorPickerControl.Appearance.Options.UseForeColor = true;
            this.colorPickerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickerControl.Location = new System.Drawing.Point(16, 16);
            this.colorPickerControl.MaximumSize = new System.Drawing.Size(422, 305);
            this.colorPickerControl.MinimumSize = new System.Drawing.Size(422, 305);
            this.colorPickerControl.Name = "colorPickerControl";
            this.colorPickerControl.SelectedColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.colorPickerControl.Size = new System.Drawing.Size(422, 305);
            this.colorPickerControl.TabIndex = 2;
            this.colorPickerControl.OKClicked += new System.EventHandler(this.colorPickerControl_OKClicked);
            this.colorPickerControl.SelectedColorChanged += new System.EventHandler(this.colorPickerControl_NeedUpdateUI);
            // 
            // myPanelControl2
            // 
            this.myPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myPanelControl2.Controls.Add(this.colorPickerControl);
            this.myPanelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanelControl2.Location = new System.Drawing.Point(0, 0);
            this.myPanelControl2.Name = "myPanelControl2";
            this.myPanelControl2.Padding = new System.Windows.Forms.Padding(16);
            this.myPanelControl2.Size = new System.Drawing.Size(454, 337);
            this.myPanelControl2.TabIndex = 10;
            // 
            // ColorSelectWithPopupUserControlContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myPanelControl2);
            this.MaximumSize = new System.Drawing.Size(454, 337);
            this.MinimumSize = new System.Drawing.Size(454, 337);
            this.Name = "ColorSelectWithPopupUserControlContentControl";
            this.Size = new System.Drawing.Size(454, 337);
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl2)).EndInit();
            this.myPanelControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomColorEditorUserControl colorPickerControl;
        private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl myPanelControl2;
    }
}
