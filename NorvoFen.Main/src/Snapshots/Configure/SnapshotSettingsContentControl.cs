/*
 * Defines the content area of the snapshot settings dialog, which has no child controls yet, only
 * its look: a transparent background, 14-pixel Segoe UI in grey, no automatic scaling and a design
 * size of 339 by 286. SnapshotSettingsForm hosts one instance docked to fill the space between its
 * top line and bottom panel.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using System.ComponentModel;
using System.Drawing;

namespace NorvoFen.Main.Snapshots.Configure
{
    public class SnapshotSettingsContentControl : DevExpressXtraUserControlBase
    {
        public SnapshotSettingsContentControl() {
            InitializeComponent();
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // The designer container is only created once components are added, so it may still be
            // null here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private IContainer components = null;

        private void InitializeComponent() 
        {
            this.SuspendLayout();
            // 
            // SnapshotSettingsContentControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "SnapshotSettingsContentControl";
            this.Size = new System.Drawing.Size(339, 286);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
