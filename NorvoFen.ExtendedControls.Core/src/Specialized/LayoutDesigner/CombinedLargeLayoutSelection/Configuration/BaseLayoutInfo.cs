using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration
{
	/// <summary>
	/// One layout tile of the layout designer's layout bar.
	/// </summary>
	public class BaseLayoutInfo
	{
		/// <summary>
		/// Anzeigename des Layouts
		/// </summary>
		public string Text { get; set; }

		public object Tag { get; set; }

		/// <summary>
		/// Preview of the layout; the tile falls back to NoVariantsImage when it is null.
		/// </summary>
		public Image LayoutImage { get; set; }

		public Image NoVariantsImage { get; set; }

		/// <summary>
		/// Drawn at the top right corner of the preview (the licence banner).
		/// </summary>
		public Image OverlayImage { get; set; }

		/// <summary>
		/// Drawn over the whole preview (the scope marker).
		/// </summary>
		public Image OverlayImage2 { get; set; }

		/// <summary>
		/// Identifies the layout for SelectLayoutByUniqueID.
		/// </summary>
		public long UniqueID { get; set; }
	}
}
