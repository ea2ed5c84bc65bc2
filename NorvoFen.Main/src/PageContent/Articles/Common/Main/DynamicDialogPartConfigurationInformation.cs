/*
 * Holds per-owner options; SmallLabelsAboveControls switches the layout to labels stacked above
 * controls.
 */
namespace NorvoFen.Main.PageContent.Articles.Common.Main
{
	public class DynamicDialogPartConfigurationInformation
	{
		public bool SmallLabelsAboveControls { get; set; }
	}
}
