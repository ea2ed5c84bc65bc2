/*
 * Shows a fixed message saying that removing the product link needs a higher edition, with an
 * upgrade button and a "not now" button. The upgrade button is both the accept button and an OK
 * button, so pressing Enter also runs its click handler. That handler picks an online command from
 * the current edition, runs it through the host, and closes the dialog. The close button works
 * only through CancelButton and its Cancel result.
 */
using System;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.LicensingV16;
using System.Drawing;


namespace NorvoFen.Main.Project.Configuration
{
  public class LicenseLimitExeededMessageBoxForm : DevExpressXtraFormBase
  {
    private FormBottomPanel formBottomPanel1;
    private MySimpleButton buttonClose;
    private MyPanelControl panelControl1;
    private MyLargeLabelControl myLargeLabelControl2;
    private MySimpleButton buttonUpgrade;
    private FormTopHorizontalLine formTopHorizontalLine;
    private System.ComponentModel.IContainer components = null;


    public LicenseLimitExeededMessageBoxForm()
    {
      this.InitializeComponent();
    }

    private void buttonUpgrade_Click(object sender, EventArgs e)
    {
      var versionType = LicenseManager.Instance.CurrentVersion.VersionType;
      // A freeware edition gets the buy command, and every other edition gets the upgrade command.
      var commandName = versionType == VersionTypes.FreewareEdition ? 
        "buyfromfreewareversion" :
        "UpgradeLicense";

      MainHost.Instance.ExecuteOnlineCommand(commandName, null);
      // The caller sees OK here because of the button's DialogResult, even though the online
      // command has already run.
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      // Nothing ever assigns components, so in practice only the base disposal runs.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
      this.buttonUpgrade = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
      this.myLargeLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
      this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
      this.formBottomPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // formBottomPanel1
      // 
      this.formBottomPanel1.Controls.Add((System.Windows.Forms.Control)this.buttonUpgrade);
      this.formBottomPanel1.Controls.Add((System.Windows.Forms.Control)this.buttonClose);
      this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
      this.formBottomPanel1.Location = new System.Drawing.Point(0, 123);
      this.formBottomPanel1.Name = "formBottomPanel1";
      this.formBottomPanel1.Size = new System.Drawing.Size(466, 44);
      this.formBottomPanel1.TabIndex = 0;
      // 
      // buttonUpgrade
      // 
      this.buttonUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonUpgrade.Appearance.Font = new System.Drawing.Font("Segoe UI", 11f, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
      this.buttonUpgrade.Appearance.Options.UseFont = true;
      this.buttonUpgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonUpgrade.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonUpgrade.InternalCaptionOffset = new Point(0, 0);
      this.buttonUpgrade.InternalImageOffset = new Point(0, 0);
      this.buttonUpgrade.Location = new System.Drawing.Point(133, 9);
      this.buttonUpgrade.Name = "buttonUpgrade";
      this.buttonUpgrade.Size = new System.Drawing.Size(203, 26);
      this.buttonUpgrade.TabIndex = 0;
      this.buttonUpgrade.Text = "MEINE LIZENZ JETZT UPGRADEN";
      this.buttonUpgrade.WantDrawFocusRectangle = true;
      this.buttonUpgrade.Click += new System.EventHandler(this.buttonUpgrade_Click);
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 11f, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
      this.buttonClose.Appearance.Options.UseFont = true;

      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.buttonClose.InternalCaptionOffset = new Point(0, 0);
      this.buttonClose.InternalImageOffset = new Point(0, 0);
      this.buttonClose.Location = new System.Drawing.Point(342, 9);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(103, 26);
      this.buttonClose.TabIndex = 1;
      this.buttonClose.Text = "JETZT NICHT";
      this.buttonClose.WantDrawFocusRectangle = true;

      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add((System.Windows.Forms.Control)this.myLargeLabelControl2);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl1.Location = new System.Drawing.Point(0, 1);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
      this.panelControl1.Size = new System.Drawing.Size(466, 122);
      this.panelControl1.TabIndex = 1;
      // 
      // myLargeLabelControl2
      // 
      this.myLargeLabelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.myLargeLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 20f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
      this.myLargeLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
      this.myLargeLabelControl2.Appearance.Options.UseFont = true;
      this.myLargeLabelControl2.Appearance.Options.UseForeColor = true;
      this.myLargeLabelControl2.Appearance.Options.UseTextOptions = true;
      this.myLargeLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.myLargeLabelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.myLargeLabelControl2.IsGrayed = false;
      this.myLargeLabelControl2.Location = new System.Drawing.Point(19, 32);
      this.myLargeLabelControl2.Name = "myLargeLabelControl2";
      this.myLargeLabelControl2.Size = new System.Drawing.Size(428, 56);
      this.myLargeLabelControl2.TabIndex = 0;
      this.myLargeLabelControl2.Text = "Die Verlinkung zu NorvoFen\r\nkönnen Sie ab der Express-Version entfernen";
      // 
      // formTopHorizontalLine
      // 
      this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
      this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
      this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
      this.formTopHorizontalLine.Name = "formTopHorizontalLine";
      this.formTopHorizontalLine.Size = new System.Drawing.Size(466, 1);
      this.formTopHorizontalLine.TabIndex = 3;
      // 
      // LicenseLimitExeededMessageBoxForm
      // 
      this.AcceptButton = this.buttonUpgrade;
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonClose;
      this.ClientSize = new System.Drawing.Size(466, 167);
      this.Controls.Add((System.Windows.Forms.Control)this.panelControl1);
      this.Controls.Add((System.Windows.Forms.Control)this.formBottomPanel1);
      this.Controls.Add((System.Windows.Forms.Control)this.formTopHorizontalLine);
      this.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LicenseLimitExeededMessageBoxForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Information";
      this.formBottomPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
