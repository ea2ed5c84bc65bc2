/*
 * Holds whether the colour picker closed with OK, and its colour.
 */
using System.Drawing;

namespace NorvoFen.Main.ColorSelection
{
  sealed class ColorSelectionDialogResult
  {
    public bool ClosedWithOK { get; set; }

    public Color? SelectedColor { get; set; }
  }
}
