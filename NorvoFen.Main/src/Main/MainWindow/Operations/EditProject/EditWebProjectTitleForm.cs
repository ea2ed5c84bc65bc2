/*
 * A modal dialog edits three global project attributes: the website name, the slogan and whether
 * both are shown. The constructor lays out fixed-position controls and loads the current values
 * from the project's attribute manager. The OK button (or Enter) and the settings link both call
 * store before the dialog closes with OK. Only the link also sets WantSettings, so the caller can
 * tell the two apart. Cancel (or Escape) closes without writing anything.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Main.MainWindow.Operations.EditProject
{
    /// <summary>
    /// The website's name and slogan as the layout shows them in the page head (global attributes
    /// "web_name", "web_name_slogan", "show_web_name", as in the website settings), with a link to
    /// the layout's title settings.
    /// </summary>
    public sealed class EditWebProjectTitleForm : Form
    {
        private readonly TextBox _nameTextBox;
        private readonly TextBox _sloganTextBox;
        private readonly CheckBox _visibleCheckBox;

        public EditWebProjectTitleForm()
        {
            Text = "Website-Name";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The text boxes start at x=16 and are 388 wide, so they end at 404 and leave a
            // 16-pixel margin inside the 420-wide client area.
            ClientSize = new Size(420, 210);

            var nameLabel = new Label { Text = "Name der Website:", Location = new Point(16, 16), AutoSize = true };
            _nameTextBox = new TextBox { Location = new Point(16, 36), Width = 388 };
            var sloganLabel = new Label { Text = "Slogan:", Location = new Point(16, 68), AutoSize = true };
            _sloganTextBox = new TextBox { Location = new Point(16, 88), Width = 388 };
            _visibleCheckBox = new CheckBox { Text = "Website-Name und Slogan anzeigen", Location = new Point(16, 120), AutoSize = true };
            var settingsLinkLabel = new LinkLabel { Text = "Weitere Einstellungen…", Location = new Point(16, 176), AutoSize = true };
            // On a modal form, assigning DialogResult closes it, so the link writes its values
            // first and then flags the request for further settings. AnythingChanged may still be
            // false if nothing differed.
            settingsLinkLabel.LinkClicked += (_, _) =>
            {
                store();
                WantSettings = true;
                DialogResult = DialogResult.OK;
            };

            // The OK button spans x=236 to 320 and the Cancel button spans x=326 to 410, leaving a
            // 6-pixel gap between them and 10 pixels to the right edge.
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(236, 172), Size = new Size(84, 26) };
            var cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(326, 172), Size = new Size(84, 26) };
            // The button's DialogResult closes the form only after this Click handler has run, so
            // store finishes before ShowDialog returns.
            okButton.Click += (_, _) => store();
            AcceptButton = okButton;
            CancelButton = cancelButton;

            Controls.AddRange(new Control[] { nameLabel, _nameTextBox, sloganLabel, _sloganTextBox, _visibleCheckBox, settingsLinkLabel, okButton, cancelButton });

            var attributeManager = MainHost.Instance.Project.AttributeManager;
            _nameTextBox.Text = attributeManager.GetGlobalAttribute("web_name", "", true, true);
            _sloganTextBox.Text = attributeManager.GetGlobalAttribute("web_name_slogan", "", true, true);
            // bool.TryParse ignores case, so "false" or "False" leaves the box unchecked. Any text
            // that does not parse, such as "no" or an empty value, counts as visible, the same as
            // the "true" default.
            _visibleCheckBox.Checked = !bool.TryParse(attributeManager.GetGlobalAttribute("show_web_name", "true", true, true), out var visible) || visible;
        }

        /// <summary>Whether a value was changed.</summary>
        public bool AnythingChanged { get; private set; }

        /// <summary>Whether the user asked for the layout's title settings.</summary>
        public bool WantSettings { get; private set; }

        /// <summary>
        /// AnythingChanged is only ever set to true here and never reset, so it reports whether any
        /// write happened over the dialog's lifetime.
        /// </summary>
        private void store()
        {
            var attributeManager = MainHost.Instance.Project.AttributeManager;
            // Each setter writes only a changed value and tells whether it did.
            if (attributeManager.SetGlobalAttributeIfModified("web_name", _nameTextBox.Text.Trim())) AnythingChanged = true;
            if (attributeManager.SetGlobalAttributeIfModified("web_name_slogan", _sloganTextBox.Text.Trim())) AnythingChanged = true;
            // Writes "true" or "false" in lower case, a form the TryParse in the constructor reads
            // back unchanged.
            if (attributeManager.SetGlobalAttributeIfModified("show_web_name",
                    _visibleCheckBox.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant())) AnythingChanged = true;
        }
    }
}
