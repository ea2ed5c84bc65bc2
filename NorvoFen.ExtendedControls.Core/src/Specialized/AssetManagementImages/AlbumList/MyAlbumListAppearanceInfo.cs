/*
 * Property bag for an album list: a font plus text, background and image colours for the normal,
 * hover and selected states.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList
{
    public sealed class MyAlbumListAppearanceInfo
    {
        public Font Font { get; set; }
        public Color NormalTextColor { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color HoverTextColor { get; set; }
        public Color BackColor { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color HoverBackColor { get; set; }
        public Color NormalImageColor { get; set; }
        public Color HoverImageColor { get; set; }
        public Color SelectedImageColor { get; set; }
    }
}
