namespace NorvoFen.RuntimeBusinessLogic.Imaging
{
	using System.Text;
	using ZetaLongPaths;

	/// <summary>What <see cref="ImageCompressor.CompressImagesInFolder"/> works on.</summary>
	public sealed class ImageInFolderCompressorInput
	{
		/// <summary>The folder whose images (with those of its subfolders) are compressed.</summary>
		public ZlpDirectoryInfo FolderPath { get; set; }

		/// <summary>Receives a line for every image that got smaller and for every image that could not be compressed.</summary>
		public StringBuilder Message { get; set; }

		/// <summary>False: only lossless compression (PNG files); true: JPEG files are written again with a lower quality, too.</summary>
		public bool Lossy { get; set; }
	}
}
