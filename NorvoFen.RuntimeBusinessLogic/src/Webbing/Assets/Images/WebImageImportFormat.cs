namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	/// <summary>The format an imported image is written in.</summary>
	public enum ImageImportDestinationFormat
	{
		/// <summary>The source's format where browsers show it (JPEG, PNG, GIF, SVG), else PNG.</summary>
		SameAsSrcOrPng,

		/// <summary>The source's own format, whatever it is (only scaled down where it is too large).</summary>
		Original
	}

	/// <summary>How an image is written when it is imported: its format and the largest size it may have.</summary>
	public class WebImageImportFormat
	{
		public ImageImportDestinationFormat DstType { get; set; }

		public bool SetMaxWidth { get; set; }

		public bool SetMaxHeight { get; set; }

		public int MaxWidth { get; set; }

		public int MaxHeight { get; set; }
	}
}
