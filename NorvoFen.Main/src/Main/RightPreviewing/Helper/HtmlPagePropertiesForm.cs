/*
 * Shows a page address in a read-only multi-line box, with a close button and a button that opens
 * the address. Callers create the form, pass the address to Initialize and show it, and loading
 * centres it on its parent. Enter and Escape both trigger the close button, which closes with
 * DialogResult.Cancel. Opening the address closes the form first and then hands the text to
 * MainHost.Instance.ShellExecute.
 */
namespace NorvoFen.Main.Main.RightPreviewing.Helper {

    #region Using Directives

    using System;
    using System.Windows.Forms;

    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp;
    using NorvoFen.RuntimeBase.Sys;

    #endregion

    public class HtmlPagePropertiesForm : DevExpressXtraFormBase {

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds pathTextBox with 16 pixels of padding and fills the space between the top line and
        /// the bottom button panel.
        /// </summary>
        private MyPanelControl panel1;
        /// <summary>
        /// Has no Click handler, so closing comes only from its DialogResult, whether it is clicked
        /// or triggered by the keyboard.
        /// </summary>
        private MySimpleButton buttonCancel;
        /// <summary>
        /// Read-only, so the text the user sees is exactly the text that buttonOpenUrl_Click passes
        /// on; the user cannot edit it first.
        /// </summary>
        private MyMemoEdit pathTextBox;
        private FormBottomPanel formBottomPanel1;
        /// <summary>
        /// This is the only control with a Click handler. It carries no DialogResult, so its
        /// handler closes the form itself.
        /// </summary>
        private MySimpleButton buttonOpenUrl;
        private FormTopHorizontalLine formTopHorizontalLine;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null unless something else
        /// sets it; that is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// pathTextBox exists only after InitializeComponent runs, and that call also wires up the
        /// Load and Click handlers.
        /// </summary>
        public HtmlPagePropertiesForm() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Sets the shown text without checking or changing it; the open button later executes
        /// exactly this text.
        /// </summary>
        public void Initialize(string url) {
            pathTextBox.Text = url;
        }

        private void HtmlPagePropertiesForm_Load(object sender, EventArgs e) {
            // StartPosition is already CenterParent from InitializeComponent; this call centres
            // the form again once it has loaded.
            CenterToParent();
        }

        /// <summary>
        /// Close runs first, and Application.DoEvents then processes pending window messages, so
        /// the dialog is gone before the shell call runs.
        /// </summary>
        private void buttonOpenUrl_Click(object sender, EventArgs e) {
            Close();
            Application.DoEvents();
            MainHost.Instance.ShellExecute(pathTextBox.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit dispose, not when called with disposing
            // false.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.pathTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonOpenUrl = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pathTextBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.pathTextBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(16);
            this.panel1.Size = new System.Drawing.Size(399, 136);
            this.panel1.TabIndex = 1;
            // 
            // pathTextBox
            // 
            this.pathTextBox.CueText = null;
            this.pathTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pathTextBox.Location = new System.Drawing.Point(16, 16);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.pathTextBox.Properties.Appearance.Options.UseFont = true;
            this.pathTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.pathTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pathTextBox.Properties.NullValuePrompt = null;
            this.pathTextBox.Properties.ReadOnly = true;
            this.pathTextBox.Size = new System.Drawing.Size(367, 104);
            this.pathTextBox.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(285, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "SCHLIESSEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOpenUrl);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 137);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(399, 44);
            this.formBottomPanel1.TabIndex = 0;
            // 
            // buttonOpenUrl
            // 
            this.buttonOpenUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenUrl.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.buttonOpenUrl.Appearance.Options.UseFont = true;
            this.buttonOpenUrl.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOpenUrl.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOpenUrl.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonOpenUrl.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOpenUrl.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOpenUrl.Location = new System.Drawing.Point(176, 9);
            this.buttonOpenUrl.Name = "buttonOpenUrl";
            this.buttonOpenUrl.Size = new System.Drawing.Size(103, 26);
            this.buttonOpenUrl.TabIndex = 0;
            this.buttonOpenUrl.Text = "URL ÖFFNEN";
            this.buttonOpenUrl.WantDrawFocusRectangle = true;
            this.buttonOpenUrl.Click += new System.EventHandler(this.buttonOpenUrl_Click);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(399, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // HtmlPagePropertiesForm
            // 
            this.AcceptButton = this.buttonCancel;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(399, 181);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(334, 172);
            this.Name = "HtmlPagePropertiesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "URL";
            this.Load += new System.EventHandler(this.HtmlPagePropertiesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pathTextBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
