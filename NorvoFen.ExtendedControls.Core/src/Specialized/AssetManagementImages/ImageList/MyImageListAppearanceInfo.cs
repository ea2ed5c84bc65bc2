/*
 * A plain settings bag of fonts, colors and flags for image list captions, selection rectangles,
 * items and the details view. It has no logic, so until assigned each Font is null, each Color is
 * Color.Empty and each flag is false.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
   public class MyImageListAppearanceInfo
   {

      // ----- ----- Fields ----- -----

      public Font CaptionFont { get; set; }
      /// <summary>
      /// SetColors uses this for item text and for column header text.
      /// </summary>
      public Color CaptionTextColor { get; set; }
      /// <summary>
      /// SetColors also applies this to unfocused items.
      /// </summary>
      public Color SelectedCaptionTextColor { get; set; }

      public Color DefaultImageColor { get; set; }
      public Color ErrorImageColor { get; set; }

      public Font DescriptionFont { get; set; }

      public Color DescriptionTextColor { get; set; }
      public Color SelectedDescriptionTextColor { get; set; }

      public Color UnFocusedBorderColor { get; set; }

      /// <summary>
      /// SetColors maps this pair to the list's drag-selection rectangle border and fill.
      /// </summary>
      public Color SelectionRectangleBorderColor { get; set; }
      public Color SelectionRectangleBackgroundColor { get; set; }
      /// <summary>
      /// SetColors reuses this pair for selected, hovered and unfocused items.
      /// </summary>
      public Color SelectedItemRectangleBorderColor { get; set; }
      public Color SelectedItemRectangleBackgroundColor { get; set; }

      public Font DetailsHeaderFont { get; set; }
      public Font DetailsFont { get; set; }

      public Color DetailsHeaderBorderColor { get; set; }

      /// <summary>
      /// SetColors uses these for the column header background, normal and hovered.
      /// </summary>
      public Color CaptionBackgroundColor { get; set; }
      public Color CaptionBackgroundHoverColor { get; set; }

      // --- --- --- Details Settings --- --- ---

      public bool DetailsWantAlternatingRows { get; set; }
      /// <summary>
      /// This flag and DetailsWantAlternatingRows default to false unless a skin sets them.
      /// </summary>
      public bool DetailsWantDrawHover { get; set; }

      public Color DetailsContentSelectedBackgroundColor { get; set; }
      public Color DetailsContentHoverBackgroundColor { get; set; }

      public Color DetailsOverallBackgroundColor { get; set; }

      public Color DetailsContentNormalBackgroundColor { get; set; }
      public Color DetailsContentNormalAlternatingBackgroundColor { get; set; }

      public Color DetailsContentNormalForegroundColor { get; set; }
      public Color DetailsContentSelectedForegroundColor { get; set; }
      public Color DetailsContentDisabledForegroundColor { get; set; }

      public Color DetailsLineColorBetweenRows { get; set; }


      // ----- ----- Constructor ----- -----

      public MyImageListAppearanceInfo()
      {
      }
   }
}
