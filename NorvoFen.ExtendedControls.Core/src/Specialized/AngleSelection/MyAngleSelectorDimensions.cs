/*
 * Sizes and colours of the angle selector in the current skin.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.AngleSelection
{
    /// <summary>
    /// A plain settable holder with no defaults or checks, so every Color stays Color.Empty and
    /// every size zero until a skin assigns it.
    /// </summary>
    public sealed class MyAngleSelectorDimensions
    {
        /// <summary>
        /// CircleSize and AngleLineSize are float while InnerSize is int, so only the inner size
        /// holds whole numbers.
        /// </summary>
        public float CircleSize { get; set; }
        public int InnerSize { get; set; }
        public float AngleLineSize { get; set; }

        /// <summary>
        /// Inner, angle line, centre and circle colours each come in normal, hover and pressed
        /// states, and no setter ties one state to another.
        /// </summary>
        public Color InnerColorNormal { get; set; }
        public Color InnerColorPressed { get; set; }
        public Color InnerColorHover { get; set; }
        public Color AngleLineColorNormal { get; set; }
        public Color AngleLineColorHover { get; set; }
        public Color AngleLineColorPressed { get; set; }
        public Color CenterColorNormal { get; set; }
        public Color CenterColorHover { get; set; }
        public Color CenterColorPressed { get; set; }
        public Color CircleColorNormal { get; set; }
        public Color CircleColorHover { get; set; }
        public Color CircleColorPressed { get; set; }
        public Color CanvasBackgroundColor { get; set; }
        /// <summary>
        /// Text and underline colours have a selected state in place of pressed.
        /// </summary>
        public Color TextColorSelected { get; set; }
        public Color TextColorNormal { get; set; }
        public Color TextColorHover { get; set; }
        public Color UnderlineColorSelected { get; set; }
        public Color UnderlineColorNormal { get; set; }
        public Color UnderlineColorHover { get; set; }
    }
}
