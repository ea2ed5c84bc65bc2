/*
 * A tooltip controller that styles itself from the current skin and can cap the width of plain
 * tooltips. Outside design mode, both constructors apply the same font, colours, alignment and
 * wrapping to the normal, title and style appearances. CreateViewInfo keeps the stock layout for
 * super tips. For every other tooltip it uses MyToolTipViewInfo, which reads NormalToolTipMaxWidth
 * back from this controller. DrawString and CalcToolTipSize work as a pair: the text is drawn 8
 * pixels further right, and the box is made 16 pixels wider and 12 pixels taller.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.ToolTip.ViewInfo;
using DevExpress.Utils.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip
{
    public class MyToolTipController : ToolTipController
    {
        public MyToolTipController()
        {
            // In the designer the skin is not applied, so the stock controller appearance is kept.
            if (DesignModeHelper.IsDesignMode)
                return;

            init();
        }

        public MyToolTipController(IContainer container) : base(container)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            init();
        }

        void init()
        {
            // One local routine styles all three appearance objects the same way, so the title,
            // the body and the style cannot drift apart.
            void setAppearance(AppearanceObject ao)
            {
                MyDialogElementAppearanceInfos appInfo = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;

                ao.Font = ProducerSkinManager.Instance.Common.DialogSmallControlFont;
                ao.ForeColor = appInfo.ToolTipTextColor;
                ao.BackColor = appInfo.ToolTipBackgroundColor;
                ao.BorderColor = appInfo.ToolTipBorderColor;
                ao.TextOptions.HAlignment = HorzAlignment.Near;
                ao.TextOptions.VAlignment = VertAlignment.Center;
                // Wrapping is required for the width cap in MyToolTipViewInfo to break long text
                // onto several lines instead of clipping it.
                ao.TextOptions.WordWrap = WordWrap.Wrap;
                // Each Use flag makes its assigned value take effect instead of the inherited
                // default.
                ao.Options.UseBackColor = true;
                ao.Options.UseForeColor = true;
                ao.Options.UseTextOptions = true;
                ao.Options.UseBorderColor = true;
            }

            setAppearance(this.Appearance);
            setAppearance(this.AppearanceTitle);
            setAppearance(this.Style);
            this.ConfigureMetrics();
            this.ToolTipStyle = ToolTipStyle.Windows7;
        }

        /// <summary>
        /// A value of 0 or less means no cap, and the stock text measuring is used.
        /// </summary>
        [DefaultValue(0)]
        public int NormalToolTipMaxWidth { get; set; }

        protected override ToolTipViewInfoBase CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();

            // Super tips keep the stock super-tip layout and never see the width cap.
            if (this.CurrentToolTipType == ToolTipType.SuperTip)
            {
                return new ToolTipViewInfoSuperTip(SuperTooltip);
            }
            else
            {
                return new MyToolTipViewInfo(this);
            }
        }

        protected override void DrawString(GraphicsCache cache, string text, AppearanceObject appearance, Rectangle bounds)
        {
            // Only the text is shifted right, and its width is left as it is. CalcToolTipSize adds
            // 16 to the width, so with this shift the text sits inside an 8-pixel margin on each
            // side.
            bounds.Offset(8, 0);
            base.DrawString(cache, text, appearance, bounds);
        }
    }

    public class MyToolTipViewInfo : ToolTipViewInfo
    {
        /// <summary>
        /// The controller is read on every measurement, so a change to NormalToolTipMaxWidth takes
        /// effect the next time a tooltip is measured.
        /// </summary>
        readonly MyToolTipController _toolTipController;

        public MyToolTipViewInfo(MyToolTipController toolTipController)
        {
            _toolTipController = toolTipController;
        }

        protected override Size CalcTextSize(string text, AppearanceObject appearance)
        {
            var normalToolTipMaxWidth = _toolTipController.NormalToolTipMaxWidth;

            if (normalToolTipMaxWidth <= 0)
            {
                return base.CalcTextSize(text, appearance);
            }

            if (text == string.Empty)
            {
                return Size.Empty;
            }

            // A shared graphics context is taken for measuring and is always released in the
            // finally block, even if measuring throws.
            GraphicsInfo.Default.AddGraphics(null);

            try
            {
                // Text is measured with multi-line formatting at the capped width. For example,
                // with a cap of 200, a long sentence wraps at 200 pixels and its height grows by
                // the number of lines.
                return appearance.CalcTextSize(GraphicsInfo.Default.Cache, appearance.GetStringFormat(TextOptions.DefaultOptionsMultiLine),
                    text, normalToolTipMaxWidth).ToSize();
            }
            finally
            {
                GraphicsInfo.Default.ReleaseGraphics();
            }
        }

        protected override Size CalcToolTipSize()
        {
            var ret = base.CalcToolTipSize();
            // For example, a base size of 120×20 becomes 136×32.
            return new Size(ret.Width + 16, ret.Height + 12);
        }
    }
}
