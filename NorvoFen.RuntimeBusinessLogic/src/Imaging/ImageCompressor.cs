namespace NorvoFen.RuntimeBusinessLogic.Imaging
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using EltaTor.Logging;

	/// <summary>Makes the image files of a folder smaller.</summary>
	public static class ImageCompressor
	{
		/// <summary>The JPEG quality that lossy compression writes.</summary>
		public const long LossyJpegQuality = 80;

		/// <summary>
		/// Writes every PNG file (and with <see cref="ImageInFolderCompressorInput.Lossy"/> every JPEG file) of
		/// the folder and its subfolders again, compressed; a file is replaced only when the new one is smaller.
		/// Returns the number of bytes saved.
		/// </summary>
		public static long CompressImagesInFolder(ImageInFolderCompressorInput input)
		{
			long saved = 0;
			var files = Directory.GetFiles(input.FolderPath.FullName, @"*", SearchOption.AllDirectories)
				.Where(f => isPng(f) || input.Lossy && isJpeg(f))
				.OrderBy(f => f, StringComparer.OrdinalIgnoreCase);

			foreach (var filePath in files)
			{
				try
				{
					var oldSize = new FileInfo(filePath).Length;
					var newSize = compressFile(filePath, oldSize);
					if (newSize < oldSize)
					{
						saved += oldSize - newSize;
						input.Message?.AppendLine($"{filePath}: {oldSize} -> {newSize} Bytes");
					}
				}
				catch (Exception x)
				{
					LogCentral.Current.Warn(x, $"Image '{filePath}' could not be compressed.");
					input.Message?.AppendLine($"{filePath}: {x.Message}");
				}
			}

			return saved;
		}

		private static bool isPng(string filePath)
		{
			return string.Equals(Path.GetExtension(filePath), @".png", StringComparison.OrdinalIgnoreCase);
		}

		private static bool isJpeg(string filePath)
		{
			var extension = Path.GetExtension(filePath);
			return string.Equals(extension, @".jpg", StringComparison.OrdinalIgnoreCase) ||
			       string.Equals(extension, @".jpeg", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Writes the file again beside itself; keeps the new one when it is smaller. Returns the file's size afterwards.</summary>
		private static long compressFile(string filePath, long oldSize)
		{
			var tempPath = filePath + @".compressing";
			try
			{
				using (var image = new Bitmap(filePath))
				{
					if (isPng(filePath))
					{
						image.Save(tempPath, ImageFormat.Png);
					}
					else
					{
						var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
						using (var parameters = new EncoderParameters(1))
						{
							parameters.Param[0] = new EncoderParameter(Encoder.Quality, LossyJpegQuality);
							image.Save(tempPath, codec, parameters);
						}
					}
				}

				var newSize = new FileInfo(tempPath).Length;
				if (newSize >= oldSize)
				{
					return oldSize;
				}

				File.Copy(tempPath, filePath, true);
				return newSize;
			}
			finally
			{
				if (File.Exists(tempPath))
				{
					File.Delete(tempPath);
				}
			}
		}
	}
}
