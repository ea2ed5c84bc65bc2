using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
  partial class WSPProtocolChooserDetailPageControl
  {
    private MyCheckEdit checkEditProtocolFileCopy;
    private MyCheckEdit checkEditProtocolSFTP;
    private MyCheckEdit checkEditProtocolFTPSSL;
    private MyCheckEdit checkEditProtocolProducerHosting;
    private MyCheckEdit checkEditProtocolFTP;
    private System.Windows.Forms.Panel panel2;
    private MyCheckEdit checkEditProtocolPhpFileTransfer;

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.checkEditProtocolFileCopy = new MyCheckEdit();
      this.checkEditProtocolSFTP = new MyCheckEdit();
      this.checkEditProtocolFTPSSL = new MyCheckEdit();
      this.checkEditProtocolProducerHosting = new MyCheckEdit();
      this.checkEditProtocolFTP = new MyCheckEdit();
      this.panel2 = new System.Windows.Forms.Panel();
      this.checkEditProtocolPhpFileTransfer = new MyCheckEdit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFileCopy.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolSFTP.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTPSSL.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolProducerHosting.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTP.Properties)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolPhpFileTransfer.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // checkEditProtocolFileCopy
      // 
      this.checkEditProtocolFileCopy.Location = new System.Drawing.Point(0, 86);
      this.checkEditProtocolFileCopy.Name = "checkEditProtocolFileCopy";
      this.checkEditProtocolFileCopy.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.checkEditProtocolFileCopy.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.checkEditProtocolFileCopy.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolFileCopy.Properties.Appearance.Options.UseForeColor = true;
      this.checkEditProtocolFileCopy.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.checkEditProtocolFileCopy.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.checkEditProtocolFileCopy.Properties.AutoWidth = true;
      this.checkEditProtocolFileCopy.Properties.Caption = "Kopieren auf Netzwerk-Freigabe";
      this.checkEditProtocolFileCopy.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditProtocolFileCopy.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolFileCopy.Size = new System.Drawing.Size(220, 19);
      this.checkEditProtocolFileCopy.TabIndex = 3;
      this.checkEditProtocolFileCopy.TabStop = false;
      // 
      // checkEditProtocolSFTP
      // 
      this.checkEditProtocolSFTP.EditValue = true;
      this.checkEditProtocolSFTP.Location = new System.Drawing.Point(0, 0);
      this.checkEditProtocolSFTP.Name = "checkEditProtocolSFTP";
      this.checkEditProtocolSFTP.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this.checkEditProtocolSFTP.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.checkEditProtocolSFTP.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.checkEditProtocolSFTP.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolSFTP.Properties.Appearance.Options.UseForeColor = true;
      this.checkEditProtocolSFTP.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.checkEditProtocolSFTP.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.checkEditProtocolSFTP.Properties.AutoWidth = true;
      this.checkEditProtocolSFTP.Properties.Caption = "<b>SFTP</b> (SSH File Transfer)";
      this.checkEditProtocolSFTP.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditProtocolSFTP.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolSFTP.Size = new System.Drawing.Size(169, 19);
      this.checkEditProtocolSFTP.TabIndex = 0;
      // 
      // checkEditProtocolFTPSSL
      // 
      this.checkEditProtocolFTPSSL.Location = new System.Drawing.Point(0, 26);
      this.checkEditProtocolFTPSSL.Name = "checkEditProtocolFTPSSL";
      this.checkEditProtocolFTPSSL.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this.checkEditProtocolFTPSSL.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.checkEditProtocolFTPSSL.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.checkEditProtocolFTPSSL.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolFTPSSL.Properties.Appearance.Options.UseForeColor = true;
      this.checkEditProtocolFTPSSL.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.checkEditProtocolFTPSSL.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.checkEditProtocolFTPSSL.Properties.AutoWidth = true;
      this.checkEditProtocolFTPSSL.Properties.Caption = "<b>FTPS</b> (FTP mit SSL)";
      this.checkEditProtocolFTPSSL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditProtocolFTPSSL.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolFTPSSL.Size = new System.Drawing.Size(139, 19);
      this.checkEditProtocolFTPSSL.TabIndex = 1;
      this.checkEditProtocolFTPSSL.TabStop = false;
      // 
      // checkEditProtocolProducerHosting
      // 
      this.checkEditProtocolProducerHosting.Location = new System.Drawing.Point(0, 112);
      this.checkEditProtocolProducerHosting.Name = "checkEditProtocolProducerHosting";
      this.checkEditProtocolProducerHosting.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.checkEditProtocolProducerHosting.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.checkEditProtocolProducerHosting.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolProducerHosting.Properties.Appearance.Options.UseForeColor = true;
      this.checkEditProtocolProducerHosting.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.checkEditProtocolProducerHosting.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.checkEditProtocolProducerHosting.Properties.AutoWidth = true;
      this.checkEditProtocolProducerHosting.Properties.Caption = "Kostenlos zum Testen auf sitetrial.example";
      this.checkEditProtocolProducerHosting.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditProtocolProducerHosting.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolProducerHosting.Size = new System.Drawing.Size(299, 19);
      this.checkEditProtocolProducerHosting.TabIndex = 4;
      this.checkEditProtocolProducerHosting.TabStop = false;
      // 
      // checkEditProtocolFTP
      // 
      this.checkEditProtocolFTP.Location = new System.Drawing.Point(0, 52);
      this.checkEditProtocolFTP.Name = "checkEditProtocolFTP";
      this.checkEditProtocolFTP.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.checkEditProtocolFTP.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.checkEditProtocolFTP.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolFTP.Properties.Appearance.Options.UseForeColor = true;
      this.checkEditProtocolFTP.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.checkEditProtocolFTP.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.checkEditProtocolFTP.Properties.AutoWidth = true;
      this.checkEditProtocolFTP.Properties.Caption = "FTP";
      this.checkEditProtocolFTP.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditProtocolFTP.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolFTP.Size = new System.Drawing.Size(46, 19);
      this.checkEditProtocolFTP.TabIndex = 2;
      this.checkEditProtocolFTP.TabStop = false;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.checkEditProtocolFTP);
      this.panel2.Controls.Add(this.checkEditProtocolPhpFileTransfer);
      this.panel2.Controls.Add(this.checkEditProtocolProducerHosting);
      this.panel2.Controls.Add(this.checkEditProtocolFTPSSL);
      this.panel2.Controls.Add(this.checkEditProtocolSFTP);
      this.panel2.Controls.Add(this.checkEditProtocolFileCopy);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Margin = new System.Windows.Forms.Padding(0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(315, 240);
      this.panel2.TabIndex = 0;
      // 
      // checkEditProtocolPhpFileTransfer
      // 
      this.checkEditProtocolPhpFileTransfer.Location = new System.Drawing.Point(0, 138);
      this.checkEditProtocolPhpFileTransfer.Name = "checkEditProtocolPhpFileTransfer";
      this.checkEditProtocolPhpFileTransfer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.checkEditProtocolPhpFileTransfer.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
      this.checkEditProtocolPhpFileTransfer.Properties.Appearance.Options.UseFont = true;
      this.checkEditProtocolPhpFileTransfer.Properties.Appearance.Options.UseForeColor = true;
      this.checkEditProtocolPhpFileTransfer.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
      this.checkEditProtocolPhpFileTransfer.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.checkEditProtocolPhpFileTransfer.Properties.AutoWidth = true;
      this.checkEditProtocolPhpFileTransfer.Properties.Caption = "Dateitransfer via PHP";
      this.checkEditProtocolPhpFileTransfer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditProtocolPhpFileTransfer.Properties.RadioGroupIndex = 1;
      this.checkEditProtocolPhpFileTransfer.Size = new System.Drawing.Size(154, 19);
      this.checkEditProtocolPhpFileTransfer.TabIndex = 5;
      this.checkEditProtocolPhpFileTransfer.TabStop = false;
      // 
      // WSPProtocolChooserDetailPageControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel2);
      this.Name = "WSPProtocolChooserDetailPageControl";
      this.Size = new System.Drawing.Size(315, 240);
      this.Load += new System.EventHandler(this.WSPProtocolChooserDetailPageControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFileCopy.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolSFTP.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTPSSL.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolProducerHosting.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolFTP.Properties)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocolPhpFileTransfer.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
