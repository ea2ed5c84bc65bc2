/*
 * A small, regular-weight label. It has the standard margin, an IsGrayed flag and the grey
 * painting view info, and it gets the small dialog font and the dialog text colour when created; a
 * colour set later stays in effect.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomLabelEdit
{
    public class MyLabelSmallControl : LabelControl, IMyLabelControl
    {
        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 3, 8, 3); } //left,...
        }

        public bool IsGrayed { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Appearance.Font = SkinHelper.DialogSmallControlFont;
            ForeColor = SkinHelper.DialogElementTextColor;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return DesignModeHelper.IsDesignMode
                ? base.CreateViewInfo()
                : new MyLabelControlViewInfo(this, this);
        }
    }
}
