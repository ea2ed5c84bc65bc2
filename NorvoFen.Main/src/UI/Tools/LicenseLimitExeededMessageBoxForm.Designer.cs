using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomLabelEdit;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace NorvoFen.Main.UI.Tools
{
	partial class LicenseLimitExeededMessageBoxForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseLimitExeededMessageBoxForm));
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonClose = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myLargeHyperLinkEdit1 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyLargeHyperLinkEdit();
            this.myLargeLabelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Appearance.Font")));
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.WantDrawFocusRectangle = true;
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
            // LicenseLimitExeededMessageBoxForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LicenseLimitExeededMessageBoxForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseLimitExeededMessageBoxForm";
            this.ShowInTaskbar = false;
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

		}



		#endregion

        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonClose;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyLargeHyperLinkEdit myLargeHyperLinkEdit1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelControl myLargeLabelControl2;
	}
}
