/*
 * Couples the canvas to a zoom track bar and to text boxes for crop width and height. The slider
 * holds the zoom factor times 10000; canvas zoom changes move the slider, slider moves set the
 * zoom, and a flag keeps the slider write from echoing back. Limit changes reset the slider range,
 * and typed sizes apply only when they parse to an integer between 10 and the image's own size.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System;
    using ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
    using ExtendedControls.Core.Skinning.CustomTrackBar;

    public class ZoomPanCanvasBase08External
        : ZoomPanCanvasBase07Convenience
    {
        #region Fields

        /// <summary>
        /// Zoom 0.25 is slider value 2500, so four decimal places of the zoom survive the round
        /// trip.
        /// </summary>
        private const float TrackFactor = 10000;

        /// <summary>
        /// True while updateTrackBar writes the slider, so the ValueChanged it raises does not set
        /// the zoom again from the rounded value.
        /// </summary>
        private bool _isInsideUpdateTrackBar;
        private MyZoomTrackBarControl _trackBar;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit _widthControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit _heightControl;

        private const int minWidth = 10;
        private const int minHeight = 10;

        #endregion

        #region Properties

        public override float InMemoryImageZoomFactor
        {
            get => base.InMemoryImageZoomFactor;
            set
            {
                base.InMemoryImageZoomFactor = value;
                updateTrackBar();
            }
        }

        public override float MinimumImageZoomFactor
        {
            get => base.MinimumImageZoomFactor;
            set
            {
                base.MinimumImageZoomFactor = value;
                recalculateTrackBar();
            }
        }

        public override float MaximumImageZoomFactor
        {
            get => base.MaximumImageZoomFactor;
            set
            {
                base.MaximumImageZoomFactor = value;
                recalculateTrackBar();
            }
        }

        #endregion

        #region External coupling

        /// <summary>
        /// Handlers leave the previously connected controls before joining the new ones, so
        /// reconnecting or passing null leaves no duplicate subscriptions; the slider range is set
        /// before its value.
        /// </summary>
        public void ConnectTrackBar(MyZoomTrackBarControl trackBar, MyTextEdit widthControl, MyTextEdit heightControl)
        {
            if (_trackBar != null) _trackBar.ValueChanged -= trackBar_ValueChanged;
            if (_widthControl != null) _widthControl.TextChanged -= widthControl_EditValueChanged;
            if (_heightControl != null) _heightControl.TextChanged -= heightControl_EditValueChanged;

            _trackBar = trackBar;
            _widthControl = widthControl;
            _heightControl = heightControl;

            if (trackBar != null)
            {
                _trackBar.ValueChanged += trackBar_ValueChanged;
                recalculateTrackBar();
                updateTrackBar();
            }

            if (widthControl != null) widthControl.TextChanged += widthControl_EditValueChanged;
            if (heightControl != null) heightControl.TextChanged += heightControl_EditValueChanged;
        }

        #endregion

        #region EventHandlers

        private void widthControl_EditValueChanged(object sender, EventArgs e)
        {
            var widthControl = (NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit) sender;

            if (int.TryParse(widthControl.Text, out var newWidth))
            {
                // Reads the content image's width, so an image must be loaded; out-of-range or
                // non-numeric text is ignored and the height is kept.
                if (newWidth >= minWidth && newWidth <= InMemoryContentImage.Width)
                    ApplyNewInMemoryCropSize(newWidth, InMemoryCropSize.Height);
            }
        }

        private void heightControl_EditValueChanged(object sender, EventArgs e)
        {
            var heightControl =(NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit) sender;

            if (int.TryParse(heightControl.Text, out var newHeight))
            {
                if (newHeight >= minHeight && newHeight <= InMemoryContentImage.Height)
                    ApplyNewInMemoryCropSize(InMemoryCropSize.Width, newHeight);
            }
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            if (!_isInsideUpdateTrackBar)
            {
                // The zoom setter clamps and writes the result back to the slider under the flag,
                // so a value outside the limits moves the slider to the clamped position.
                InMemoryImageZoomFactor = _trackBar.Value / TrackFactor;
                Invalidate();
            }
        }

        private void recalculateTrackBar()
        {
            if (_trackBar != null)
            {
                // Example: minimum 0.05 and maximum 1 give a slider range of 500 to 10000.
                _trackBar.Properties.Minimum = (int) Math.Round(MinimumImageZoomFactor * TrackFactor);
                _trackBar.Properties.Maximum = (int) Math.Round(MaximumImageZoomFactor * TrackFactor);
            }
        }

        private void updateTrackBar()
        {
            if (_trackBar != null && !_isInsideUpdateTrackBar)
            {
                _isInsideUpdateTrackBar = true;
                _trackBar.Value = (int) Math.Round(InMemoryImageZoomFactor * TrackFactor);
                _isInsideUpdateTrackBar = false;
            }
        }

        #endregion
    }
}
