using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Editors
{
	partial class HtmlWysiwygEditorForm
	{
		private System.ComponentModel.IContainer components = null;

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
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.buttonOK = new MySimpleButton();
			this.buttonCancel = new MySimpleButton();
			this.panelControl1 = new MyPanelControl();
			this.longDescriptionControl = new BrowserBasedHtmlEditor();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.longDescriptionControl)).BeginInit();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 424);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(498, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(285, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(384, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.longDescriptionControl);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
			this.panelControl1.Size = new System.Drawing.Size(498, 424);
			this.panelControl1.TabIndex = 0;
			// 
			// longDescriptionControl
			// 
			this.longDescriptionControl.ArticleID = 0;
			this.longDescriptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.longDescriptionControl.FieldDefinition = null;
			this.longDescriptionControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.longDescriptionControl.IsFormMainWindow = false;
			this.longDescriptionControl.IsModified = false;
			this.longDescriptionControl.Location = new System.Drawing.Point(16, 16);
			this.longDescriptionControl.Name = "longDescriptionControl";
			this.longDescriptionControl.Padding = new System.Windows.Forms.Padding(1);
			this.longDescriptionControl.Size = new System.Drawing.Size(466, 392);
			this.longDescriptionControl.TabIndex = 0;
			// 
			// HtmlWysiwygEditorForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(498, 468);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 500);
			this.Name = "HtmlWysiwygEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HTML-Editor";
			this.Load += new System.EventHandler(this.HtmlWysiwygEditorForm_Load);
			this.formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.longDescriptionControl)).EndInit();
			this.ResumeLayout(false);
		}

		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private MySimpleButton buttonOK;
		private MySimpleButton buttonCancel;
		private MyPanelControl panelControl1;
		private BrowserBasedHtmlEditor longDescriptionControl;
	}
}
