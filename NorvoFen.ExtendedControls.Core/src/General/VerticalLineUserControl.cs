/*
 * A vertical separator line in dialogs, one pixel wide and drawn down the middle of the control,
 * in the skin's separator colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.General
{
    [Designer(typeof(VerticalLineUserControlCustomerDesigner))]
    public class VerticalLineUserControl : UserControl
    {
        public VerticalLineUserControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode) return;

            var color = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.SingleSeparatorLineInDialogs;
            e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(color), Width / 2, 0, 1, Height);
        }
    }
}
