/*
 * Button painter for the button editor that, outside the designer, takes text colors from
 * SkinHelper and looks up button skin elements under a prefixed name.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;

namespace SolsaRel.Skinning.CustomButtonEdit
{

    public class MyButtonEditSkinEditorButtonPainter : SkinEditorButtonPainter
    {
        public MyButtonEditSkinEditorButtonPainter(DevExpress.Skins.ISkinProvider provider)
            : base(provider)
        {
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetForeColor(e);
            }

            // Buttons that are not hot use the dialog text color, and hot buttons use the text
            // edit background color.
            if (!e.State.HasFlag(ObjectState.Hot))
            {
                return SkinHelper.DialogElementTextColor;
            }
            else
            {
                return SkinHelper.TextEditBackgroundColor;
            }
        }

        protected override DevExpress.Skins.SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetSkinElement(e, kind);
            }

            var baseResult = base.GetSkinElement(e, kind);
            // The base element's name gets the "ZetaEditors" prefix and is looked up in the
            // editors skin of the same provider, so each stock button element maps to a same-named
            // custom one.
            var res = "ZetaEditors" + baseResult.ElementName;
            return EditorsSkins.GetSkin(Provider)[res];
        }
    }
}
