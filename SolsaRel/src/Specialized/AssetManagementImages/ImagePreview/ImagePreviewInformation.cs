/*
 * Input for the preview control's Initialize: the file to show, an optional caption, and whether
 * to list file details.
 */
namespace SolsaRel.Specialized.AssetManagementImages.ImagePreview
{

    public class ImagePreviewInformation
    {

        #region Properties

        public string ImageFilePath { get; set; }
        public string Name { get; set; }
        public bool ShowDetails { get; set; }

        #endregion
    }

}
