/*
 * Keeps the two edit-icon bitmaps from GridResources in static fields, loading each on first
 * access, so later reads return the same Image instance instead of asking the resource manager
 * again.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using System.Drawing;

  /// <summary>
  /// Haelt die Resourcen im Speicher.
  /// </summary>
  internal static class GridResourcesHolder
  {
    #region ===== properties =====

    public static Image BearbeitenNormal
    {
      get { return _i1 ?? (_i1 = GridResources.grid_icon_bearbeiten); }
    }

    public static Image BearbeitenHover
    {
      get { return _i2 ?? (_i2 = GridResources.grid_icon_bearbeiten_hover); }
    }

    #endregion ===== properties =====

    #region ===== sfields =====

    /// <summary>
    /// Null until the matching property is first read.
    /// </summary>
    private static Image _i1;
    private static Image _i2;

    #endregion ===== sfields =====
  }
}
