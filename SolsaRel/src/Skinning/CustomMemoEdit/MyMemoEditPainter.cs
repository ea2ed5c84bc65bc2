/*
 * An empty memo painter subclass that is registered as the painter of the custom memo editor.
 */
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomMemoEdit
{
    public class MyMemoEditPainter : MemoEditPainter
    {
    }
}
