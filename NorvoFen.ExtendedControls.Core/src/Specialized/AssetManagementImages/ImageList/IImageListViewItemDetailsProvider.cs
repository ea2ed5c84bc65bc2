/*
 * An implementer only has to supply a single read-only Details string for the details views.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
    /// <summary>
    /// If implemented this interface implies, that the user object
    /// can be displayed in dedicated details view modes. 
    /// </summary>
    public interface IImageListViewItemDetailsProvider
    {
        string Details { get; }
    }
}
