/*
 * Offers two integer spin edits, limited to 0 through 100, for a focus point's X and Y, each
 * followed by a percent label. EnteredFocusPoint reads both edits and writes them clamped.
 * ValueChanged is forwarded only for changes made outside that setter, because the setter raises a
 * counter that stops the forwarding.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.FocusPoint
{
    /// <summary>
    /// Two spin edits for the focus point in percent of the image's width and height (0-100), the
    /// counterpart of CropHeaderSizeInputControl for the focus point tab.
    /// </summary>
    public class FocusPointHeaderSizeInputControl : DevExpressXtraUserControlBase
    {
        private readonly MySpinEdit _xControl;
        private readonly MySpinEdit _yControl;
        /// <summary>
        /// Counts running programmatic updates; while it is above zero, edit changes are not
        /// forwarded.
        /// </summary>
        private int _insideUpdate;

        public event EventHandler ValueChanged;

        public FocusPointHeaderSizeInputControl()
        {
            _xControl = createSpinEdit(new Point(4, 0));
            _yControl = createSpinEdit(new Point(94, 0));
            var label = new MyLabelControl { Text = "%", Location = new Point(77, 5), Size = new Size(10, 19) };
            var label2 = new MyLabelControl { Text = "%", Location = new Point(167, 5), Size = new Size(10, 19) };
            Controls.Add(_xControl);
            Controls.Add(label);
            Controls.Add(_yControl);
            Controls.Add(label2);
        }

        private MySpinEdit createSpinEdit(Point location)
        {
            var edit = new MySpinEdit { Location = location, Size = new Size(64, 30) };
            edit.Properties.IsFloatValue = false;
            edit.Properties.MinValue = 0;
            edit.Properties.MaxValue = 100;
            // Both edits start at 50 until Initialize sets the real point.
            edit.Value = 50;
            edit.EditValueChanged += spinEdit_EditValueChanged;
            return edit;
        }

        public void Initialize(PointF initialFocusPoint)
        {
            EnteredFocusPoint = initialFocusPoint;
        }

        public int AutoScrollPositionX
        {
            // AutoScrollPosition reads negative, so these expose the offset as a positive number
            // and set it back as a positive number.
            get => -AutoScrollPosition.X;
            set => AutoScrollPosition = new Point(value, AutoScrollPositionY);
        }

        public int AutoScrollPositionY
        {
            get => -AutoScrollPosition.Y;
            set => AutoScrollPosition = new Point(AutoScrollPositionX, value);
        }

        public PointF EnteredFocusPoint
        {
            get => new PointF((float)_xControl.Value, (float)_yControl.Value);
            set
            {
                _insideUpdate++;
                // Clamped before the cast so the value stays inside the edits' range: 120.5
                // becomes 100 and -3 becomes 0.
                _xControl.Value = (decimal)Math.Max(0f, Math.Min(100f, value.X));
                _yControl.Value = (decimal)Math.Max(0f, Math.Min(100f, value.Y));
                _insideUpdate--;
            }
        }

        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Without this check, Initialize would report the initial point as a change.
            if (_insideUpdate > 0) return;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
