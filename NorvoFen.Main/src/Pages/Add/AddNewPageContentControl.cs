/*
 * Edits a page's name in one skinned text field. A host fills it from a WebPage with Initialize,
 * focuses it with NotifyShown, checks CanOK and reads the result with GetValue. Each edit asks the
 * base control to update its UI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Pages.Add
{
    public class AddNewPageContentControl : DevExpressXtraUserControlBase
    {
        private MyTextEdit nameTextBox;
        private IContainer components = null;

        public AddNewPageContentControl()
        {
            this.InitializeComponent();
        }

        public bool CanOK()
        {
            // Whitespace-only input counts as empty, so "  " returns false.
            return !string.IsNullOrEmpty(this.nameTextBox.Text.Trim());
        }

        public string GetValue()
        {
            return this.nameTextBox.Text.Trim();
        }

        public void NotifyShown()
        {
            this.nameTextBox.Focus();
        }

        public void Initialize(WebPage elementToEdit)
        {
            // elementToEdit must not be null. The title is shown untrimmed, and only GetValue
            // trims it.
            this.nameTextBox.Text = elementToEdit.TitleOrName;
        }

        private void nameTextBox_EditValueChanged_1(object sender, EventArgs e)
        {
            // Marks the UI as needing an update, then runs that update at once.
            this.NotifyNeedUpdateUI();
            this.PerformUpdateUI(null);
        }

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
            this.nameTextBox = new MyTextEdit();
            ((ISupportInitialize)(this.nameTextBox)).BeginInit();
            ((ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.nameTextBox.CueText = "Name der Seite";
            this.nameTextBox.Location = new Point(0, 0);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new Size(304, 30);
            this.nameTextBox.TabIndex = 2;
            this.nameTextBox.EditValueChanged += new EventHandler(this.nameTextBox_EditValueChanged_1);
            // 
            // AddNewPageContentControl
            // 
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.nameTextBox);
            this.Name = "AddNewPageContentControl";
            this.Size = new Size(304, 30);
            ((ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.nameTextBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
