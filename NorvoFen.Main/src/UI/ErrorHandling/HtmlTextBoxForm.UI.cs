/*
 * A modal dialog that shows a given HTML fragment inside an embedded web browser, with one OK
 * button that serves as both the accept and the cancel button. The text is only stored by the
 * constructor and is written into the browser on the first completed document load after the form
 * opens, on top of an empty static page frame.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.UI.Html.Common;

namespace NorvoFen.Main.UI.ErrorHandling
{
	public class HtmlTextBoxForm : global::SolsaRel.General.Base.DevExpressXtraFormBase
	{
		private readonly string _text;

		public HtmlTextBoxForm(string text, string title = null)
		{
			InitializeComponent();

			_text = text;

			// A null or empty title keeps the caption from the resources.
			if (!string.IsNullOrEmpty(title))
			{
				Text = title;
			}
		}

		private void TextBoxForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				CenterToParent();
			}

			// The handler stays attached for the life of the form, so without this flag every
			// later completed load would rebuild the page and reset the content.
			var set = false;
			textTextBox.WebBrowser.DocumentCompleted +=
				delegate
				{
					if (!set)
					{
						set = true;
						// The page frame is built from an empty body first, and then the stored
						// HTML is placed as the body.
						textTextBox.WebBrowser.DocumentTextNonBody =
							HtmlEditorHelper.GetStaticDocumentBodyHtml(string.Empty, null);
						textTextBox.WebBrowser.DocumentTextBody = _text;
					}
				};
		}

		private void TextBoxForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		#region Designer components

		private System.ComponentModel.IContainer components;
    private global::SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
    private global::SolsaRel.Skinning.CustomButton.MySimpleButton button1;
    private global::SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
	private NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl textTextBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof (HtmlTextBoxForm));
            this.panelControl1 = new global::SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.button1 = new global::SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new global::SolsaRel.Skinning.CustomForm.FormBottomPanel();
			this.textTextBox = new NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.textTextBox);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("button1.Appearance.Font")));
			this.button1.Appearance.Options.UseFont = true;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Name = "button1";
			this.button1.WantDrawFocusRectangle = true;
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.button1);
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
			this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// textTextBox
			// 
			resources.ApplyResources(this.textTextBox, "textTextBox");
			this.textTextBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textTextBox.Appearance.Font")));
			this.textTextBox.Appearance.Options.UseFont = true;
			this.textTextBox.Name = "textTextBox";
			// 
			// HtmlTextBoxForm
			// 
			this.AcceptButton = this.button1;
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("HtmlTextBoxForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.button1;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HtmlTextBoxForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextBoxForm_FormClosing);
			this.Load += new System.EventHandler(this.TextBoxForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
