/*
 * A tree list painter whose paint helper is a MyTreeListPaintHelper bound to the same owner, so
 * cell drawing is reported back to that MyTreeList.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public class MyTreeListPainter : TreeListPainter
    {
        private readonly MyTreeList _owner;

        public MyTreeListPainter(MyTreeList owner)
        {
            _owner = owner;
        }

        public override ITreeListPaintHelper CreatePaintHelper()
        {
            return new MyTreeListPaintHelper(_owner);
        }
    }
}
