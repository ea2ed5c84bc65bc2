namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple
{
    partial class SimpleEditor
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contentPanelControl = new SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel();
            this.notifyBackgroundGenerationTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanelControl)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanelControl
            // 
            this.contentPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contentPanelControl.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.contentPanelControl.Location = new System.Drawing.Point(0, 0);
            this.contentPanelControl.Name = "contentPanelControl";
            this.contentPanelControl.Size = new System.Drawing.Size(296, 450);
            this.contentPanelControl.TabIndex = 0;
            // 
            // notifyBackgroundGenerationTimer
            // 
            this.notifyBackgroundGenerationTimer.Interval = 500;
            this.notifyBackgroundGenerationTimer.Tick += new System.EventHandler(this.notifyBackgroundGenerationTimer_Tick);
            // 
            // SimpleEditor
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.contentPanelControl);
            this.Name = "SimpleEditor";
            this.Size = new System.Drawing.Size(296, 450);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanelControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel contentPanelControl;
        private System.Windows.Forms.Timer notifyBackgroundGenerationTimer;
    }
}
