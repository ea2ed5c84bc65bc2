using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration {
	public class BaseLayoutInfo {
		public virtual string Text { get; set; }

		public object Tag { get; set; }

		/// <summary>
		/// Kann null sein.
		/// </summary>
		/// <value>The image no variants.</value>
		public Image NoVariantsImage { get; set; }

		/// <summary>
		/// Kann null sein.
		/// </summary>
		public Image OverlayImage { get; set; }

		/// <summary>
		/// Kann null sein.
		/// </summary>
		public virtual Image PreviewImageLarge { get; set; }

		public BadgeKind BadgeKind { get; set; }
	}
}
