/*
 * Carries the background color used for drawing the layout selection.
 */
using System.Drawing;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions
{
	public sealed class AppearanceInfos
	{
		public Color BackgroundColor { get; set; }
	}
}
