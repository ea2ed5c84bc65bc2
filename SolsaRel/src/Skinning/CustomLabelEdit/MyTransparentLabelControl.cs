/*
 * Turns a LinkLabel into a plain transparent label. The background is pinned to transparent and
 * the text to the dialog colour. All link colours except the disabled one are the text colour, the
 * cursor is an arrow, there is no underline and the link area is empty. doSet runs in the
 * constructor and both before and after base.OnCreateControl, so anything set during base creation
 * is overwritten again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomLabelEdit
{
    public class MyTransparentLabelControl : LinkLabel
    {
        public MyTransparentLabelControl()
        {
            doSet();
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return Color.Transparent; }
            set { base.BackColor = Color.Transparent; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get { return SkinHelper.DialogElementTextColor; }
            set { base.ForeColor = SkinHelper.DialogElementTextColor; }
        }

        private void doSet()
        {
            ForeColor = SkinHelper.DialogElementTextColor;
            BackColor = Color.Transparent;

            LinkColor = SkinHelper.DialogElementTextColor;
            DisabledLinkColor = SkinHelper.DisabledTextColor;
            ActiveLinkColor = SkinHelper.DialogElementTextColor;
            VisitedLinkColor = SkinHelper.DialogElementTextColor;
            Cursor = Cursors.Arrow;
            LinkBehavior = LinkBehavior.NeverUnderline;
            // Start 0 and length 0: no characters form a link, so the text never acts as one.
            LinkArea = new LinkArea(0, 0);
        }

        protected override void OnCreateControl()
        {
            doSet();
            base.OnCreateControl();
            doSet();
        }
    }
}
