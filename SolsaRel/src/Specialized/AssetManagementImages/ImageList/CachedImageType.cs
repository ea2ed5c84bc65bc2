/*
 * Three cached image kinds; Thumbnail is 0 and so the default value.
 */
namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{
	public enum CachedImageType
	{
		Thumbnail,
		SmallIcon,
		LargeIcon,
	}
}
