/*
 * Read-only dialog that shows one address, set by Initialize before the form is shown. The close
 * button is both the accept and the cancel button, so Enter and Escape both close the dialog with
 * DialogResult.Cancel. The open button closes the dialog and then passes the displayed text to
 * MainHost.Instance.ShellExecute.
 */
namespace NorvoFen.Main.Main.Previewing.Helper
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Controls;
	using NorvoFen.Main.AppHost;
	using SolsaRel.Skinning.CustomButton.Normal;
	using SolsaRel.Skinning.CustomForm;
	using SolsaRel.Skinning.CustomMemoEdit;
	using SolsaRel.Skinning.CustomPanel;

	public class HtmlPagePropertiesForm : DevExpressXtraFormBase
	{
		private IContainer components;
		private MyPanelControl panel1;
		private MySimpleButton buttonCancel;
		private MyMemoEdit pathTextBox;
		private FormBottomPanel formBottomPanel1;
		private MySimpleButton buttonOpenUrl;

		public HtmlPagePropertiesForm()
		{
			this.InitializeComponent();
		}

		public void Initialize(string url)
		{
			this.pathTextBox.Text = url;
		}

		private void HtmlPagePropertiesForm_Load(object sender, EventArgs e)
		{
			this.CenterToParent();
		}

		private void buttonOpenUrl_Click(object sender, EventArgs e)
		{
			this.Close();
			// Lets the pending close messages run, so the dialog is gone before the shell call
			// starts.
			Application.DoEvents();

			MainHost.Instance.ShellExecute(this.pathTextBox.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new MyPanelControl();
			this.pathTextBox = new MyMemoEdit();
			this.buttonCancel = new MySimpleButton();
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonOpenUrl = new MySimpleButton();
			((ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.pathTextBox.Properties)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Appearance.BackColor = Color.Transparent;
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.pathTextBox);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(16);
			this.panel1.Size = new Size(399, 137);
			this.panel1.TabIndex = 1;
			// 
			// pathTextBox
			// 
			this.pathTextBox.CueText = null;
			this.pathTextBox.Dock = DockStyle.Fill;
			this.pathTextBox.Location = new Point(16, 16);
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.pathTextBox.Properties.Appearance.Options.UseFont = true;
			this.pathTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
			this.pathTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.pathTextBox.Properties.NullValuePrompt = null;
			this.pathTextBox.Properties.ReadOnly = true;
			this.pathTextBox.Size = new Size(367, 105);
			this.pathTextBox.TabIndex = 0;
			this.pathTextBox.UseOptimizedRendering = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
			this.buttonCancel.InternalImageOffset = new Point(0, 0);
			this.buttonCancel.Location = new Point(292, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(93, 28);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Schließen";
			this.buttonCancel.WantDrawFocusRectangle = false;
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonOpenUrl);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 137);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(399, 44);
			this.formBottomPanel1.TabIndex = 0;
			// 
			// buttonOpenUrl
			// 
			this.buttonOpenUrl.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonOpenUrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOpenUrl.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonOpenUrl.Appearance.Options.UseFont = true;
			this.buttonOpenUrl.InternalCaptionOffset = new Point(0, 0);
			this.buttonOpenUrl.InternalImageOffset = new Point(0, 0);
			this.buttonOpenUrl.Location = new Point(184, 8);
			this.buttonOpenUrl.Name = "buttonOpenUrl";
			this.buttonOpenUrl.Size = new Size(103, 28);
			this.buttonOpenUrl.TabIndex = 0;
			this.buttonOpenUrl.Text = "URL öffnen";
			this.buttonOpenUrl.WantDrawFocusRectangle = false;
			this.buttonOpenUrl.Click += new EventHandler(this.buttonOpenUrl_Click);
			// 
			// HtmlPagePropertiesForm
			// 
			this.AcceptButton = this.buttonCancel;
			this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(399, 181);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(334, 172);
			this.Name = "HtmlPagePropertiesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "URL";
			this.Load += new EventHandler(this.HtmlPagePropertiesForm_Load);
			((ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)(this.pathTextBox.Properties)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
