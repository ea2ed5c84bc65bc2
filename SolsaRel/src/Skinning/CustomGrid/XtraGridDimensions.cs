/*
 * Shared cell-padding presets in pixels, in Padding's left, top, right, bottom order; the light
 * and wide presets give slightly more space above than below.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using System.Windows.Forms;

  public static class XtraGridDimensions
  {
    public static readonly Padding UserCellPaddingNarrow = new Padding(0, 0, 0, 0);
    public static readonly Padding UserCellPaddingLight = new Padding(3, 6, 3, 5);

    public static readonly Padding UserCellPaddingWide = new Padding(6, 12, 6, 10);
  }
}
