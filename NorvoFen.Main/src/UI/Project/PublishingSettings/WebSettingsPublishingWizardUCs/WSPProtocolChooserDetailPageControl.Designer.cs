namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
  partial class WSPProtocolChooserDetailPageControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPProtocolChooserDetailPageControl));
      this.checkEditProtocolExternalApplication = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.checkEditProtocolFileCopy = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.checkEditProtocolSFTP = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.checkEditProtocolFTPSSL = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.checkEditProtocolProducerHosting = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.checkEditProtocolFTP = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.panel2 = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolExternalApplication.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFileCopy.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolSFTP.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTPSSL.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolProducerHosting.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTP.Properties)).BeginInit();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkEditProtocolExternalApplication
      // 
      resources.ApplyResources(this.checkEditProtocolExternalApplication, "checkEditProtocolExternalApplication");
      this.checkEditProtocolExternalApplication.Name = "checkEditProtocolExternalApplication";
      this.checkEditProtocolExternalApplication.Properties.AccessibleDescription = resources.GetString("checkEditProtocolExternalApplication.Properties.AccessibleDescription");
      this.checkEditProtocolExternalApplication.Properties.AccessibleName = resources.GetString("checkEditProtocolExternalApplication.Properties.AccessibleName");
      this.checkEditProtocolExternalApplication.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditProtocolExternalApplication.Properties.Appearance.Font")));
      this.checkEditProtocolExternalApplication.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditProtocolExternalApplication.Properties.Appearance.GradientMode")));
      this.checkEditProtocolExternalApplication.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditProtocolExternalApplication.Properties.Appearance.Image")));
      this.checkEditProtocolExternalApplication.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolExternalApplication.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditProtocolExternalApplication.Properties.AutoHeight")));
      this.checkEditProtocolExternalApplication.Properties.AutoWidth = true;
      this.checkEditProtocolExternalApplication.Properties.Caption = resources.GetString("checkEditProtocolExternalApplication.Properties.Caption");
      this.checkEditProtocolExternalApplication.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditProtocolExternalApplication.Properties.DisplayValueChecked = resources.GetString("checkEditProtocolExternalApplication.Properties.DisplayValueChecked");
      this.checkEditProtocolExternalApplication.Properties.DisplayValueGrayed = resources.GetString("checkEditProtocolExternalApplication.Properties.DisplayValueGrayed");
      this.checkEditProtocolExternalApplication.Properties.DisplayValueUnchecked = resources.GetString("checkEditProtocolExternalApplication.Properties.DisplayValueUnchecked");
      this.checkEditProtocolExternalApplication.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolExternalApplication.TabStop = false;
      // 
      // checkEditProtocolFileCopy
      // 
      resources.ApplyResources(this.checkEditProtocolFileCopy, "checkEditProtocolFileCopy");
      this.checkEditProtocolFileCopy.Name = "checkEditProtocolFileCopy";
      this.checkEditProtocolFileCopy.Properties.AccessibleDescription = resources.GetString("checkEditProtocolFileCopy.Properties.AccessibleDescription");
      this.checkEditProtocolFileCopy.Properties.AccessibleName = resources.GetString("checkEditProtocolFileCopy.Properties.AccessibleName");
      this.checkEditProtocolFileCopy.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditProtocolFileCopy.Properties.Appearance.Font")));
      this.checkEditProtocolFileCopy.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditProtocolFileCopy.Properties.Appearance.GradientMode")));
      this.checkEditProtocolFileCopy.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditProtocolFileCopy.Properties.Appearance.Image")));
      this.checkEditProtocolFileCopy.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolFileCopy.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditProtocolFileCopy.Properties.AutoHeight")));
      this.checkEditProtocolFileCopy.Properties.AutoWidth = true;
      this.checkEditProtocolFileCopy.Properties.Caption = resources.GetString("checkEditProtocolFileCopy.Properties.Caption");
      this.checkEditProtocolFileCopy.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditProtocolFileCopy.Properties.DisplayValueChecked = resources.GetString("checkEditProtocolFileCopy.Properties.DisplayValueChecked");
      this.checkEditProtocolFileCopy.Properties.DisplayValueGrayed = resources.GetString("checkEditProtocolFileCopy.Properties.DisplayValueGrayed");
      this.checkEditProtocolFileCopy.Properties.DisplayValueUnchecked = resources.GetString("checkEditProtocolFileCopy.Properties.DisplayValueUnchecked");
      this.checkEditProtocolFileCopy.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolFileCopy.TabStop = false;
      // 
      // checkEditProtocolSFTP
      // 
      resources.ApplyResources(this.checkEditProtocolSFTP, "checkEditProtocolSFTP");
      this.checkEditProtocolSFTP.Name = "checkEditProtocolSFTP";
      this.checkEditProtocolSFTP.Properties.AccessibleDescription = resources.GetString("checkEditProtocolSFTP.Properties.AccessibleDescription");
      this.checkEditProtocolSFTP.Properties.AccessibleName = resources.GetString("checkEditProtocolSFTP.Properties.AccessibleName");
      this.checkEditProtocolSFTP.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditProtocolSFTP.Properties.Appearance.Font")));
      this.checkEditProtocolSFTP.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditProtocolSFTP.Properties.Appearance.GradientMode")));
      this.checkEditProtocolSFTP.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditProtocolSFTP.Properties.Appearance.Image")));
      this.checkEditProtocolSFTP.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolSFTP.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditProtocolSFTP.Properties.AutoHeight")));
      this.checkEditProtocolSFTP.Properties.AutoWidth = true;
      this.checkEditProtocolSFTP.Properties.Caption = resources.GetString("checkEditProtocolSFTP.Properties.Caption");
      this.checkEditProtocolSFTP.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditProtocolSFTP.Properties.DisplayValueChecked = resources.GetString("checkEditProtocolSFTP.Properties.DisplayValueChecked");
      this.checkEditProtocolSFTP.Properties.DisplayValueGrayed = resources.GetString("checkEditProtocolSFTP.Properties.DisplayValueGrayed");
      this.checkEditProtocolSFTP.Properties.DisplayValueUnchecked = resources.GetString("checkEditProtocolSFTP.Properties.DisplayValueUnchecked");
      this.checkEditProtocolSFTP.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolSFTP.TabStop = false;
      // 
      // checkEditProtocolFTPSSL
      // 
      resources.ApplyResources(this.checkEditProtocolFTPSSL, "checkEditProtocolFTPSSL");
      this.checkEditProtocolFTPSSL.Name = "checkEditProtocolFTPSSL";
      this.checkEditProtocolFTPSSL.Properties.AccessibleDescription = resources.GetString("checkEditProtocolFTPSSL.Properties.AccessibleDescription");
      this.checkEditProtocolFTPSSL.Properties.AccessibleName = resources.GetString("checkEditProtocolFTPSSL.Properties.AccessibleName");
      this.checkEditProtocolFTPSSL.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditProtocolFTPSSL.Properties.Appearance.Font")));
      this.checkEditProtocolFTPSSL.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditProtocolFTPSSL.Properties.Appearance.GradientMode")));
      this.checkEditProtocolFTPSSL.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditProtocolFTPSSL.Properties.Appearance.Image")));
      this.checkEditProtocolFTPSSL.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolFTPSSL.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditProtocolFTPSSL.Properties.AutoHeight")));
      this.checkEditProtocolFTPSSL.Properties.AutoWidth = true;
      this.checkEditProtocolFTPSSL.Properties.Caption = resources.GetString("checkEditProtocolFTPSSL.Properties.Caption");
      this.checkEditProtocolFTPSSL.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditProtocolFTPSSL.Properties.DisplayValueChecked = resources.GetString("checkEditProtocolFTPSSL.Properties.DisplayValueChecked");
      this.checkEditProtocolFTPSSL.Properties.DisplayValueGrayed = resources.GetString("checkEditProtocolFTPSSL.Properties.DisplayValueGrayed");
      this.checkEditProtocolFTPSSL.Properties.DisplayValueUnchecked = resources.GetString("checkEditProtocolFTPSSL.Properties.DisplayValueUnchecked");
      this.checkEditProtocolFTPSSL.Properties.RadioGroupIndex = 1;
      // 
      // checkEditProtocolProducerHosting
      // 
      resources.ApplyResources(this.checkEditProtocolProducerHosting, "checkEditProtocolProducerHosting");
      this.checkEditProtocolProducerHosting.Name = "checkEditProtocolProducerHosting";
      this.checkEditProtocolProducerHosting.Properties.AccessibleDescription = resources.GetString("checkEditProtocolProducerHosting.Properties.AccessibleDescription");
      this.checkEditProtocolProducerHosting.Properties.AccessibleName = resources.GetString("checkEditProtocolProducerHosting.Properties.AccessibleName");
      this.checkEditProtocolProducerHosting.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditProtocolProducerHosting.Properties.Appearance.Font")));
      this.checkEditProtocolProducerHosting.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditProtocolProducerHosting.Properties.Appearance.GradientMode")));
      this.checkEditProtocolProducerHosting.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditProtocolProducerHosting.Properties.Appearance.Image")));
      this.checkEditProtocolProducerHosting.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolProducerHosting.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditProtocolProducerHosting.Properties.AutoHeight")));
      this.checkEditProtocolProducerHosting.Properties.AutoWidth = true;
      this.checkEditProtocolProducerHosting.Properties.Caption = resources.GetString("checkEditProtocolProducerHosting.Properties.Caption");
      this.checkEditProtocolProducerHosting.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditProtocolProducerHosting.Properties.DisplayValueChecked = resources.GetString("checkEditProtocolProducerHosting.Properties.DisplayValueChecked");
      this.checkEditProtocolProducerHosting.Properties.DisplayValueGrayed = resources.GetString("checkEditProtocolProducerHosting.Properties.DisplayValueGrayed");
      this.checkEditProtocolProducerHosting.Properties.DisplayValueUnchecked = resources.GetString("checkEditProtocolProducerHosting.Properties.DisplayValueUnchecked");
      this.checkEditProtocolProducerHosting.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolProducerHosting.TabStop = false;
      // 
      // checkEditProtocolFTP
      // 
      resources.ApplyResources(this.checkEditProtocolFTP, "checkEditProtocolFTP");
      this.checkEditProtocolFTP.Name = "checkEditProtocolFTP";
      this.checkEditProtocolFTP.Properties.AccessibleDescription = resources.GetString("checkEditProtocolFTP.Properties.AccessibleDescription");
      this.checkEditProtocolFTP.Properties.AccessibleName = resources.GetString("checkEditProtocolFTP.Properties.AccessibleName");
      this.checkEditProtocolFTP.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditProtocolFTP.Properties.Appearance.Font")));
      this.checkEditProtocolFTP.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditProtocolFTP.Properties.Appearance.GradientMode")));
      this.checkEditProtocolFTP.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditProtocolFTP.Properties.Appearance.Image")));
      this.checkEditProtocolFTP.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolFTP.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditProtocolFTP.Properties.AutoHeight")));
      this.checkEditProtocolFTP.Properties.AutoWidth = true;
      this.checkEditProtocolFTP.Properties.Caption = resources.GetString("checkEditProtocolFTP.Properties.Caption");
      this.checkEditProtocolFTP.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditProtocolFTP.Properties.DisplayValueChecked = resources.GetString("checkEditProtocolFTP.Properties.DisplayValueChecked");
      this.checkEditProtocolFTP.Properties.DisplayValueGrayed = resources.GetString("checkEditProtocolFTP.Properties.DisplayValueGrayed");
      this.checkEditProtocolFTP.Properties.DisplayValueUnchecked = resources.GetString("checkEditProtocolFTP.Properties.DisplayValueUnchecked");
      this.checkEditProtocolFTP.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolFTP.TabStop = false;
      // 
      // panel2
      // 
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Controls.Add(this.checkEditProtocolFTP);
      this.panel2.Controls.Add(this.checkEditProtocolProducerHosting);
      this.panel2.Controls.Add(this.checkEditProtocolFTPSSL);
      this.panel2.Controls.Add(this.checkEditProtocolExternalApplication);
      this.panel2.Controls.Add(this.checkEditProtocolSFTP);
      this.panel2.Controls.Add(this.checkEditProtocolFileCopy);
      this.panel2.Name = "panel2";
      // 
      // WSPProtocolChooserDetailPageControl
      // 
      resources.ApplyResources(this, "$this");
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("WSPProtocolChooserDetailPageControl.Appearance.BackColor")));
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WSPProtocolChooserDetailPageControl.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WSPProtocolChooserDetailPageControl.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WSPProtocolChooserDetailPageControl.Appearance.Image")));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel2);
      this.Name = "WSPProtocolChooserDetailPageControl";
      this.Load += new System.EventHandler(this.WSPProtocolChooserDetailPageControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolExternalApplication.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFileCopy.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolSFTP.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTPSSL.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolProducerHosting.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTP.Properties)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
    private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditProtocolExternalApplication;
    private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditProtocolFileCopy;
    private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditProtocolSFTP;
    private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditProtocolFTPSSL;
    private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditProtocolProducerHosting;
    private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditProtocolFTP;
    private System.Windows.Forms.Panel panel2;
  }
}
