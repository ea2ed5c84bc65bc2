/*
 * Outcome of a preview refresh, which tells whether page rendering took place.
 */
namespace NorvoFen.Main.UI.Main.AreaSection.General
{
	public enum PreviewUpdateResult
	{
		PreviewUpdatedWithPageRendering,
		PreviewUpdatedWithoutPageRendering,
		PreviewNotUpdated
	}
}
