/*
 * A concrete canvas with no members of its own; all image loading, zooming and centering come from
 * ZoomPanCanvasBase10Comfort and its bases.
 */
using System.Windows.Forms;

namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    /// <summary>
    /// Allow to directly set an in memory content image file. It also could load from path.
    /// </summary>
    public class ZoomPanCanvas : ZoomPanCanvasBase10Comfort
    {
        public ZoomPanCanvas()
        {
        }
    }
}
