/*
 * A BaseLayoutInfo entry that carries only an image, set from its constructor argument, with no
 * layout behind it.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Helper
{
    internal class GuiMoreLayoutsInfo : BaseLayoutInfo
    {
        public GuiMoreLayoutsInfo(Image image)
        {
            LayoutImage = image;
        }
    }
}
