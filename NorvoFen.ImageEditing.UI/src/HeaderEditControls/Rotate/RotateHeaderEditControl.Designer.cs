namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Rotate
{
    partial class RotateHeaderEditControl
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
            this.SuspendLayout();
            // 
            // RotateHeaderEditControl
            // 
            this.Name = "RotateHeaderEditControl";
            this.Size = new System.Drawing.Size(431, 149);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
