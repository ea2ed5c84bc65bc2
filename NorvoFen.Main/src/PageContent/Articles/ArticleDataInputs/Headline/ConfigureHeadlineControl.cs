/*
 * Lays out three labelled rows (an alignment combo, a level combo and a colour text box) and
 * writes each edit straight into the Infos object bound by Initialize. Until Initialize binds an
 * object, and while it copies that object's values into the editors, the handlers are suppressed
 * by the null check and the _duringInitialize flag, so nothing is written back. Empty editor text
 * is stored as null in the settings. Only an alignment change raises AlignChanged.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline
{
    /// <summary>
    /// The drop-down panel of <see cref="SingleHeadlineUserControlNew"/>: the headline's alignment,
    /// level (h1 to h6) and colour. Each change is written into the headline's settings at once.
    /// </summary>
    internal class ConfigureHeadlineControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// The leading empty entry gives a "no value" choice, which emptyToNull stores as null.
        /// </summary>
        private static readonly string[] Alignments = { "", "left", "center", "right" };
        private static readonly string[] Levels = { "", "h1", "h2", "h3", "h4", "h5", "h6" };

        private readonly MyComboBoxEdit _alignComboBox = new MyComboBoxEdit();
        private readonly MyComboBoxEdit _levelComboBox = new MyComboBoxEdit();
        private readonly MyTextEdit _colorTextBox = new MyTextEdit { CueText = "#000000" };
        private SingleHeadlineUserControlNew.Infos _infos;
        /// <summary>
        /// True only inside Initialize, so setting the editors' text there neither writes back into
        /// _infos nor raises AlignChanged.
        /// </summary>
        private bool _duringInitialize;

        public ConfigureHeadlineControl()
        {
            Size = new Size(300, 120);
            BackColor = Color.FromArgb(250, 250, 250);

            addRow(0, "Ausrichtung:", _alignComboBox);
            addRow(40, "Ebene:", _levelComboBox);
            addRow(80, "Farbe:", _colorTextBox);

            _alignComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _alignComboBox.Properties.Items.AddRange(Alignments.Cast<object>().ToArray());
            _levelComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _levelComboBox.Properties.Items.AddRange(Levels.Cast<object>().ToArray());

            _alignComboBox.EditValueChanged += (_, __) =>
            {
                // Ignores changes while values are being loaded and while no settings object is
                // bound.
                if (_duringInitialize || _infos == null) return;
                _infos.Align = emptyToNull(_alignComboBox.Text);
                AlignChanged?.Invoke(this, EventArgs.Empty);
            };
            _levelComboBox.EditValueChanged += (_, __) =>
            {
                if (!_duringInitialize && _infos != null) _infos.Level = emptyToNull(_levelComboBox.Text);
            };
            _colorTextBox.EditValueChanged += (_, __) =>
            {
                // The colour is trimmed before it is stored, so input of only spaces becomes an
                // empty string and is then stored as null.
                if (!_duringInitialize && _infos != null) _infos.Color = emptyToNull(_colorTextBox.Text?.Trim());
            };
        }

        /// <summary>Raised when the user chooses another alignment.</summary>
        public event EventHandler AlignChanged;

        /// <summary>
        /// Reads through to the bound settings; null when nothing is bound.
        /// </summary>
        public string Align => _infos?.Align;

        public void Initialize(SingleHeadlineUserControlNew.Infos infos)
        {
            _infos = infos;
            _duringInitialize = true;
            // With infos null the editors are cleared and _infos stays null, so later edits change
            // nothing.
            _alignComboBox.Text = infos?.Align ?? string.Empty;
            _levelComboBox.Text = infos?.Level ?? string.Empty;
            _colorTextBox.Text = infos?.Color;
            // The flag is reset only after all three editors are set, so none of their change
            // handlers writes during loading.
            _duringInitialize = false;
        }

        private void addRow(int top, string label, Control input)
        {
            // The label is placed 5 pixels below the row top, and its 90 pixel width ends before
            // the inputs, which start at x 100.
            Controls.Add(new MyLabelControl { Text = label, Left = 0, Top = top + 5, Width = 90 });
            input.Left = 100;
            input.Top = top;
            input.Width = 190;
            Controls.Add(input);
        }

        private static string emptyToNull(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
