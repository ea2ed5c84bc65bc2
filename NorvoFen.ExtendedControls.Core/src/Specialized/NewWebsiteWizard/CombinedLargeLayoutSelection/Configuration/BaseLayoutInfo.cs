/*
 * Describes one selectable layout supplied by the caller: display text, a caller-owned Tag, two
 * images and the variants that belong to it.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration
{
	public class BaseLayoutInfo
	{
		/// <summary>
		/// Anzeigename des Layouts
		/// </summary>
		public string Text { get; set; }

		public object Tag { get; set; }

		public Image NoVariantsImage { get; set; }

		public Image OverlayImage { get; set; }

		public BaseVariantInfo[] VariantInfos { get; set; }
	}
}
