namespace NorvoFen.Main.BuildPublish.UserInformation
{
	partial class ProducerHostingInformationMessageBoxForm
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProducerHostingInformationMessageBoxForm));
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.buttonFullDialog = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
			this.buttonNo = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonYes = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.myLargeHyperLinkEdit1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			this.myLargeLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonFullDialog);
			this.formBottomPanel1.Controls.Add(this.buttonNo);
			this.formBottomPanel1.Controls.Add(this.buttonYes);
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// buttonFullDialog
			// 
			this.buttonFullDialog.AllowAutoWidth = true;
			resources.ApplyResources(this.buttonFullDialog, "buttonFullDialog");
			this.buttonFullDialog.CausesValidation = false;
			this.buttonFullDialog.Name = "buttonFullDialog";
			this.buttonFullDialog.Properties.AllowFocused = false;
			this.buttonFullDialog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.BackColor")));
			this.buttonFullDialog.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFullDialog.Properties.Appearance.Font")));
			this.buttonFullDialog.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.ForeColor")));
			this.buttonFullDialog.Properties.Appearance.Options.UseBackColor = true;
			this.buttonFullDialog.Properties.Appearance.Options.UseFont = true;
			this.buttonFullDialog.Properties.Appearance.Options.UseForeColor = true;
			this.buttonFullDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.buttonFullDialog.Properties.ReadOnly = true;
			this.buttonFullDialog.TabStop = false;
			this.buttonFullDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonFullDialog_OpenLink);
			// 
			// buttonNo
			// 
			resources.ApplyResources(this.buttonNo, "buttonNo");
			this.buttonNo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNo.Appearance.Font")));
			this.buttonNo.Appearance.Options.UseFont = true;
			this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.WantDrawFocusRectangle = true;
			// 
			// buttonYes
			// 
			resources.ApplyResources(this.buttonYes, "buttonYes");
			this.buttonYes.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonYes.Appearance.Font")));
			this.buttonYes.Appearance.Options.UseFont = true;
			this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.WantDrawFocusRectangle = true;
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.myLargeHyperLinkEdit1);
			this.panelControl1.Controls.Add(this.myLargeLabelControl2);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// myLargeHyperLinkEdit1
			// 
			this.myLargeHyperLinkEdit1.AllowAutoWidth = false;
			resources.ApplyResources(this.myLargeHyperLinkEdit1, "myLargeHyperLinkEdit1");
			this.myLargeHyperLinkEdit1.CausesValidation = false;
			this.myLargeHyperLinkEdit1.Name = "myLargeHyperLinkEdit1";
			this.myLargeHyperLinkEdit1.Properties.AllowFocused = false;
			this.myLargeHyperLinkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.BackColor")));
			this.myLargeHyperLinkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.Font")));
			this.myLargeHyperLinkEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLargeHyperLinkEdit1.Properties.Appearance.ForeColor")));
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.myLargeHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.myLargeHyperLinkEdit1.Properties.ReadOnly = true;
			this.myLargeHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myLargeHyperLinkEdit1_OpenLink);
			// 
			// myLargeLabelControl2
			// 
			resources.ApplyResources(this.myLargeLabelControl2, "myLargeLabelControl2");
			this.myLargeLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLargeLabelControl2.Appearance.Font")));
			this.myLargeLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.myLargeLabelControl2.Name = "myLargeLabelControl2";
			// 
			// ProducerHostingInformationMessageBoxForm
			// 
			this.AcceptButton = this.buttonYes;
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProducerHostingInformationMessageBoxForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonNo;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProducerHostingInformationMessageBoxForm";
			this.ShowInTaskbar = false;
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonYes;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit myLargeHyperLinkEdit1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl myLargeLabelControl2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit buttonFullDialog;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNo;
	}
}
