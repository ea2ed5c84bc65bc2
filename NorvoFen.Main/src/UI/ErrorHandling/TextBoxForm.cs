/*
 * Shows a read-only text in a dialog where the user can copy all of it with Ctrl+C or the copy
 * button, select it with Ctrl+A, and switch word wrap with a check box. The constructor sets the
 * text, font and title, and Load turns wrap on. Each text change requests a UI update, and
 * DoUpdateUI enables the copy button only while there is text.
 */
using System;
using System.Windows.Forms;

using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using System.Drawing;

namespace NorvoFen.Main.UI.ErrorHandling
{
    /// <summary>
    /// Shows text in a TextBox so that you can copy paste it from there.
    /// </summary>
    public partial class TextBoxForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="text">Text to display in TextBox.</param>
        /// <param name="title">Optional window title.</param>
        public TextBoxForm(string text, string title = null)
        {
            InitializeComponent();

            this.textTextBox.Text = text;

            // Consolas for easier reading of exception stack trace.
            if (!this.DesignMode && isFontInstalled("Consolas"))
            {
                // This replaces the font from resources only when Consolas exists; otherwise the
                // designer font stays.
                this.textTextBox.Properties.Appearance.Font = new Font("Consolas", 10.0f);
            }

            // A null or empty title keeps the caption from resources.
            if (!string.IsNullOrEmpty(title))
            {
                this.Text = title;
            }
        }

        /// <summary>
        /// Copies the whole text to the clipboard when Ctrl+C is pressed.
        /// </summary>
        /// <param name="keyData">
        /// A <see cref="Keys"/> value that represents the key to process. 
        /// </param>
        /// <returns>
        /// true if the key was processed by the control; otherwise, false. 
        /// </returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // ctrl+c
            if (keyData == (Keys.C | Keys.Control))
            {
                copyToClipboard();
                // Returning true stops further handling, so Ctrl+C always copies the whole text,
                // not just the selection.
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        private void copyToClipboard()
        {
            // Clipboard.SetText throws on a null or empty string, so empty text leaves the
            // clipboard untouched.
            if (string.IsNullOrEmpty(this.textTextBox.Text))
            {
                return;
            }

            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                Clipboard.SetText(this.textTextBox.Text);
            }
        }

        private static bool isFontInstalled(string fontName)
        {
            // GDI+ substitutes another family when the named one is missing. For example, a
            // missing "Consolas" gives a different Name, the comparison is nonzero, and the result
            // is false.
            using (Font testFont = new Font(fontName, 8.0f))
            {
                return 0 == String.Compare(fontName, testFont.Name, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        /// <summary>
        /// Enables the copy button only when there is text to copy.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Updates are skipped in the designer, while the application is exiting, or when the
            // controller declines this update.
            if (!this.DesignMode && !Code.AppHost.MainHost.Current.IsExiting && this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                this.buttonCopy.Enabled = (this.textTextBox.Text.Length > 0);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.textTextBox.Properties.WordWrap = this.checkBox1.Checked;
        }

        private void TextBoxForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // CheckedChanged fires only on an actual change, so the explicit call below
                // applies wrap even if the box was already checked.
                this.checkBox1.Checked = true;
                this.CenterToParent();
                checkBox1_CheckedChanged(null, null);
            }
        }

        private void TextBoxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Selects all text on Ctrl+A.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                this.textTextBox.SelectAll();
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                // DoUpdateUI enables this button only when the text is non-empty.
                Clipboard.SetText(this.textTextBox.Text);
            }
        }
    }
}
