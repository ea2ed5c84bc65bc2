#nullable disable
namespace NorvoFen.Main.Tools.Options
{
    partial class OptionsOptionsContentControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsOptionsContentControl));
            this.myInfoSmallPictureBox3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            this.projectsToIncludeCheckedListBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked.MyCheckedListBoxControl();
            this.useTaskBarBuddyCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.projectsToIncludeCheckedListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useTaskBarBuddyCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // myInfoSmallPictureBox3
            // 
            this.myInfoSmallPictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myInfoSmallPictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myInfoSmallPictureBox3.DrawImageSize = new System.Drawing.Size(0, 0);
            this.myInfoSmallPictureBox3.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.myInfoSmallPictureBox3.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.myInfoSmallPictureBox3.Location = new System.Drawing.Point(317, 1);
            this.myInfoSmallPictureBox3.Name = "myInfoSmallPictureBox3";
            this.myInfoSmallPictureBox3.Size = new System.Drawing.Size(16, 16);
            this.myInfoSmallPictureBox3.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("myInfoSmallPictureBox3.SvgImage")));
            this.myInfoSmallPictureBox3.TabIndex = 101;
            this.myInfoSmallPictureBox3.Text = "mySimpleSvgPictureControl1";
            this.myInfoSmallPictureBox3.Click += new System.EventHandler(this.myInfoSmallPictureBox3_Click);
            // 
            // projectsToIncludeCheckedListBox
            // 
            this.projectsToIncludeCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projectsToIncludeCheckedListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.projectsToIncludeCheckedListBox.Appearance.Options.UseFont = true;
            this.projectsToIncludeCheckedListBox.CheckOnClick = true;
            this.projectsToIncludeCheckedListBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.projectsToIncludeCheckedListBox.Location = new System.Drawing.Point(23, 26);
            this.projectsToIncludeCheckedListBox.Name = "projectsToIncludeCheckedListBox";
            this.projectsToIncludeCheckedListBox.ShowFocusRect = false;
            this.projectsToIncludeCheckedListBox.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
            this.projectsToIncludeCheckedListBox.Size = new System.Drawing.Size(310, 275);
            this.projectsToIncludeCheckedListBox.TabIndex = 100;
            // 
            // useTaskBarBuddyCheckEdit
            // 
            this.useTaskBarBuddyCheckEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.useTaskBarBuddyCheckEdit.Location = new System.Drawing.Point(0, 0);
            this.useTaskBarBuddyCheckEdit.Name = "useTaskBarBuddyCheckEdit";
            this.useTaskBarBuddyCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.useTaskBarBuddyCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.useTaskBarBuddyCheckEdit.Properties.AutoWidth = true;
            this.useTaskBarBuddyCheckEdit.Properties.Caption = "&Zustand folgender Projekte überwachen:";
            this.useTaskBarBuddyCheckEdit.Size = new System.Drawing.Size(270, 19);
            this.useTaskBarBuddyCheckEdit.TabIndex = 99;
            this.useTaskBarBuddyCheckEdit.CheckedChanged += new System.EventHandler(this.useTaskBarBuddyCheckEdit_CheckedChanged);
            // 
            // OptionsOptionsContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myInfoSmallPictureBox3);
            this.Controls.Add(this.projectsToIncludeCheckedListBox);
            this.Controls.Add(this.useTaskBarBuddyCheckEdit);
            this.Name = "OptionsOptionsContentControl";
            this.Size = new System.Drawing.Size(333, 301);
            ((System.ComponentModel.ISupportInitialize)(this.projectsToIncludeCheckedListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useTaskBarBuddyCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit useTaskBarBuddyCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked.MyCheckedListBoxControl projectsToIncludeCheckedListBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl myInfoSmallPictureBox3;
    }
}
