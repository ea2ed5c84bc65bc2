/*
 * Supplies MyMainFormTreeListPaintHelper as the paint helper, so node images and expand buttons
 * use its colouring.
 */
using DevExpress.XtraTreeList.Painter;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;

public class MyMainFormTreeListPainter : TreeListPainter
{
    public override ITreeListPaintHelper CreatePaintHelper()
    {
        return new MyMainFormTreeListPaintHelper();
    }
}
