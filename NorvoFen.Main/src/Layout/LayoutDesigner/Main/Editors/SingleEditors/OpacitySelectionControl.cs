/*
 * Shows a track bar with a centred label above a drop-down and reports the bar's position as a
 * percent string. Initialize parses the limits and the start value from text, keeps the start
 * within range and sets the label once. After that, every move of the bar rewrites the label
 * through the ValueChanged handler.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    /// <summary>
    /// The drop-down of an opacity item in the layout designer's grid: a percentage between the
    /// item's minimum and maximum, given as "NN%".
    /// </summary>
    public class OpacitySelectionControl : DevExpressXtraUserControlBase
    {
        private readonly TrackBar _trackBar = new TrackBar { Dock = DockStyle.Top, TickFrequency = 10 };
        private readonly Label _label = new Label { Dock = DockStyle.Top, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public OpacitySelectionControl()
        {
            Height = 80;
            Controls.Add(_label);
            Controls.Add(_trackBar);
            _trackBar.ValueChanged += (s, e) => _label.Text = Value;
        }

        /// <summary>The percentage chosen, e.g. "80%".</summary>
        public string Value => _trackBar.Value.ToString(CultureInfo.InvariantCulture) + "%";

        public void Initialize(string value, string minPercent, string maxPercent)
        {
            var min = parse(minPercent, 0);
            // A maximum below the minimum is raised to it. For example, min "60" and max "40" give
            // a fixed 60..60 bar.
            var max = Math.Max(min, parse(maxPercent, 100));
            _trackBar.Minimum = min;
            _trackBar.Maximum = max;
            // The start is clamped into range, so "150%" with max 100 starts at 100. An unreadable
            // value starts at the maximum.
            _trackBar.Value = Math.Max(min, Math.Min(max, parse(value, max)));
            _label.Text = Value;
        }

        private static int parse(string text, int fallback)
        {
            // Spaces and trailing % signs are stripped, so " 80% " parses to 80. Null, empty or
            // non-numeric text yields the fallback.
            return int.TryParse((text ?? string.Empty).Trim().TrimEnd('%'), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result)
                ? result
                : fallback;
        }
    }
}
