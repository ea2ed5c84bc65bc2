using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.Snapshots.Create {
    partial class CreateSnapshotWelcomeWizardPageContentControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.descriptionTextBox = new MyTextEdit();
            this.myLabelControl2 = new MyLabelControl();
            this.extendedHtmlLabel1 = new ExtendedHtmlLabel();
            this.descriptionTextBox.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.CueText = "Optional";
            this.descriptionTextBox.Location = new System.Drawing.Point(0, 152);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descriptionTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.descriptionTextBox.Properties.Appearance.Options.UseFont = true;
            this.descriptionTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.descriptionTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.descriptionTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descriptionTextBox.Properties.AutoHeight = false;
            this.descriptionTextBox.Properties.MaxLength = 255;
            this.descriptionTextBox.Properties.NullValuePrompt = null;
            this.descriptionTextBox.Size = new System.Drawing.Size(448, 30);
            this.descriptionTextBox.TabIndex = 7;
            this.descriptionTextBox.EditValueChanged += new System.EventHandler(this.descriptionTextBox_EditValueChanged);
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(0, 130);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(157, 19);
            this.myLabelControl2.TabIndex = 6;
            this.myLabelControl2.Text = "Name oder Beschreibung:";
            // 
            // extendedHtmlLabel1
            // 
            this.extendedHtmlLabel1.AutoScroll = true;
            this.extendedHtmlLabel1.AutoScrollMinSize = new System.Drawing.Size(448, 15);
            this.extendedHtmlLabel1.BackColor = System.Drawing.Color.Transparent;
            this.extendedHtmlLabel1.BaseStylesheet = null;
            this.extendedHtmlLabel1.ControlValue = "<small>Ein Snapshot speichert den aktuellen Zustand Ihres Projekts. <a href=\"{onlin" +
    "e-command-Snapshots}\">Weitere Infos</a></small>";
            this.extendedHtmlLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.extendedHtmlLabel1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extendedHtmlLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.extendedHtmlLabel1.Location = new System.Drawing.Point(0, 317);
            this.extendedHtmlLabel1.Name = "extendedHtmlLabel1";
            this.extendedHtmlLabel1.Size = new System.Drawing.Size(448, 17);
            this.extendedHtmlLabel1.TabIndex = 8;
            this.extendedHtmlLabel1.Text = "<small>Ein Snapshot speichert den aktuellen Zustand Ihres Projekts. <a href=\"{onlin" +
    "e-command-Snapshots}\">Weitere Infos</a></small>";
            // 
            // CreateSnapshotWelcomeWizardPageContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.extendedHtmlLabel1);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.myLabelControl2);
            this.Name = "CreateSnapshotWelcomeWizardPageContentControl";
            this.Size = new System.Drawing.Size(448, 334);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).EndInit();
            this.descriptionTextBox.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MyTextEdit descriptionTextBox;
        private MyLabelControl myLabelControl2;
        private ExtendedHtmlLabel extendedHtmlLabel1;
    }
}
