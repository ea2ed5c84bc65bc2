namespace NorvoFen.Main.UI.Html.Advanced
{
    partial class AdvancedWebBrowserEditorUserControl
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.webBrowserEditor = new AdvancedExtendedWebBrowserEditorControlBase();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowserEditor
            // 
            this.webBrowserEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserEditor.Location = new System.Drawing.Point(2, 2);
            this.webBrowserEditor.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserEditor.Name = "webBrowserEditor";
            this.webBrowserEditor.ScriptErrorsSuppressed = true;
            this.webBrowserEditor.Size = new System.Drawing.Size(146, 46);
            this.webBrowserEditor.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.webBrowserEditor);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(150, 50);
            this.panelControl1.TabIndex = 0;
            // 
            // AdvancedWebBrowserEditorUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Name = "AdvancedWebBrowserEditorUserControl";
            this.Size = new System.Drawing.Size(150, 50);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AdvancedExtendedWebBrowserEditorControlBase webBrowserEditor;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
    }
}
