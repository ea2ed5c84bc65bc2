namespace SolsaRel.Skinning.CustomWizardHandMade
{
    partial class MyWizardFooterPanelControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyWizardFooterPanelControl));
            this.bottomPanel = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonPrevious = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonFinish = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonNext = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.buttonPrevious);
            this.bottomPanel.Controls.Add(this.buttonCancel);
            this.bottomPanel.Controls.Add(this.buttonFinish);
            this.bottomPanel.Controls.Add(this.buttonNext);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.buttonPrevious, "buttonPrevious");
            this.buttonPrevious.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonPrevious.Appearance.Font")));
            this.buttonPrevious.Appearance.Options.UseFont = true;
            this.buttonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrevious.Image")));
            this.buttonPrevious.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonPrevious.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonPrevious.InternalImageOffset = new System.Drawing.Point(8, 0);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.WantDrawFocusRectangle = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = false;
            // 
            // buttonFinish
            // 
            this.buttonFinish.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.buttonFinish, "buttonFinish");
            this.buttonFinish.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFinish.Appearance.Font")));
            this.buttonFinish.Appearance.Options.UseFont = true;
            this.buttonFinish.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFinish.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.WantDrawFocusRectangle = false;
            // 
            // buttonNext
            // 
            this.buttonNext.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNext.Appearance.Font")));
            this.buttonNext.Appearance.Options.UseFont = true;
            this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
            this.buttonNext.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonNext.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNext.InternalImageOffset = new System.Drawing.Point(-8, 0);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.WantDrawFocusRectangle = false;
            // 
            // MyWizardFooterPanelControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("MyWizardFooterPanelControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MyWizardFooterPanelControl.Appearance.Font")));
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("MyWizardFooterPanelControl.Appearance.ForeColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomPanel);
            this.Name = "MyWizardFooterPanelControl";
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SolsaRel.Skinning.CustomForm.FormBottomPanel bottomPanel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonNext;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonPrevious;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonFinish;
    }
}
