using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration
{
    /// <summary>
    /// Beschreibt eine einzelne Item im HeaderSelection-Control.
    /// </summary>
    public class BaseHeaderItemInfo
    {
        /// <summary>
        /// Customdaten für das Element
        /// </summary>
        public object? Tag { get; set; }

        public string Title { get; set; }
        
        /// <summary>
        /// Optionales Vorschaubild.
        /// </summary>
        public Image? ThumbnailImage { get; set; }
    }
}
