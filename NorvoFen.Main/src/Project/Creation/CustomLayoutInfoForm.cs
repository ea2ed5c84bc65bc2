/*
 * Shows a fixed-size dialog with a centred two-line label above a link, and a close button in a
 * bottom panel that returns Cancel. Following the link runs the host's "CustomLayout" online
 * command with no argument and then closes the dialog. InitializeComponent must run in the
 * constructor, before the form is shown, because it creates and wires every control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using NorvoFen.Main.AppHost;

using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.Project.Creation
{
	public class CustomLayoutInfoForm
		: NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		private System.ComponentModel.IContainer components;
		private FormBottomPanel formBottomPanel1;
		private MySimpleButton buttonClose;
		private MyPanelControl panelControl1;
		private MyLargeHyperLinkEdit myLargeHyperLinkEdit1;
		private MyLargeLabelControl myLargeLabelControl2;

		public CustomLayoutInfoForm()
		{
			InitializeComponent();
		}

		private void myLargeHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
		{
			// Marking the event handled keeps the editor from opening its edit value itself, so
			// only the host command below runs.
			e.Handled = true;
			MainHost.Instance.ExecuteOnlineCommand("CustomLayout", null);
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonClose = new MySimpleButton();
			this.panelControl1 = new MyPanelControl();
			this.myLargeHyperLinkEdit1 = new MyLargeHyperLinkEdit();
			this.myLargeLabelControl2 = new MyLargeLabelControl();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonClose);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 174);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(470, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonClose.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonClose.Appearance.Options.UseFont = true;
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(363, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(93, 28);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "Schließen";
			this.buttonClose.WantDrawFocusRectangle = true;
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.myLargeHyperLinkEdit1);
			this.panelControl1.Controls.Add(this.myLargeLabelControl2);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new Padding(32);
			this.panelControl1.Size = new Size(470, 174);
			this.panelControl1.TabIndex = 0;
			// 
			// myLargeHyperLinkEdit1
			// 
			this.myLargeHyperLinkEdit1.AllowAutoWidth = false;
			this.myLargeHyperLinkEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.myLargeHyperLinkEdit1.CausesValidation = false;
			this.myLargeHyperLinkEdit1.EditValue = "Kontaktieren Sie uns doch einfach mal!";
			this.myLargeHyperLinkEdit1.Location = new Point(35, 107);
			this.myLargeHyperLinkEdit1.Name = "myLargeHyperLinkEdit1";
			this.myLargeHyperLinkEdit1.Properties.AllowFocused = false;
			this.myLargeHyperLinkEdit1.Properties.Appearance.BackColor = Color.Transparent;
			this.myLargeHyperLinkEdit1.Properties.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.myLargeHyperLinkEdit1.Properties.Appearance.ForeColor = Color.FromArgb(0, 145, 230);
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
			this.myLargeHyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.myLargeHyperLinkEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
			this.myLargeHyperLinkEdit1.Properties.ReadOnly = true;
			this.myLargeHyperLinkEdit1.Size = new Size(400, 32);
			this.myLargeHyperLinkEdit1.TabIndex = 1;
			this.myLargeHyperLinkEdit1.OpenLink += new OpenLinkEventHandler(this.myLargeHyperLinkEdit1_OpenLink);
			// 
			// myLargeLabelControl2
			// 
			this.myLargeLabelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.myLargeLabelControl2.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.myLargeLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.myLargeLabelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.myLargeLabelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.myLargeLabelControl2.IsGrayed = false;
			this.myLargeLabelControl2.Location = new Point(35, 35);
			this.myLargeLabelControl2.Name = "myLargeLabelControl2";
			this.myLargeLabelControl2.Size = new Size(400, 56);
			this.myLargeLabelControl2.TabIndex = 0;
			this.myLargeLabelControl2.Text = "Ihr eigenes, hochwertiges Layout\r\nvon Profis erstellt?";
			// 
			// CustomLayoutInfoForm
			// 
			this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(470, 218);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomLayoutInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Eigenes Layout?";
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myLargeHyperLinkEdit1.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
