namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Crop
{
    partial class CropHeaderSizeInputControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.widthControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.heightControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.heightTimer = new System.Windows.Forms.Timer(this.components);
            this.widthTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.widthControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // widthControl
            // 
            this.widthControl.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.widthControl.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.widthControl.Location = new System.Drawing.Point(4, 0);
            this.widthControl.Name = "widthControl";
            this.widthControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.widthControl.Properties.Appearance.Options.UseFont = true;
            this.widthControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.widthControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.widthControl.Properties.AutoHeight = false;
            this.widthControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.widthControl.Properties.EditValueChangedDelay = 200;
            this.widthControl.Properties.IsFloatValue = false;
            this.widthControl.Properties.Mask.EditMask = "f00";
            this.widthControl.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.widthControl.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.widthControl.Size = new System.Drawing.Size(64, 30);
            this.widthControl.TabIndex = 0;
            this.widthControl.EditValueChanged += new System.EventHandler(this.widthControl_EditValueChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label4.Appearance.Options.UseFont = true;
            this.label4.Appearance.Options.UseForeColor = true;
            this.label4.IsGrayed = false;
            this.label4.Location = new System.Drawing.Point(77, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 19);
            this.label4.TabIndex = 1;
            this.label4.Text = "×";
            // 
            // heightControl
            // 
            this.heightControl.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.heightControl.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.heightControl.Location = new System.Drawing.Point(95, 0);
            this.heightControl.Name = "heightControl";
            this.heightControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.heightControl.Properties.Appearance.Options.UseFont = true;
            this.heightControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.heightControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.heightControl.Properties.AutoHeight = false;
            this.heightControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.heightControl.Properties.EditValueChangedDelay = 200;
            this.heightControl.Properties.IsFloatValue = false;
            this.heightControl.Properties.Mask.EditMask = "f00";
            this.heightControl.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.heightControl.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.heightControl.Size = new System.Drawing.Size(64, 30);
            this.heightControl.TabIndex = 2;
            this.heightControl.EditValueChanged += new System.EventHandler(this.heightControl_EditValueChanged);
            // 
            // heightTimer
            // 
            this.heightTimer.Tick += new System.EventHandler(this.heightTimer_Tick);
            // 
            // widthTimer
            // 
            this.widthTimer.Tick += new System.EventHandler(this.widthTimer_Tick);
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.heightControl);
            this.Controls.Add(this.widthControl);
            this.MaximumSize = new System.Drawing.Size(4096, 39);
            this.MinimumSize = new System.Drawing.Size(163, 39);
            this.Name = "CropHeaderSizeInputControl";
            this.Size = new System.Drawing.Size(163, 39);
            ((System.ComponentModel.ISupportInitialize)(this.widthControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit widthControl;
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label4;
        private ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit heightControl;
        private System.Windows.Forms.Timer heightTimer;
        private System.Windows.Forms.Timer widthTimer;
    }
}
