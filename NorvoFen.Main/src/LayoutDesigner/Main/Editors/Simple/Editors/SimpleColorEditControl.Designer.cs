namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
    partial class SimpleColorEditControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.popupContainerEdit1 = new SolsaRel.Skinning.CustomPopupContainer.MyPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.simpleColorEditDropDownContentControl1 = new SimpleColorEditDropDownContentControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Location = new System.Drawing.Point(0, 0);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.AllowFocused = false;
            this.popupContainerEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.popupContainerEdit1.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AutoHeight = false;
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Properties.PopupSizeable = false;
            this.popupContainerEdit1.Properties.ShowPopupCloseButton = false;
            this.popupContainerEdit1.Size = new System.Drawing.Size(103, 30);
            this.popupContainerEdit1.TabIndex = 1;
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.simpleColorEditDropDownContentControl1);
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 40);
            this.popupContainerControl1.MinimumSize = new System.Drawing.Size(484, 440);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(484, 440);
            this.popupContainerControl1.TabIndex = 2;
            // 
            // simpleColorEditDropDownContentControl1
            // 
            this.simpleColorEditDropDownContentControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.simpleColorEditDropDownContentControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.simpleColorEditDropDownContentControl1.Appearance.Options.UseFont = true;
            this.simpleColorEditDropDownContentControl1.Appearance.Options.UseForeColor = true;
            this.simpleColorEditDropDownContentControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleColorEditDropDownContentControl1.Location = new System.Drawing.Point(0, 0);
            this.simpleColorEditDropDownContentControl1.MinimumSize = new System.Drawing.Size(484, 440);
            this.simpleColorEditDropDownContentControl1.Name = "simpleColorEditDropDownContentControl1";
            this.simpleColorEditDropDownContentControl1.Size = new System.Drawing.Size(484, 440);
            this.simpleColorEditDropDownContentControl1.TabIndex = 0;
            // 
            // SimpleColorEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.popupContainerEdit1);
            this.Name = "SimpleColorEditControl";
            this.Size = new System.Drawing.Size(484, 480);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SolsaRel.Skinning.CustomPopupContainer.MyPopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private SimpleColorEditDropDownContentControl simpleColorEditDropDownContentControl1;
    }
}
