/*
 * A plain set of colors, font, sizes and a skin element name that the buttons read through
 * Owner.Dimensions. It has no defaults and no checks, so Font and SkinElementName stay null until
 * they are set.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection
{
    using System.Drawing;
    public class MyPageTemplatesDimensions
    {
        public Color BackColor { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SeparatorColor { get; set; }
        public Color SelectedNormalTextColor { get; set; }
        public Color SelectedHoverTextColor { get; set; }
        public Color UnselectedNormalTextColor { get; set; }
        public Color UnselectedHoverTextColor { get; set; }
        public Font Font { get; set; }
        public int GlobalHeight { get; set; }
        public int GlobalPaddingX { get; set; }
        public int GlobalPaddingY { get; set; }
        /// <summary>
        /// This value is used directly as each button's Height.
        /// </summary>
        public int SelectedHeight { get; set; }
        public int SelectedPaddingX { get; set; }
        /// <summary>
        /// A value above zero fixes every button's width; zero or less means the measured text
        /// width plus twice SelectedPaddingX.
        /// </summary>
        public int SelectedWidth { get; set; }
        public int ItemDistanceX { get; set; }
        public int ItemDistanceY { get; set; }
        public string SkinElementName { get; set; }
        public Point InternalCaptionOffset { get; set; }
        public Point InternalImageOffset { get; set; }
    }
}
