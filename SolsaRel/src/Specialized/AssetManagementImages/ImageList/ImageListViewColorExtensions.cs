/*
 * Copies the skin's image list appearance into the Manina colour set of an
 * AssetManagementImageList. It starts from ImageListViewColor.Default, so any colour not assigned
 * here keeps that default. Selected, hover and unfocused items all take the selected-item border
 * and background, so a hovered item looks like a selected one. Column headers take the caption
 * colours, with the same value at both ends of each gradient, which gives a flat fill. The change
 * takes effect only when the finished set is assigned to Colors on the last line.
 */
using Manina.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{
    internal static class ImageListViewColorExtensions
    {
        public static void SetColors(this AssetManagementImageList imageListView)
        {
            ImageListViewColor colors = ImageListViewColor.Default;
            var info = SkinHelper.ImageListAppearanceInfo;

            // The control background and the item background both come from
            // GetAlternativeBackColor.
            colors.ControlBackColor = imageListView.GetAlternativeBackColor();
            colors.SelectionRectangleBorderColor = info.SelectionRectangleBorderColor;
            colors.SelectionRectangleColor1 = info.SelectionRectangleBackgroundColor;

            colors.BackColor = imageListView.GetAlternativeBackColor();
            colors.ForeColor = info.CaptionTextColor;

            colors.SelectedForeColor = info.SelectedCaptionTextColor;
            colors.UnFocusedForeColor = info.SelectedCaptionTextColor;

            colors.SelectedBorderColor = info.SelectedItemRectangleBorderColor;
            colors.SelectedColor1 = info.SelectedItemRectangleBackgroundColor;

            colors.HoverBorderColor = info.SelectedItemRectangleBorderColor;
            colors.HoverColor1 = info.SelectedItemRectangleBackgroundColor;

            colors.UnFocusedBorderColor = info.SelectedItemRectangleBorderColor;
            colors.UnFocusedColor1 = info.SelectedItemRectangleBackgroundColor;

            
            colors.ColumnHeaderForeColor = info.CaptionTextColor;
            colors.ColumnHeaderBackColor1 = info.CaptionBackgroundColor;
            colors.ColumnHeaderBackColor2 = info.CaptionBackgroundColor;
            colors.ColumnHeaderHoverColor1 = info.CaptionBackgroundHoverColor;
            colors.ColumnHeaderHoverColor2 = info.CaptionBackgroundHoverColor;
            imageListView.Colors = colors;
        }
    }
}
