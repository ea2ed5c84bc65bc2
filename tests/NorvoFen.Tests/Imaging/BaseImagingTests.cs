/*
 * These tests check the imaging helpers against a small four-colour bitmap. They cover saving in
 * the format named by the file extension and loading it back, and zoom-and-crop. They also cover
 * proportional reduction with ZetaImagingScaler and with the factory's scaler, reduction by one
 * side, and copying an image file with or without scaling. Colours are compared with a per-channel
 * tolerance, since lossy formats and resampling shift pixel values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NorvoFen.BaseImaging;
using ZetaLongPaths;
using Xunit;

namespace NorvoFen.Tests.Imaging
{
    public class BaseImagingTests
    {
        /// <summary>40 x 20: red, lime (top), blue, yellow (bottom) quarters.</summary>
        internal static Bitmap Quarters()
        {
            // Left half x < 20, top half y < 10: pixel (5,5) is red and (35,15) is yellow.
            var image = new Bitmap(40, 20, PixelFormat.Format32bppArgb);
            for (int y = 0; y < 20; y++)
                for (int x = 0; x < 40; x++)
                    image.SetPixel(x, y, x < 20 ? (y < 10 ? Color.Red : Color.Blue) : (y < 10 ? Color.Lime : Color.Yellow));
            return image;
        }

        /// <summary>
        /// Every channel, alpha included, must lie within the tolerance, 12 by default.
        /// </summary>
        internal static void AssertNear(Color expected, Color actual, int tolerance = 12)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance && Math.Abs(expected.A - actual.A) <= tolerance,
                $"expected {expected}, got {actual}");
        }

        [Theory]
        [InlineData(".png", "89-50-4E-47")]
        [InlineData(".jpg", "FF-D8-FF")]
        [InlineData(".jpeg", "FF-D8-FF")]
        [InlineData(".gif", "47-49-46-38")]
        [InlineData(".bmp", "42-4D")]
        [InlineData(".tif", "49-49-2A-00")]
        public void SavesInTheExtensionsFormatAndLoadsItBack(string extension, string magic)
        {
            // The extension alone decides the format SaveImage writes.
            var file = new ZlpFileInfo(Path.Combine(Path.GetTempPath(), "nf-imaging-" + Guid.NewGuid().ToString("N") + extension));
            try
            {
                var loaderSaver = new ZetaImagingLoaderSaver();
                using (var image = Quarters())
                    loaderSaver.SaveImage(file, image);

                // BitConverter.ToString gives dash-separated hex, matching the form of the
                // expected leading bytes.
                Assert.StartsWith(magic, BitConverter.ToString(File.ReadAllBytes(file.FullName)));
                using (var loaded = (Bitmap)loaderSaver.LoadImage(file, false))
                {
                    Assert.Equal(new Size(40, 20), loaded.Size);
                    // The wider tolerance of 16 allows for lossy formats.
                    AssertNear(Color.Red, loaded.GetPixel(5, 5), 16);
                    AssertNear(Color.Yellow, loaded.GetPixel(35, 15), 16);
                }
            }
            finally
            {
                File.Delete(file.FullName);
            }
        }

        [Fact]
        public void ZoomAndCropCutsTheZoomedRectangle()
        {
            using (var image = Quarters())
            using (var result = (Bitmap)new ZetaImagingScaler().ZoomAndCropAndSizeImage(image, 2f, ZetaImagingZoomBorderProtection.TileFlipXY,
                new Rectangle(45, 25, 30, 10), ZetaImagingFuncUsageInformation.Default, false))
            {
                Assert.Equal(new Size(30, 10), result.Size);
                AssertNear(Color.Yellow, result.GetPixel(15, 5));
            }
        }

        [Fact]
        public void MagickBackEndScalesInProcessAfterGdiPlus()
        {
            IImageScaler scaler = BaseImagingFactory.Instance.Scaler;
            // The factory must hand out the scaler named ImageScalerMagick.
            Assert.Equal("ImageScalerMagick", scaler.GetType().Name);

            using (var image = Quarters())
            using (var scaled = scaler.ScaleImage(image, 8, 30))
            {
                Assert.Equal(new Size(8, 30), scaled.Size);
                AssertNear(Color.Red, scaled.GetPixel(1, 2));
                AssertNear(Color.Yellow, scaled.GetPixel(6, 27));
            }
        }

        [Theory]
        [InlineData(10, 10, 10, 5)]
        [InlineData(100, 5, 10, 5)]
        [InlineData(40, 20, 40, 20)]
        public void ReducingKeepsTheAspectRatioInsideTheBounds(int maxWidth, int maxHeight, int width, int height)
        {
            var scaler = new ZetaImagingScaler();
            using (var image = Quarters())
            {
                using (var gdi = scaler.ReduceSizeProportionally(image, maxWidth, maxHeight, ZetaImagingFuncUsageInformation.Default, false))
                    Assert.Equal(new Size(width, height), gdi.Size);

                IImageScaler magick = BaseImagingFactory.Instance.Scaler;
                // A reduction is needed only when the image exceeds a bound, which in these cases
                // is exactly when the expected width is not 40.
                Assert.Equal(width != 40, magick.NeedReduceSizeProportionally(image, maxWidth, maxHeight));
                using (var reduced = magick.ReduceSizeProportionally(image, maxWidth, maxHeight))
                    Assert.Equal(new Size(width, height), reduced.Size);
            }
        }

        [Fact]
        public void ReducingByOneSideLeavesTheOtherFree()
        {
            var scaler = new ZetaImagingScaler();
            using (var image = Quarters())
            using (var byWidth = scaler.ReduceSizeProportionallyX(image, 10, ZetaImagingFuncUsageInformation.Default, false))
            using (var byHeight = scaler.ReduceSizeProportionallyY(image, 10, ZetaImagingFuncUsageInformation.Default, false))
            {
                // A width limit of 10 gives 10 x 5, and a height limit of 10 gives 20 x 10. A
                // width limit of 40 equals the image width, so nothing is needed, while height 19
                // is one below 20.
                Assert.Equal(new Size(10, 5), byWidth.Size);
                Assert.Equal(new Size(20, 10), byHeight.Size);
                Assert.False(scaler.NeedReduceSizeProportionallyX(image, 40, ZetaImagingFuncUsageInformation.Default));
                Assert.True(scaler.NeedReduceSizeProportionallyY(image, 19, ZetaImagingFuncUsageInformation.Default));
            }
        }

        [Fact]
        public void CopyAndScaleWritesAReducedCopyOrTheFileAsItIs()
        {
            string folder = Path.Combine(Path.GetTempPath(), "nf-imaging-" + Guid.NewGuid().ToString("N"));
            try
            {
                string source = Path.Combine(folder, "in.png");
                using (var image = Quarters())
                    new ZetaImagingLoaderSaver().SaveImage(new ZlpFileInfo(source), image);

                var scaler = new ZetaImagingScaler();
                // Limit 10 reduces the 40 x 20 image to 10 x 5. Limit 100 exceeds both sides, so
                // the file is expected to be copied byte for byte.
                scaler.CopyAndScaleImageFile(source, Path.Combine(folder, "out", "small.png"), 10, ZetaImagingFuncUsageInformation.Default, false);
                scaler.CopyAndScaleImageFile(source, Path.Combine(folder, "out", "same.png"), 100, ZetaImagingFuncUsageInformation.Default, false);

                using (var small = Image.FromFile(Path.Combine(folder, "out", "small.png")))
                    Assert.Equal(new Size(10, 5), small.Size);
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(folder, "out", "same.png")));
            }
            finally
            {
                // Removes the source and both copies together.
                Directory.Delete(folder, true);
            }
        }
    }
}
