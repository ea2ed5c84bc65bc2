/*
 * An image list box that takes its default margin from MyTextEdit and, once created, uses the
 * skin's dialog control font.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomListBox.Image
{
    public class MyImageListBoxControl : ImageListBoxControl
    {
        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Font = SkinHelper.DialogNormalControlFont;
        }
    }

}
