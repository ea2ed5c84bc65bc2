/*
 * Lets the user type a crop width and height in two spin editors and keeps them tied to the
 * selected crop ratio. Each edit restarts a per-field timer. When that timer ticks, the core
 * handler clamps the value to the editor's limits and stores it. It then derives the other side
 * from the ratio's width-to-height factor, pushes both values back into the editors through
 * PerformUpdateUI and raises ValueChanged. The _insideUpdateUI counter is shared by all these
 * paths, so values written by code do not start another round. Initialize supplies the image size
 * that bounds both editors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ImageEditing.UI.UIImageOperations;
using NorvoFen.ImageEditing.UI.UIImageOperations.ReferencedGraphics.Handling;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Crop
{
    public partial class CropHeaderSizeInputControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Re-entry counter: while it is above zero, the edit handlers, timer ticks and DoUpdateUI
        /// return at once, so editor values set by code are not taken as user input.
        /// </summary>
        private int _insideUpdateUI;
        private CropRatio _cropRatio;
        /// <summary>
        /// Last accepted width and height; DoUpdateUI copies these into the editors.
        /// </summary>
        private float _currentWidth;
        private float _currentHeight;
        /// <summary>
        /// Image size passed to Initialize; adjustMaxValues uses it to cap both editors, and it is
        /// zero until Initialize runs.
        /// </summary>
        private SizeF _initialDimensions;
        public event EventHandler ValueChanged;

        public CropHeaderSizeInputControl()
        {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode == false)
            {
                // Debounce delay is the system hover time but never under 400 ms, so a quick run
                // of spin clicks or keystrokes ends in a single recalculation.
                var interval = Math.Max(SystemInformation.MouseHoverTime, 400);

                widthTimer.Interval = interval;
                heightTimer.Interval = interval;

                widthControl.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
                heightControl.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            }
        }

        /// <summary>
        /// Always reports the skin's dialog footer color; the setter ignores the passed value and
        /// applies that same color.
        /// </summary>
        public override Color BackColor
        {
            get => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogFooterBackgroundColor;
            set => base.BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogFooterBackgroundColor;
        }

        /// <summary>
        /// Refreshes the editors, then recomputes the maxima, since a fixed ratio can lower one of
        /// them.
        /// </summary>
        public void SetCropRatio(CropRatio value)
        {
            _cropRatio = value;
            PerformUpdateUI();

            adjustMaxValues();
        }

        /// <summary>
        /// Caps width at the image width, and height at whatever that width allows under the ratio;
        /// if that height is too tall, height is capped at the image height and the width cap
        /// shrinks by the same excess. Example: 1200×600 at 16:9 gives 675 &gt; 600, so the height
        /// max is 600, the factor is 675/600 = 1.125 and the width max is 1200/1.125 ≈ 1066.7.
        /// </summary>
        private void adjustMaxValues()
        {
            widthControl.Properties.MaxValue = (decimal)_initialDimensions.Width;

            var factor = getFactor();

            // With a free ratio, each side is bounded only by the image.
            if (factor == null)
                heightControl.Properties.MaxValue = (decimal)_initialDimensions.Height;
            else
            {
                var maxHeight = widthControl.Properties.MaxValue / (decimal)factor.Value;

                if (maxHeight > (decimal)_initialDimensions.Height)
                {
                    heightControl.Properties.MaxValue = (decimal)_initialDimensions.Height;

                    var maxWidthFactor = (float)maxHeight / _initialDimensions.Height;
                    widthControl.Properties.MaxValue /= (decimal)maxWidthFactor;
                }
                else
                    heightControl.Properties.MaxValue = maxHeight;
            }
        }

        /// <summary>
        /// Copies the stored size into both editors, unless the update is filtered out or another
        /// update is already running.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode) return;

            if (UuiController.ShouldProcess(information) == false)
                return;

            if (_insideUpdateUI > 0)
                return;

            _insideUpdateUI++;

            widthControl.Value = (decimal)_currentWidth;
            heightControl.Value = (decimal)_currentHeight;

            _insideUpdateUI--;
        }

        public void Initialize(SizeF initialDimensions)
        {
            _initialDimensions = initialDimensions;
            adjustMaxValues();
        }

        private void doSetCurrentWidth(float width)
        {
            _currentWidth = width;
        }

        private void doSetCurrentHeight(float height)
        {
            _currentHeight = height;
        }

        public SizeF EnteredSize
        {
            get { return new SizeF(_currentWidth, _currentHeight); }
            // Stores both sides as given, with no clamping and no ratio applied, then shows them.
            set
            {
                doSetCurrentWidth(value.Width);
                doSetCurrentHeight(value.Height);
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Ignores changes made while an update is running; otherwise it hands the work to the
        /// width timer.
        /// </summary>
        private void widthControl_EditValueChanged(object sender, EventArgs e)
        {
            if (_insideUpdateUI > 0)
                return;

            _insideUpdateUI++;
            doWidthValueChanged();
            _insideUpdateUI--;
        }

        private void heightControl_EditValueChanged(object sender, EventArgs e)
        {
            if (_insideUpdateUI > 0)
                return;

            _insideUpdateUI++;
            doHeightValueChanged();
            _insideUpdateUI--;
        }

        /// <summary>
        /// Stop followed by Start resets the countdown, so only the last edit of a burst reaches
        /// the tick.
        /// </summary>
        private void doWidthValueChanged()
        {
            widthTimer.Stop();
            widthTimer.Start();
        }

        private void doHeightValueChanged()
        {
            heightTimer.Stop();
            heightTimer.Start();
        }

        /// <summary>
        /// Clamps the typed width into the editor's range and writes it back if it changed. For a
        /// fixed ratio it then sets height = width / factor; for example, 4:3 with width 800 gives
        /// height 600. ValueChanged is raised even when nothing is stored.
        /// </summary>
        private void coreDoWidthValueChanged()
        {
            if (_insideUpdateUI > 0)
                return;

            _insideUpdateUI++;

            var newWidth = widthControl.Value;
            var maxWidth = widthControl.Properties.MaxValue;
            var minWidth = widthControl.Properties.MinValue;

            if (newWidth > maxWidth)
            {
                newWidth = maxWidth;
                widthControl.Value = newWidth;
            }

            if (newWidth < minWidth)
            {
                newWidth = minWidth;
                widthControl.Value = newWidth;
            }

            if (newWidth >= 1)
            {
                doSetCurrentWidth((float)newWidth);

                var factor = getFactor();

                if (factor != null)
                    doSetCurrentHeight((float)(newWidth / (decimal)factor.Value));

                PerformUpdateUI();
            }

            ValueChanged?.Invoke(this, EventArgs.Empty);

            _insideUpdateUI--;
        }

        /// <summary>
        /// Mirrors the width path with width = height × factor, so 4:3 with height 300 gives width
        /// 400.
        /// </summary>
        private void coreDoHeightValueChanged()
        {
            if (_insideUpdateUI > 0)
                return;

            _insideUpdateUI++;

            var newHeight = heightControl.Value;
            var maxHeight = heightControl.Properties.MaxValue;
            var minHeight = heightControl.Properties.MinValue;

            if (newHeight > maxHeight)
            {
                newHeight = maxHeight;
                heightControl.Value = newHeight;
            }

            if (newHeight < minHeight)
            {
                newHeight = minHeight;
                heightControl.Value = newHeight;
            }

            if (newHeight >= 1)
            {
                doSetCurrentHeight((float)newHeight);

                var factor = getFactor();

                if (factor != null)
                    doSetCurrentWidth((float)(newHeight * (decimal)factor.Value));

                PerformUpdateUI();
            }

            ValueChanged?.Invoke(this, EventArgs.Empty);

            _insideUpdateUI--;
        }

        /// <summary>
        /// Returns the ratio's width-to-height factor, or null when both sides are free; an
        /// unlisted ratio throws.
        /// </summary>
        private float? getFactor()
        {
            switch (_cropRatio)
            {
                case CropRatio.Custom:
                case CropRatio.Ellipse:
                    return null;
                case CropRatio.Square:
                case CropRatio.Circle:
                    return 1.0f;
                case CropRatio.Ratio3To2:
                    return (3.0f / 2.0f);
                case CropRatio.Ratio4To3:
                    return (4.0f / 3.0f);
                case CropRatio.Ratio16To9:
                    return (16.0f / 9.0f);
                default:
                    throw new ArgumentOutOfRangeException(nameof(_cropRatio), _cropRatio, null);
            }
        }

        /// <summary>
        /// Stops first so each burst fires once, and skips the work if the control has no handle
        /// yet or an update is in progress.
        /// </summary>
        private void widthTimer_Tick(object sender, EventArgs e)
        {
            widthTimer.Stop();

            if (IsHandleCreated == false)
                return;

            if (_insideUpdateUI > 0)
                return;

            coreDoWidthValueChanged();
        }

        private void heightTimer_Tick(object sender, EventArgs e)
        {
            heightTimer.Stop();

            if (IsHandleCreated == false)
                return;

            if (_insideUpdateUI > 0)
                return;

            coreDoHeightValueChanged();
        }
    }
}
