/*
 * Tests of album image naming and folder image compression, with images drawn by writeImage into a
 * temporary folder per test. The album test stores two images out of order and checks that
 * ApplyPrefixToImages numbers them by OrderPosition. The compression test makes a lossless pass
 * and then a lossy pass over a JPEG and a BMP. It checks that only the JPEG shrinks, that the
 * number of bytes saved is returned, and that the message names the file and no temporary file is
 * left.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using System.Text;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Imaging;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The album dialog's file name prefix and the options' image compression.</summary>
	public sealed class ImageAlbumAndCompressionTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// Unique per test instance, and holding both the project and the drawn images.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "iac-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Draws a 64 by 48 bitmap with varied colours, such as (48, 1, 53) at x=1, y=1, so that
		/// the encoders have real detail to compress, and saves it under the given name.
		/// </summary>
		private string writeImage(string name, ImageFormat format)
		{
			Directory.CreateDirectory(_folder);
			var path = Path.Combine(_folder, name);
			using (var bitmap = new Bitmap(64, 48))
			{
				for (var x = 0; x < 64; x++)
					for (var y = 0; y < 48; y++)
						bitmap.SetPixel(x, y, Color.FromArgb((x * 37 + y * 11) % 256, (x * y) % 256, (y * 53) % 256));
				// Matched by the format's GUID; only JPEG gets the explicit encoder with quality
				// set.
				if (format.Guid == ImageFormat.Jpeg.Guid)
				{
					// Written at the highest quality, so that the lossy compression can make it smaller.
					var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
					using (var parameters = new EncoderParameters(1))
					{
						parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
						bitmap.Save(path, codec, parameters);
					}
				}
				else
				{
					bitmap.Save(path, format);
				}
			}
			return path;
		}

		[Fact]
		public void ApplyPrefixToImagesNamesTheAlbumsImagesInTheirOrder()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Iac", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);

			var album = new WebAssetCategory(project) { Type = AssetType.Image, Name = "Urlaub" };
			album.Store();
			var source = writeImage("beach.png", ImageFormat.Png);
			// Stored with position 2 first and position 1 second, so naming by OrderPosition
			// differs from the order of storing.
			foreach (var (name, position) in new[] { ("Second", 2), ("First", 1) })
			{
				var image = new WebImageAsset(project) { Name = name, CategoryID = album.ID, OrderPosition = position };
				WebImageAssetImportController.Copy(image, new ZlpFileInfo(source));
				image.Store();
			}

			WebImageAssetHelper.ApplyPrefixToImages(album, "urlaub-");

			var names = project.AssetManager.GetImageAssetsByCategoryID(album.ID).OrderBy(i => i.OrderPosition)
				.Select(i => i.GetVisualOutputFileName(null)).ToArray();
			// Prefix, the number of the position and the source's extension: "First" at position 1
			// becomes "urlaub-1.png".
			Assert.Equal(new[] { "urlaub-1.png", "urlaub-2.png" }, names);
			project.Close();
		}

		[Fact]
		public void CompressImagesInFolderReplacesOnlyFilesThatGetSmaller()
		{
			var jpeg = writeImage("photo.jpg", ImageFormat.Jpeg);
			var bmp = writeImage("other.bmp", ImageFormat.Bmp);
			var jpegSize = new FileInfo(jpeg).Length;
			var bmpSize = new FileInfo(bmp).Length;
			var message = new StringBuilder();

			// Lossless: JPEG files stay untouched.
			ImageCompressor.CompressImagesInFolder(new ImageInFolderCompressorInput { FolderPath = new ZlpDirectoryInfo(_folder), Message = message, Lossy = false });
			// The lossless pass leaves the JPEG untouched, so its size is still the size written.
			Assert.Equal(jpegSize, new FileInfo(jpeg).Length);

			var saved = ImageCompressor.CompressImagesInFolder(new ImageInFolderCompressorInput { FolderPath = new ZlpDirectoryInfo(_folder), Message = message, Lossy = true });
			var newSize = new FileInfo(jpeg).Length;
			Assert.True(newSize < jpegSize);
			// The return value is the total bytes saved, here only the JPEG's, since the BMP's
			// size stays the same after both passes.
			Assert.Equal(jpegSize - newSize, saved);
			Assert.Equal(bmpSize, new FileInfo(bmp).Length);
			Assert.Contains("photo.jpg", message.ToString());
			// No temporary ".compressing" file is left beside the replaced JPEG.
			Assert.False(File.Exists(jpeg + ".compressing"));
		}
	}
}
