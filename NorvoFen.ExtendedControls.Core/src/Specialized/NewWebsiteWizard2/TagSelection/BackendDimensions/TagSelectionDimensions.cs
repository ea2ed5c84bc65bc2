/*
 * Pixel constants for the tag list layout. BackendNodeHelper.RefillCache reads them to place rows,
 * arrows, text and info icons. Several are negative and are added, so they shift leftwards:
 * ArrowToTextOffsetX (-13) puts the arrow left of the text. InfoIconRightOffsetX (-23) is
 * subtracted, so it shifts the icon 23 pixels to the right.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;

internal static class TagSelectionDimensions
{
  #region Static Data Members

  /// <summary>
  /// TextStartOffsetX plus ArrowToTextOffsetX gives the left edge of an indent-0 row, 20 - 13 = 7
  /// pixels.
  /// </summary>
  public const int TextStartOffsetX = 20;
  public const int TextStartOffsetY = 26;
  public const int MarginRight = 23;
  public const int ArrowToTextOffsetX = -13;
  public const int ArrowToTextOffsetY = 7;

    public static readonly Size ArrowImageSize = new(12, 12);

  public const int InfoIconRightOffsetX = -23;
  public const int InfoIconOffsetY = 5;

  public static readonly Size InfoImageSize = new(16, 16);

  public const int FilterTextBoxOffsetLeft = 3;
  public const int FilterTextBoxOffsetRight = 0;
  public const int FilterTextBoxMarginTop = 9;
  public const int FilterTextBoxMarginBottom = 12;

  public const int DistanceYBetweenRootNodes = 8;
  public const int DistanceYBetweenMainTags = 8;
  public const int DistanceYAfterLastMainTag = -8;
  public const int DistanceYBetweenMainAndFirstChildTag = 8;
  public const int DistanceYBetweenChildTags = 0;
  public const int DistanceYBetweenLastChildAndNextMainTag = 8;
  public const int DistanceYAfterLastChildTag = 0;

  public const int ChildTagAdditionalXOffset = 12;
  public const int ImportTextAdditionalXOffset = 0;

  public const int VerticalSeparatorDistanceYBefore = 34;
  public const int VerticalSeparatorDistanceYAfter = 26;
  public const int VerticalSeparatorDistanceXRight = 20;


  /// <summary>
  /// The base row height. Both selection rectangle heights are defined from it, so changing it
  /// changes them too.
  /// </summary>
  public const int OneItemHeight = 28;

  public const int SelectionRectHeightMain = OneItemHeight;
  public const int SelectionRectHeightChild = OneItemHeight;

  public const int IndentPerLevelInX = 13;

  public const int SelectionIndicatorWidth = 3;

  public const float NormalNodeSelectionOffsetY = -0.5f;
  public const float FilterTextBoxSelectionOffsetY = +0.5f;

  public const int SelectionYMinimumAddSize = 1;

  #endregion
}
