namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    partial class WebArticleOverviewConfigureUserControl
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
            if (disposing && _editForm != null)
            {
                _editForm.Dispose();
                _editForm = null;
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
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebArticleOverviewConfigureUserControl));
        	this.buttonConfigure = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        	this.SuspendLayout();
        	// 
        	// buttonConfigure
        	// 
        	resources.ApplyResources(this.buttonConfigure, "buttonConfigure");
        	((DevExpress.XtraEditors.BaseStyleControl)(this.buttonConfigure)).Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigure.Appearance.Font")));
        	((DevExpress.XtraEditors.BaseStyleControl)(this.buttonConfigure)).Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonConfigure.Appearance.GradientMode")));
        	((DevExpress.XtraEditors.BaseStyleControl)(this.buttonConfigure)).Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonConfigure.Appearance.Image")));
        	((DevExpress.XtraEditors.BaseStyleControl)(this.buttonConfigure)).Appearance.Options.UseFont = true;
        	this.buttonConfigure.Name = "buttonConfigure";
        	this.buttonConfigure.WantDrawFocusRectangle = true;
        	this.buttonConfigure.Click += new System.EventHandler(this.buttonConfigure_Click);
        	// 
        	// WebArticleOverviewConfigureUserControl
        	// 
        	resources.ApplyResources(this, "$this");
        	this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("WebArticleOverviewConfigureUserControl.Appearance.BackColor")));
        	this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WebArticleOverviewConfigureUserControl.Appearance.Font")));
        	this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WebArticleOverviewConfigureUserControl.Appearance.GradientMode")));
        	this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WebArticleOverviewConfigureUserControl.Appearance.Image")));
        	this.Appearance.Options.UseBackColor = true;
        	this.Appearance.Options.UseFont = true;
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        	this.Controls.Add(this.buttonConfigure);
        	this.MaximumSize = new System.Drawing.Size(4096, 28);
        	this.MinimumSize = new System.Drawing.Size(85, 28);
        	this.Name = "WebArticleOverviewConfigureUserControl";
        	this.ResumeLayout(false);
        	
        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonConfigure;
    }
}
