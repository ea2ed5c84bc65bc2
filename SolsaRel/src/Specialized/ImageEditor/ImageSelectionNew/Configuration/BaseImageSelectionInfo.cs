using System.Drawing;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Configuration
{
    /// <summary>
    /// Info-Klasse für Item im TopSelectioniteratoren-Control
    /// </summary>
    public class BaseImageSelectionInfo
    {
        /// <summary>
        /// Gibt das Bild an das dargestellt werden soll
        /// </summary>
        public Image ThumbnailImage { get; set; }

        
        /// <summary>
        /// Gibt den Tool-Tip an
        /// </summary>
        public string ToolTipText { get; set; }


        /// <summary>
        /// Gibt beliebige zusätzliche Daten an
        /// </summary>
        public object Tag { get; set; }
    }
}
