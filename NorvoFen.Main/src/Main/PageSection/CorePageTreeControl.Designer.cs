namespace NorvoFen.Main.Main.PageSection {
    partial class CorePageTreeControl {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CorePageTreeControl
            // 
            this.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.CorePageTreeControlNew_BeforeExpand);
            this.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.CorePageTreeControlNew_BeforeCollapse);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CorePageTreeControlNew_KeyDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CorePageTreeControlNew_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
