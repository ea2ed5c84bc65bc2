/*
 * Copies the current skin's image list colors onto an AssetManagementImageList. SetColors starts
 * from ImageListViewColor.Default, overwrites the control, selection, hover, unfocused and column
 * header colors, then assigns the whole set to the control's Colors property. Skin values are read
 * once per call, so a later skin change shows only after another call.
 */
using Manina.Windows.Forms;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
   internal static class ImageListViewColorExtensions
   {

      public static void SetColors(this AssetManagementImageList imageListView)
      {
         ImageListViewColor colors = ImageListViewColor.Default;
         MyImageListAppearanceInfo ai = ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo;

         // Both background colors come from the list's own alternative back color, not from the
         // skin's appearance info.
         colors.ControlBackColor = imageListView.GetAlternativeBackColor();
         colors.SelectionRectangleBorderColor = ai.SelectionRectangleBorderColor;
         colors.SelectionRectangleColor1 = ai.SelectionRectangleBackgroundColor;
         colors.BackColor = imageListView.GetAlternativeBackColor();
         colors.ForeColor = ai.CaptionTextColor;
         colors.SelectedForeColor = ai.SelectedCaptionTextColor;
         // Unfocused items reuse the selected colors. Hover and unfocused borders and fills
         // likewise reuse the selected item rectangle pair, so hovered, selected and
         // unfocused-selected items are drawn alike.
         colors.UnFocusedForeColor = ai.SelectedCaptionTextColor;
         colors.SelectedBorderColor = ai.SelectedItemRectangleBorderColor;
         colors.SelectedColor1 = ai.SelectedItemRectangleBackgroundColor;
         colors.HoverBorderColor = ai.SelectedItemRectangleBorderColor;
         colors.HoverColor1 = ai.SelectedItemRectangleBackgroundColor;
         colors.UnFocusedBorderColor = ai.SelectedItemRectangleBorderColor;
         colors.UnFocusedColor1 = ai.SelectedItemRectangleBackgroundColor;
         colors.ColumnHeaderForeColor = ai.CaptionTextColor;
         // Each header color pair gets the same skin value for both entries.
         colors.ColumnHeaderBackColor1 = ai.CaptionBackgroundColor;
         colors.ColumnHeaderBackColor2 = ai.CaptionBackgroundColor;
         colors.ColumnHeaderHoverColor1 = ai.CaptionBackgroundHoverColor;
         colors.ColumnHeaderHoverColor2 = ai.CaptionBackgroundHoverColor;

         imageListView.Colors = colors;
      }
   }
}
