/*
 * First wizard page, which collects the e-mail address that receives and sends orders.
 * InitiallyFillLists restores the last saved address, FillControlsToItem saves the current one,
 * and FillInfos copies it into the wizard's Info object. All three read the same text box and trim
 * it first. CanNext allows moving on only when the address is valid, and every edit asks for a UI
 * update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.Main.Shop.Filling
{
	public class ShopActivateWelcomeWizardContentControl :
		NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
	{
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit shopEMailAddressControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private System.ComponentModel.IContainer components = null;

		public ShopActivateWelcomeWizardContentControl()
		{
			InitializeComponent();
		}

		public void NotifyShown()
		{
			this.shopEMailAddressControl.Focus();
		}

		void shopEMailAddressControl_EditValueChanged(object sender, System.EventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		public bool CanNext()
		{
			// Leading or trailing spaces don't make an otherwise valid address fail, because the
			// text is trimmed before it is checked.
			return EltaTor.Tools.Text.StringHelper.IsValidEMailAddress(
					this.shopEMailAddressControl.Text.Trim());
		}

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// When nothing is stored, the current text is used instead. A stored null becomes an
			// empty string through the ?. and ?? chain.
			this.shopEMailAddressControl.Text = EltaTor.Tools.Storage.PersistanceHelper.RestoreValue(
				"shop-activate-email", this.shopEMailAddressControl.Text)?.ToString().Trim() ?? String.Empty;

			// A stored value that no longer passes validation is dropped, so the page starts empty
			// instead of showing a bad address.
			if (!EltaTor.Tools.Text.StringHelper.IsValidEMailAddress(
					this.shopEMailAddressControl.Text.Trim()))
			{
				this.shopEMailAddressControl.Text = String.Empty;
			}

			this.shopEMailAddressControl.Focus();
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// Uses the same key that InitiallyFillLists reads, so the next run of the wizard
			// starts with this address.
			EltaTor.Tools.Storage.PersistanceHelper.SaveValue(
				"shop-activate-email", this.shopEMailAddressControl.Text.Trim());
		}

		internal void FillInfos(NorvoFen.Main.Shop.Filling.ShopActivateAndFillWizardForm.Info infos)
		{
			// Writes the trimmed text without validating it; on this page only CanNext checks it.
			infos.EMail = this.shopEMailAddressControl.Text.Trim();
		}

		public void NotifySelectedPageChanged()
		{
			this.shopEMailAddressControl.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Designer

		private void InitializeComponent()
		{
			this.shopEMailAddressControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// shopEMailAddressControl
			// 
			this.shopEMailAddressControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.shopEMailAddressControl.CueText = "Für Empfang und Versand von Bestellungen";
			this.shopEMailAddressControl.Location = new System.Drawing.Point(0, 75);
			this.shopEMailAddressControl.Name = "shopEMailAddressControl";
			this.shopEMailAddressControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.shopEMailAddressControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.shopEMailAddressControl.Properties.Appearance.Options.UseFont = true;
			this.shopEMailAddressControl.Properties.Appearance.Options.UseForeColor = true;
			this.shopEMailAddressControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.shopEMailAddressControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.shopEMailAddressControl.Properties.AutoHeight = false;
			this.shopEMailAddressControl.Properties.MaxLength = 255;
			this.shopEMailAddressControl.Properties.NullValuePrompt = null;
			this.shopEMailAddressControl.Size = new System.Drawing.Size(449, 30);
			this.shopEMailAddressControl.TabIndex = 5;
			this.shopEMailAddressControl.EditValueChanged += new System.EventHandler(this.shopEMailAddressControl_EditValueChanged);
			// 
			// myLabelControl2
			// 
			this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl2.Appearance.Options.UseFont = true;
			this.myLabelControl2.Appearance.Options.UseForeColor = true;
			this.myLabelControl2.IsGrayed = false;
			this.myLabelControl2.Location = new System.Drawing.Point(0, 53);
			this.myLabelControl2.Name = "myLabelControl2";
			this.myLabelControl2.Size = new System.Drawing.Size(124, 19);
			this.myLabelControl2.TabIndex = 4;
			this.myLabelControl2.Text = "Ihre &E-Mail-Adresse:";
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Appearance.Options.UseForeColor = true;
			this.myLabelControl1.Appearance.Options.UseTextOptions = true;
			this.myLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.myLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(449, 27);
			this.myLabelControl1.TabIndex = 3;
			this.myLabelControl1.Text = "Dieser Assistent fügt in Ihre bestehende Website einen Shop ein.";
			// 
			// ShopActivateWelcomeWizardContentControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.shopEMailAddressControl);
			this.Controls.Add(this.myLabelControl2);
			this.Controls.Add(this.myLabelControl1);
			this.Name = "ShopActivateWelcomeWizardContentControl";
			this.Size = new System.Drawing.Size(449, 182);
			((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shopEMailAddressControl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
