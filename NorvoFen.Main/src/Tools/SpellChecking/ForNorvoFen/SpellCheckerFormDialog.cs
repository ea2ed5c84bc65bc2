using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.Tools.SpellChecking.ForNorvoFen {
    /// <summary>
    /// Plain spell-check dialog (the older designer form is not joined yet): shows the text in a
    /// box the user corrects; OK hands back the corrected text, Cancel the text as given.
    /// </summary>
    internal class SpellCheckerForm : DevExpressXtraFormBase {
        private readonly RichTextBox _textControl;
        private SpellCheckerFormInput _input;

        public SpellCheckerForm() {
            Text = "Rechtschreibprüfung";
            ClientSize = new Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;

            _textControl = new RichTextBox { Dock = DockStyle.Fill };

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 90 };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.Add(ok);
            bottom.Controls.Add(cancel);

            Controls.Add(_textControl);
            Controls.Add(bottom);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void Initialize(SpellCheckerFormInput input) {
            _input = input;
            _textControl.Text = input.TextToCheck ?? string.Empty;
        }

        public string GetResult() {
            if (_input == null) return null;
            return DialogResult == DialogResult.OK ? _textControl.Text : _input.TextToCheck;
        }
    }
}
