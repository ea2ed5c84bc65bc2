/*
 * Describes one layout variant by color, text, large preview image and a caller-owned Tag; the
 * text and image can be overridden.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration
{
	public class BaseVariantInfo
	{
		public Color Color { get; set; }

		public object Tag { get; set; }

		public virtual string Text { get; set; }
		
		public virtual Image PreviewImageLarge { get; set; }
	}
}
