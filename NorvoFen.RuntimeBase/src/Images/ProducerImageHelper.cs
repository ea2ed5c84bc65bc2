namespace NorvoFen.RuntimeBase.Images
{
	using System;
	using System.IO;
	using System.Linq;

	public static class ProducerImageHelper
	{
		private static readonly string[] ProcessableExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff", ".svg" };

		/// <summary>
		/// True for a file the program takes as an image (by its extension).
		/// </summary>
		public static bool IsProcessableImageFilePath(string filePath)
		{
			return !string.IsNullOrEmpty(filePath) &&
				ProcessableExtensions.Contains(Path.GetExtension(filePath), StringComparer.OrdinalIgnoreCase);
		}
	}
}
