using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Configuration
{
    /// <summary>
    /// Common chareacteristics of widget information.
    /// </summary>
    public class BaseWidgetInfo
    {
        /// <summary>
        /// Used for identification, can be anything.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Displays the widget text, if available.
        /// </summary>
        public virtual string Text { get; set; }

        /// <summary>
        /// Displays the widget image, if available.
        /// <para>
        /// If <see cref="SvgImage"/> is used, this property is neglected.
        /// </para>
        /// </summary>
        public virtual Image BitmapImage { get; set; }

        /// <summary>
        /// Displays the widget image, if available.
        /// </summary>
        public virtual byte[] SvgImage { get; set; }

        /// <summary>
        /// Used when displaying the image from <see cref="SvgImage"/>..
        /// <para>
        /// Normally you can use <see cref="DevExpress.Utils.Svg.SvgImage"/>
        /// to detect the dimensions of an image.
        /// </para>
        /// <para>
        /// But you cannot do this without having the DevExpress dll.
        /// </para>
        /// <para>
        /// This way you can construct a SvgImage array without doing it.
        /// </para>
        /// </summary>
        public virtual System.Drawing.Size? SvgImageSize { get; set; }
    }
}
