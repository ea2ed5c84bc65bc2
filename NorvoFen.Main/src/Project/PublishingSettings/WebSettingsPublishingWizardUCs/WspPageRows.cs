using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    /// <summary>
    /// Lays out the settings pages of the publishing wizard as rows: a caption on the left and
    /// its editor on the right, one row below the other.
    /// </summary>
    internal sealed class WspPageRows
    {
        private const int CaptionWidth = 170;
        private const int RowHeight = 32;

        private readonly Control _owner;
        private int _top = 10;

        public WspPageRows(Control owner)
        {
            _owner = owner;
        }

        public T Add<T>(string caption, T control, int width = 240) where T : Control
        {
            var rowHeight = RowHeight;
            if (!string.IsNullOrEmpty(caption))
            {
                // A caption longer than its place breaks onto more lines, and its row is as high as they need.
                var label = new MyLabelControl { AutoSizeMode = LabelAutoSizeMode.Vertical, Text = caption, Location = new Point(0, _top + 4), Size = new Size(CaptionWidth - 10, 20) };
                _owner.Controls.Add(label);
                rowHeight = Math.Max(RowHeight, label.Height + 12);
            }
            control.Location = new Point(CaptionWidth, _top);
            control.Width = width;
            _owner.Controls.Add(control);
            _top += rowHeight;
            return control;
        }

        /// <summary>A control over the whole width (a check box, a note).</summary>
        public T AddFull<T>(T control, int width = 410) where T : Control
        {
            control.Location = new Point(0, _top);
            control.Width = width;
            _owner.Controls.Add(control);
            _top += RowHeight;
            return control;
        }
    }
}
