/*
 * Makes label text turn grey. The skinned labels create MyLabelControlViewInfo, and after each
 * painter update it replaces the base view info's label painter with MyLabelControlObjectPainter.
 * On every text draw that painter checks the owning control: DisabledTextColor if it is disabled,
 * GrayedTextColor if it implements IMyLabelControl with IsGrayed set, and otherwise the
 * appearance's own colour.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomLabelEdit
{
    public class MyLabelControlObjectPainter : DevExpress.XtraEditors.Drawing.LabelControlSkinObjectPainter
    {
        private readonly System.Windows.Forms.Control _ownerControl;

        public MyLabelControlObjectPainter(DevExpress.Skins.ISkinProvider skinProvider, System.Windows.Forms.Control ownerControl)
            : base(skinProvider)
        {
            _ownerControl = ownerControl;
        }

        protected override void DrawSimpleString(LabelInfoArgs le)
        {
            // Disabled takes priority, so a label that is both disabled and grayed gets
            // DisabledTextColor.
            if (!_ownerControl.Enabled)
            {
                le.PaintAppearance.ForeColor = SkinHelper.DisabledTextColor;
            }
            else
            {
                var myLabelControl = _ownerControl as IMyLabelControl;
                // A control that does not implement IMyLabelControl is never grayed here.
                if ((myLabelControl != null) && myLabelControl.IsGrayed)
                {
                    le.PaintAppearance.ForeColor = SkinHelper.GrayedTextColor;
                }
            }

            base.DrawSimpleString(le);
        }
    }

    public class MyLabelControlViewInfo : LabelControlViewInfo
    {
        private readonly System.Windows.Forms.Control _ownerControl;

        public MyLabelControlViewInfo(BaseStyleControl obj, System.Windows.Forms.Control ownerControl)
            : base(obj)
        {
            _ownerControl = ownerControl;
        }

        protected override void UpdatePainters()
        {
            base.UpdatePainters();
            // The private field "labelPainter" is written by reflection. This runs after
            // base.UpdatePainters, so the custom painter is the one left in the field.
            General.ReflectionHelpers.SetField<DevExpress.XtraEditors.Drawing.LabelControlObjectPainter>(this, "labelPainter", new MyLabelControlObjectPainter(LookAndFeel.ActiveLookAndFeel, _ownerControl));
        }
    }
}
