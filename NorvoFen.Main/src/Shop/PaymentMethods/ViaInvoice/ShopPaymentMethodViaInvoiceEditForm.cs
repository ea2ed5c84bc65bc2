/*
 * Shows a modal dialog for editing an invoice-based shop payment method and hands all field work
 * to an embedded core edit control. DoInitialize passes the form's Model to that control. On load
 * the form centres itself, fills its lists, copies the item into the controls and refreshes the
 * UI. OK copies the controls back into the item. The control's NeedUpdateUI event triggers the
 * same refresh, which enables OK only while the control reports CanStore.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.Shop.PaymentMethods.Base;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.Shop.PaymentMethods.ViaInvoice {
	public class ShopPaymentMethodViaInvoiceEditForm : PaymentMethodEditFormBase {
		private MyPanelControl panel1;
		private FormBottomPanel formBottomPanel1;
		private MySimpleButton CmdCancel;
		private MySimpleButton CmdOK;
		private ShopPaymentMethodViaInvoiceCoreEditControl editControl;
		private FormTopHorizontalLine formTopHorizontalLine;
		private IContainer components = null;

		public ShopPaymentMethodViaInvoiceEditForm() {
			InitializeComponent();
		}

		public override void DoInitialize() {
			this.editControl.Initialize(this.Model);
		}

		protected override void InitiallyFillLists() {
			base.InitiallyFillLists();
			this.editControl.InitiallyFillLists();
		}

		protected override void FillItemToControls() {
			base.FillItemToControls();
			this.editControl.FillItemToControls();
		}

		protected override void FillControlsToItem() {
			base.FillControlsToItem();
			this.editControl.FillControlsToItem();
		}

		public override void DoUpdateUI(UpdateUIInformation information) {
			// The refresh is skipped in design mode, while the host is exiting, or when
			// UuiController rejects this update.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information)) {
				base.DoUpdateUI(information);
				this.CmdOK.Enabled = this.editControl.CanStore;
			}
		}

		void ShopPaymentMethodEditForm_Load(object sender, EventArgs e) {
			if (!DesignModeHelper.IsDesignMode) {
				CenterToParent();
				this.InitiallyFillLists();
				this.FillItemToControls();
				this.PerformUpdateUI(null);
			}
		}
		
		void CmdOK_Click(object sender, EventArgs e) {
			try {
				this.FillControlsToItem();
			} catch (ValidationException) {
				// Because CmdOK carries DialogResult.OK, this reset keeps the dialog open after a
				// validation failure before the exception is rethrown.
				this.DialogResult = DialogResult.None;
				throw;
			}
		}
		
		void legalEntityControl_NeedUpdateUI(object sender, EventArgs e) {
			PerformUpdateUI(null);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The edit control fills the panel between a 1-pixel top line and a 44-pixel bottom button
		/// bar. Enter maps to OK and Escape maps to Cancel.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new MyPanelControl();
			this.editControl = new ShopPaymentMethodViaInvoiceCoreEditControl();
			this.formBottomPanel1 = new FormBottomPanel();
			this.CmdCancel = new MySimpleButton();
			this.CmdOK = new MySimpleButton();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			((ISupportInitialize)this.panel1).BeginInit();
			this.panel1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Appearance.BackColor = Color.Transparent;
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.editControl);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(496, 532);
			this.panel1.TabIndex = 0;
			// 
			// editControl
			// 
			this.editControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			this.editControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.editControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.editControl.Appearance.Options.UseBackColor = true;
			this.editControl.Appearance.Options.UseFont = true;
			this.editControl.Appearance.Options.UseForeColor = true;
			this.editControl.AutoScrollPositionX = 0;
			this.editControl.AutoScrollPositionY = 0;
			this.editControl.Dock = DockStyle.Fill;
			this.editControl.Location = new Point(0, 0);
			this.editControl.Name = "editControl";
			this.editControl.Padding = new Padding(24);
			this.editControl.Size = new Size(496, 532);
			this.editControl.TabIndex = 1;
			this.editControl.NeedUpdateUI += new EventHandler(this.legalEntityControl_NeedUpdateUI);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.CmdCancel);
			this.formBottomPanel1.Controls.Add(this.CmdOK);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 533);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(496, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// CmdCancel
			// 
			this.CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.CmdCancel.Appearance.Options.UseFont = true;
			this.CmdCancel.DialogResult = DialogResult.Cancel;
			this.CmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.CmdCancel.ImeMode = ImeMode.NoControl;
			this.CmdCancel.InternalCaptionOffset = new Point(0, 0);
			this.CmdCancel.InternalImageOffset = new Point(0, 0);
			this.CmdCancel.Location = new Point(382, 9);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new Size(93, 26);
			this.CmdCancel.TabIndex = 1;
			this.CmdCancel.Text = "ABBRECHEN";
			this.CmdCancel.WantDrawFocusRectangle = true;
			// 
			// CmdOK
			// 
			this.CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CmdOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.CmdOK.Appearance.Options.UseFont = true;
			this.CmdOK.DialogResult = DialogResult.OK;
			this.CmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.CmdOK.ImeMode = ImeMode.NoControl;
			this.CmdOK.InternalCaptionOffset = new Point(0, 0);
			this.CmdOK.InternalImageOffset = new Point(0, 0);
			this.CmdOK.Location = new Point(283, 9);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new Size(93, 26);
			this.CmdOK.TabIndex = 0;
			this.CmdOK.Text = "OK";
			this.CmdOK.WantDrawFocusRectangle = true;
			this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = DockStyle.Top;
			this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new Size(496, 1);
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// ShopPaymentMethodViaInvoiceEditForm
			// 
			this.AcceptButton = this.CmdOK;
			this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new Size(496, 577);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShopPaymentMethodViaInvoiceEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Rechnung";
			this.Load += new EventHandler(this.ShopPaymentMethodEditForm_Load);
			((ISupportInitialize)this.panel1).EndInit();
			this.panel1.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
