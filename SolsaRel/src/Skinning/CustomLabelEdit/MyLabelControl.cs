/*
 * The regular-size label that MyLabelBoldControl builds on. Its text colour comes from
 * MyForeColor, which the constructor sets to the dialog text colour and OnCreateControl copies
 * into ForeColor, so the value in MyForeColor before creation is the one shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomLabelEdit
{
    public class MyLabelControl : LabelControl, IMyLabelControl
    {
        public MyLabelControl()
        {
            MyForeColor = SkinHelper.DialogElementTextColor;
        }

        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 3, 8, 3); } //left,...
        }

        public bool IsGrayed { get; set; }


        /// <summary>
        /// Hidden from the designer and not serialized, so a different colour must be set in code
        /// before the control is created.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color MyForeColor { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Appearance.Font = SkinHelper.DialogNormalControlFont;
            ForeColor = MyForeColor;
        }
        
        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return DesignModeHelper.IsDesignMode
                ? base.CreateViewInfo()
                : new MyLabelControlViewInfo(this, this);
        }
    }
}
