/*
 * Immutable event data naming the grid row handle and the screen point where a hover menu is to
 * appear.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using System;
  using System.Drawing;

  public class NeedShowHoverMenuEventArgs : EventArgs
  {
    public NeedShowHoverMenuEventArgs(int rowHandle, Point screenPosition)
    {
      RowHandle = rowHandle;
      ScreenPosition = screenPosition;
    }

    #region ===== interface =====

    /// <summary>
    /// Screen coordinates, not grid-client coordinates.
    /// </summary>
    public Point ScreenPosition { get; }

    /// <summary>
    /// Data row only. For screen position only.
    /// </summary>
    public int RowHandle { get; }

    #endregion ===== interface =====
  }
}
