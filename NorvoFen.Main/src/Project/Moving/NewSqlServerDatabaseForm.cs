/*
 * Shows a small fixed dialog that asks for the name of a new database. OK is enabled only while
 * the trimmed name is non-empty and matches none of the names passed to Initialize, ignoring case.
 * The constructor builds the controls and wires TextChanged to updateUI, so the button state
 * follows each keystroke. Initialize swaps in the list of names to avoid and runs the same check
 * again. Callers read NewDatabaseName after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.Main.Project.Moving
{
    /// <summary>Asks for the name of a new database on the SQL Server (one that is not there yet).</summary>
    public class NewSqlServerDatabaseForm : Form
    {
        private readonly TextBox _nameTextBox = new TextBox();
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        /// <summary>
        /// Starts empty so that updateUI can run from the constructor before Initialize is ever
        /// called.
        /// </summary>
        private string[] _exceptDatabases = new string[0];

        public NewSqlServerDatabaseForm()
        {
            Text = "Neue Datenbank";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(340, 110);
            var label = new Label { Text = "Name der neuen Datenbank:", AutoSize = true, Location = new Point(12, 12) };
            _nameTextBox.SetBounds(12, 36, 316, 24);
            _okButton.SetBounds(172, 72, 75, 26);
            var cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancelButton.SetBounds(253, 72, 75, 26);
            Controls.AddRange(new Control[] { label, _nameTextBox, _okButton, cancelButton });
            AcceptButton = _okButton;
            CancelButton = cancelButton;
            _nameTextBox.TextChanged += (s, e) => updateUI();
            updateUI();
        }

        /// <summary>
        /// Leading and trailing whitespace is dropped, so " db1 " yields "db1", and a name made
        /// only of spaces counts as empty.
        /// </summary>
        public string NewDatabaseName => _nameTextBox.Text.Trim();

        /// <summary>The names the new database must not have (those of the server).</summary>
        public void Initialize(string[] exceptDatabases)
        {
            // A null list is treated as empty, so any non-blank name is then accepted.
            _exceptDatabases = exceptDatabases ?? new string[0];
            updateUI();
        }

        private void updateUI()
        {
            // Example: with exceptDatabases {"Main"}, typing "main " trims to "main", matches
            // ignoring case, and OK stays disabled.
            _okButton.Enabled = NewDatabaseName.Length > 0 &&
                                Array.FindIndex(_exceptDatabases, d => string.Equals(d, NewDatabaseName, StringComparison.OrdinalIgnoreCase)) < 0;
        }
    }
}
