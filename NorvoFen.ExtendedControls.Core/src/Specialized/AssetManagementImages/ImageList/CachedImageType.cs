/*
 * Cached image kinds with explicit values, so reordering the members keeps their numbers.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
    public enum CachedImageType
    {
        Thumbnail = 0,
        SmallIcon = 1,
        LargeIcon = 2,
    }
}
