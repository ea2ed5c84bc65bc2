using System.Drawing;
using System.Windows.Forms;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendDimensions;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorIndicator
{
    /// <summary>
    /// Shows the selected colour over a checkerboard, so that its transparency can be seen.
    /// </summary>
    public class ColorIndicatorControl : Panel
    {
        private Color _selectedColor = Color.Empty;

        public ColorIndicatorControl()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                UpdateStyles();
            }
        }

        public Color SelectedColor
        {
            get => _selectedColor;
            set
            {
                _selectedColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            var rect = ClientRectangle;
            using (var brush = new TextureBrush(DimensionInfos.CheckerBoardImage))
            {
                e.Graphics.FillRectangle(brush, rect);
            }

            if (_selectedColor != Color.Empty)
            {
                e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(_selectedColor), rect);
            }

            e.Graphics.DrawRectangle(ProducerSkinManager.Instance.GetUntranslatedPen(DimensionInfos.AreasNormalBorderColor),
                new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 1));
        }
    }
}
