/*
 * A large, regular-weight label. It has the standard margin, an IsGrayed flag and the grey
 * painting view info, and outside design mode it gets the large dialog font. Its ForeColor is
 * fixed by an override to the dialog text colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomLabelEdit
{
    public class MyLargeLabelControl : LabelControl, IMyLabelControl
    {
        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 3, 8, 3); } //left,...
        }

        public bool IsGrayed { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Appearance.Font = SkinHelper.DialogLargeControlFont;
            ForeColor = SkinHelper.DialogElementTextColor;
        }

        /// <summary>
        /// Reads always return the dialog text colour and writes store it whatever value is passed,
        /// so the colour set in OnCreateControl cannot be changed.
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
