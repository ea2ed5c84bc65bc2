/*
 * Plain holder for the display strings of one image file: type, dimensions, size and date.
 */
namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{

    public class ImageFileInformation
    {

        public string Type { get; set; }

        public string Dimensions { get; set; }

        public string Size { get; set; }

        public string Date { get; set; }

    }

}
