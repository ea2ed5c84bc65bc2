/*
 * Grid-wide layout values: a uniform 10-pixel cell padding, created anew on each read, and the
 * bold dialog font from the common skin settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomPropertyGrid;

internal static class MyMainFormPropertyGridConfiguration
{
    public static Padding UserCellPadding => new(10);

    public static Font GroupFont => NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont;
}
