namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Sharpen
{
    partial class SharpenHeaderEditControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.sharpenSlider = new NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar.MyTrackBarControl();
            this.labelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.sharpenSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpenSlider.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(19, 33);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(37, 19);
            this.myLabelControl2.TabIndex = 15;
            this.myLabelControl2.Text = "Weich";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(169, 33);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(38, 19);
            this.myLabelControl1.TabIndex = 14;
            this.myLabelControl1.Text = "Scharf";
            // 
            // sharpenSlider
            // 
            this.sharpenSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sharpenSlider.EditValue = -100;
            this.sharpenSlider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sharpenSlider.Location = new System.Drawing.Point(65, 29);
            this.sharpenSlider.Name = "sharpenSlider";
            this.sharpenSlider.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sharpenSlider.Properties.Appearance.Options.UseFont = true;
            this.sharpenSlider.Properties.HighlightSelectedRange = false;
            this.sharpenSlider.Properties.Maximum = 100;
            this.sharpenSlider.Properties.Minimum = -100;
            this.sharpenSlider.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sharpenSlider.Size = new System.Drawing.Size(96, 45);
            this.sharpenSlider.TabIndex = 13;
            this.sharpenSlider.Value = -100;
            this.sharpenSlider.EditValueChanged += new System.EventHandler(this.sharpenSlider_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl6.IsGrayed = false;
            this.labelControl6.Location = new System.Drawing.Point(78, 64);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 19);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "|";
            this.labelControl6.Click += new System.EventHandler(this.labelControl6_Click);
            // 
            // SharpenHeaderEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.sharpenSlider);
            this.Name = "SharpenHeaderEditControl";
            this.Size = new System.Drawing.Size(226, 84);
            ((System.ComponentModel.ISupportInitialize)(this.sharpenSlider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpenSlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private ExtendedControls.Core.Skinning.CustomTrackBar.MyTrackBarControl sharpenSlider;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl6;
    }
}
