/*
 * Two bold label variants, small and large, built the same way: a fixed margin, a font and text
 * colour applied when the control is created, an IsGrayed flag, and, outside design mode,
 * MyLabelControlViewInfo, which draws disabled or grayed text grey. Only the large variant pins
 * ForeColor with an override, so on the small one a colour assigned after creation stays in
 * effect.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomLabelEdit
{
    public class MyLabelSmallBoldControl : LabelControl, IMyLabelControl
    {
        protected override Padding DefaultMargin
        {
            // Padding order is left, top, right, bottom: no left gap, 3 pixels above and below, 8
            // on the right.
            get { return new Padding(0, 3, 8, 3); } //left,...
        }

        public bool IsGrayed { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The font is set after base.OnCreateControl, so it overrides whatever the base
            // applied during creation.
            Appearance.Font = SkinHelper.DialogSmallControlBoldFont;
            ForeColor = SkinHelper.DialogElementTextColor;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return DesignModeHelper.IsDesignMode
                ? base.CreateViewInfo()
                : new MyLabelControlViewInfo(this, this);
        }
    }

    public class MyLargeBoldLabelControl : LabelControl, IMyLabelControl
    {
        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 3, 8, 3); } //left,...
        }

        public bool IsGrayed { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Appearance.Font = SkinHelper.DialogLargeBoldControlFont;
            ForeColor = SkinHelper.DialogElementTextColor;
        }

        /// <summary>
        /// Every read returns the dialog text colour and every write stores that colour instead of
        /// the given value, so neither code nor the designer can change it.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get { return SkinHelper.DialogElementTextColor; }
            set { base.ForeColor = SkinHelper.DialogElementTextColor; }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return DesignModeHelper.IsDesignMode
                ? base.CreateViewInfo()
                : new MyLabelControlViewInfo(this, this);
        }
    }
}
