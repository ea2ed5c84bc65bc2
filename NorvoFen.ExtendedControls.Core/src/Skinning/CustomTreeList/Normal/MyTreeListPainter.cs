/*
 * A tree list painter whose paint helper colors each node cell's text with the skin's selected or
 * normal foreground color. The selected color is used when the owning MyTreeList reports the node
 * as selected.
 */
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal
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

    public class MyTreeListPaintHelper : TreeListPaintHelper
    {
        private readonly MyTreeList _owner;

        public MyTreeListPaintHelper(MyTreeList owner)
        {
            _owner = owner;
        }

        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            // IsSelectedNode also counts focused nodes, so a focused node gets the selected
            // foreground color. The color is set before base.DrawNodeCell so that the base drawing
            // uses it.
            e.Appearance.ForeColor = _owner.IsSelectedNode(e.Node) ?
                    ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.SelectedItemForegroundColor :
                    ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalForegroundColor;

            base.DrawNodeCell(e);
        }
    }
}
