namespace NorvoFen.Main.UI.PageItems
{
    using NorvoFen.RuntimeGui.Code;


    [System.ComponentModel.Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, " +
        "PublicKeyToken=b03f5f7f11d50a3a")]
    public partial class PageItemDynamicDialogPartUserControl : UserControlBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // PageItemDynamicDialogPartUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PageItemDynamicDialogPartUserControl";
            this.Size = new System.Drawing.Size(135, 36);
            this.Load += new System.EventHandler(this.pageItemDynamicDialogPartUserControl_Load);
            this.BackColorChanged += new System.EventHandler(this.pageItemDynamicDialogPartUserControl_BackColorChanged);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
