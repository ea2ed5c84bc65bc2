/*
 * Exercises the core imaging operations directly, without any UI: cropping, zoom-cropping,
 * filters, frames, sharpening, rotation, pan limits, file loading, and the StoreController that
 * records applied operations and round-trips them through XML. Each test builds the shared
 * four-colour picture from Quarters, runs one or more operations on it, and checks sizes, pixel
 * colours and what the store recorded. The assertions imply a 40 by 20 picture with red at the top
 * left, blue at the bottom left, lime at the top right and yellow at the bottom right.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Special.ZoomPanBusinessLogic;
using NorvoFen.ImageEditing.Core.Store;
using Xunit;
using static NorvoFen.Tests.Imaging.BaseImagingTests;

namespace NorvoFen.Tests.Imaging
{
    public class ImageEditingCoreTests
    {
        [Fact]
        public void CropCutsThePixelsOfTheRectangle()
        {
            // Cropping from (15, 5) to (25, 15) straddles the red and lime quarters at x 20, so
            // any offset in the copy shows up in the pixel loop.
            using (var image = Quarters())
            using (var cropped = (Bitmap)new CropImageOperation(new StoreController())
                .Crop(image, new Rectangle(15, 5, 10, 10), CropImageOperation.CropType.Rectangle, ImageOperationApplyStoreBehaviour.PerformOnly))
            {
                Assert.Equal(new Size(10, 10), cropped.Size);
                // Each result pixel (x, y) must equal the source pixel shifted by the rectangle's
                // corner, (15 + x, 5 + y).
                for (int y = 0; y < 10; y++)
                    for (int x = 0; x < 10; x++)
                        Assert.Equal(image.GetPixel(15 + x, 5 + y).ToArgb(), cropped.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void StoredOperationsReplayFromTheirXmlOnTheOriginal()
        {
            using (var image = Quarters())
            {
                var store = new StoreController();
                var crop = (CropImageOperation)ImageOperationFactory.Create("crop", store);
                var rotate = (RotateImageOperation)ImageOperationFactory.Create("rotate", store);
                // Each operation runs as an extra action inside ReplayStoredImageOperations, so it
                // works on the replayed working copy and its information lands in the store; the
                // returned images are disposed at once.
                store.ReplayStoredImageOperations(image, false, new AdditionalActionToPerform
                    { Operation = crop, Action = i => crop.Crop(i, new Rectangle(20, 0, 20, 20), CropImageOperation.CropType.Rectangle, ImageOperationApplyStoreBehaviour.ReplaceLastOperation) }).Dispose();
                // The rotate is stored after the crop, so a replay turns the 20 by 20 right half
                // by 90 degrees.
                store.ReplayStoredImageOperations(image, false, new AdditionalActionToPerform
                    { Operation = rotate, Action = i => rotate.Rotate(i, 90, ImageOperationApplyStoreBehaviour.PerformAndStore) }).Dispose();

                var again = new StoreController();
                // The stored list goes to XML and back into a second controller, so the replay
                // below uses only what survives serialization.
                again.SetAllStoredImageOperations(StoreController.DeserializeFromXml(StoreController.SerializeToXml(store.GetAllStoredImageOperations())));

                // Replaying on the untouched original redoes crop, then rotate: a clockwise
                // quarter turn moves the right half's bottom-left yellow to the top left and its
                // top-left lime to the top right.
                using (var replayed = (Bitmap)again.ReplayStoredImageOperations(image, false))
                {
                    Assert.Equal(new Size(20, 20), replayed.Size);
                    Assert.Equal(Color.Yellow.ToArgb(), replayed.GetPixel(2, 2).ToArgb());
                    Assert.Equal(Color.Lime.ToArgb(), replayed.GetPixel(17, 2).ToArgb());
                }
                // The stored parameters read back unchanged after the XML round trip: the crop
                // rectangle and 90 degrees.
                Assert.Equal(new Rectangle(20, 0, 20, 20), CropImageOperation.ReadRectangle(again.FindInformation(typeof(CropImageOperation))));
                Assert.Equal(90, RotateImageOperation.ReadDegrees(again.FindInformation(typeof(RotateImageOperation))));
            }
        }

        [Fact]
        public void ZoomCropCutsTheZoomedImageAndTellsWhenItNeedsPng()
        {
            using (var image = Quarters())
            {
                // At zoom 2 the picture becomes 80 by 40, and the offset puts it 45 pixels left of
                // and 25 above the crop window, so crop pixel (5, 5) reads zoomed (50, 30), which
                // is original (25, 15), in the yellow quarter.
                var inside = ImageZoomCropOperationController.ZoomCropImage(new ImageZoomCropOperationInformation
                    { InMemoryContentImage = image, InMemoryImageZoomFactor = 2f, InMemoryCropSize = new Size(10, 10), InMemoryImageToCropRectOffset = new Point(-45, -25) }, false);
                // At zoom 0.5 the picture is 20 by 10 and starts 5 pixels into the 30 by 30
                // window, so pixel (1, 1) lies outside it and pixel (7, 7) reads original (4, 4),
                // in the red quarter.
                var beyond = ImageZoomCropOperationController.ZoomCropImage(new ImageZoomCropOperationInformation
                    { InMemoryContentImage = image, InMemoryImageZoomFactor = 0.5f, InMemoryCropSize = new Size(30, 30), InMemoryImageToCropRectOffset = new Point(5, 5) }, false);

                Assert.Equal(new Size(10, 10), inside.Image.Size);
                // AssertNear allows for the blending that scaling brings.
                AssertNear(Color.Yellow, ((Bitmap)inside.Image).GetPixel(5, 5));
                // The picture covers the whole window, so no transparent area calls for PNG.
                Assert.False(inside.WantPng);
                // TransformationXml holds a single stored information, and it carries the zoom
                // factor.
                Assert.Equal(2f, CropZoomImageOperation.ReadInMemoryImageZoomFactor(StoreController.DeserializeFromXml(inside.TransformationXml).Single()));

                // The uncovered border is left transparent, which is why PNG is asked for.
                Assert.True(beyond.WantPng);
                Assert.Equal(0, ((Bitmap)beyond.Image).GetPixel(1, 1).A);
                AssertNear(Color.Red, ((Bitmap)beyond.Image).GetPixel(7, 7));
            }
        }

        [Fact]
        public void FilterFrameSharpenAndRotateChangeThePixels()
        {
            using (var image = Quarters())
            {
                var store = new StoreController();
                // Single throws unless exactly one available filter has the internal name
                // grayscale.
                var grayscale = FilterImageOperation.AllAvailableFilters.Single(f => f.InternalName == "grayscale");
                using (var gray = new FilterImageOperation(store).Apply(image, grayscale, ImageOperationApplyStoreBehaviour.ApplyAndStore, false))
                {
                    Color c = ((Bitmap)gray).GetPixel(5, 5);
                    // Equal channels mean grey, and the band checks that the red quarter became a
                    // dark grey rather than black or white.
                    Assert.True(c.R == c.G && c.G == c.B && c.R > 60 && c.R < 90, c.ToString());
                }
                // ApplyAndStore records the filter, and it is read back by its internal name.
                Assert.Equal("grayscale", FilterImageOperation.ReadFilterInternalName(store.FindInformation(typeof(FilterImageOperation))));

                // Combine sets wantPng by reference, and the black frame leaves it false.
                bool wantPng = false;
                var black = FrameImageOperation.AllAvailableFrames.Single(f => f.InternalName == "black");
                using (var framed = (Bitmap)new FrameImageOperation(store).Combine(ref wantPng, image, black, ImageOperationApplyStoreBehaviour.ApplyAndStore))
                {
                    // Pixel (0, 10) on the left edge is frame, while (5, 5) is not covered by it
                    // and still shows the red quarter.
                    Assert.Equal(Color.Black.ToArgb(), framed.GetPixel(0, 10).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), framed.GetPixel(5, 5).ToArgb());
                    Assert.False(wantPng);
                }
                // The rounded frame cuts the corners to transparency, so ApplyFrameToImage reports
                // through its out parameter that PNG is needed.
                using (var rounded = (Bitmap)FrameImageOperation.ApplyFrameToImage(out wantPng, image, FrameImageOperation.AllAvailableFrames.Single(f => f.InternalName == "rounded")))
                {
                    Assert.True(wantPng);
                    Assert.True(rounded.GetPixel(0, 0).A < 128);
                }

                // A hard step from 100 to 150 between columns 9 and 10 gives a contrast of 50 to
                // compare against.
                using (var soft = new Bitmap(20, 20))
                {
                    for (int y = 0; y < 20; y++)
                        for (int x = 0; x < 20; x++)
                            soft.SetPixel(x, y, x < 10 ? Color.FromArgb(100, 100, 100) : Color.FromArgb(150, 150, 150));
                    var sharpen = new SharpenImageOperation(store);
                    using (var sharper = (Bitmap)sharpen.Sharpen(soft, 60, ImageOperationApplyStoreBehaviour.PerformOnly))
                    using (var softer = (Bitmap)sharpen.Sharpen(soft, -10, ImageOperationApplyStoreBehaviour.PerformOnly))
                    {
                        // A positive amount widens the step beyond 50, and the negative amount
                        // blurs it below 50.
                        Assert.True(sharper.GetPixel(10, 5).R - sharper.GetPixel(9, 5).R > 50);
                        Assert.True(softer.GetPixel(10, 5).R - softer.GetPixel(9, 5).R < 50);
                    }
                }

                // Turning by -90 swaps the 40 by 20 size to 20 by 40, and the top-right lime
                // quarter moves to the top left.
                using (var turned = (Bitmap)new RotateImageOperation(store).Rotate(image, -90, ImageOperationApplyStoreBehaviour.PerformAndStore))
                {
                    Assert.Equal(new Size(20, 40), turned.Size);
                    Assert.Equal(Color.Lime.ToArgb(), turned.GetPixel(2, 2).ToArgb());
                }
                // The negative angle is stored as its positive equivalent, 270.
                Assert.Equal(270, RotateImageOperation.ReadDegrees(store.FindInformation(typeof(RotateImageOperation))));
            }
        }

        [Fact]
        public void CropStaysInsideTheImageAndCutsCirclesTransparent()
        {
            using (var image = Quarters())
            {
                var crop = new CropImageOperation(new StoreController());
                // The rectangle (30, -5, 30, 10) is clipped to the 40 by 20 picture as (30, 0, 10,
                // 5).
                using (var clipped = crop.Crop(image, new Rectangle(30, -5, 30, 10), CropImageOperation.CropType.Rectangle, ImageOperationApplyStoreBehaviour.PerformOnly))
                    Assert.Equal(new Size(10, 5), clipped.Size);
                // A rectangle wholly outside the picture gives back an image of the picture's own
                // size.
                using (var outside = crop.Crop(image, new Rectangle(50, 50, 10, 10), CropImageOperation.CropType.Rectangle, ImageOperationApplyStoreBehaviour.PerformOnly))
                    Assert.Equal(image.Size, outside.Size);
                // The circle fits the 20 by 20 red quarter, so corner (0, 0) falls outside it and
                // turns transparent, while (10, 5) lies inside and keeps red.
                using (var circle = (Bitmap)crop.Crop(image, new Rectangle(0, 0, 20, 20), CropImageOperation.CropType.Circle, ImageOperationApplyStoreBehaviour.PerformOnly))
                {
                    Assert.Equal(0, circle.GetPixel(0, 0).A);
                    Assert.Equal(Color.Red.ToArgb(), circle.GetPixel(10, 5).ToArgb());
                }
                // With no stored information, ReadRectangle gives Rectangle.Empty instead of
                // throwing.
                Assert.Equal(Rectangle.Empty, CropImageOperation.ReadRectangle(null));
            }
        }

        [Fact]
        public void StoreKeepsOneInformationPerOperationInTheOrderLastApplied()
        {
            var store = new StoreController();
            using (var image = Quarters())
            {
                var rotate = new RotateImageOperation(store);
                // The first rotate stores 90 degrees.
                rotate.Rotate(image, 90, ImageOperationApplyStoreBehaviour.PerformAndStore).Dispose();
                new FocusPointImageOperation(store).SetFocusPoint(image, new PointF(20, 70), ImageOperationApplyStoreBehaviour.AddToStoreAndApplyToWorkingCopy).Dispose();
                // IgnoreStack still ends up in the store: the sum of 360 below needs two rotate
                // entries of 180, so this call replaced the 90 and moved the rotate after the
                // focus point.
                rotate.Rotate(image, 180, ImageOperationApplyStoreBehaviour.IgnoreStack).Dispose();
                // PerformOnly leaves no sharpen entry, as the list below shows.
                new SharpenImageOperation(store).Sharpen(image, 30, ImageOperationApplyStoreBehaviour.PerformOnly).Dispose();
            }

            var all = store.GetAllStoredImageOperations();
            // The store holds one entry per operation name, ordered by when each was last applied.
            Assert.Equal(new[] { "focuspoint", "rotate" }, all.Select(i => i.OperationName));
            Assert.Equal(new PointF(20, 70), FocusPointImageOperation.ReadInMemoryFocusPointPercentage(all[0]));
            // Without information, the focus point defaults to the centre, 50 by 50 percent.
            Assert.Equal(new PointF(50, 50), FocusPointImageOperation.ReadInMemoryFocusPointPercentage(null));

            // Appending the rotate entry a second time gives two rotates of 180 each;
            // StripRotateInformations sums them to 360 without wrapping to 0 and returns the other
            // entries.
            var rest = OperationIntelligence.StripRotateInformations(all.Concat(all.Where(i => i.OperationName == "rotate")).ToArray(), out int totalRotate);
            Assert.Equal(360, totalRotate);
            Assert.Equal(new[] { "focuspoint" }, rest.Select(i => i.OperationName));
        }

        [Fact]
        public void PanLimitsHoldInEitherOrder()
        {
            // The limits may come in either order: for the range 0 to -10, -30 is raised to -10
            // and 5 is lowered to 0.
            Assert.Equal(-10, (-30).EnsureInsideLimits(0, -10));
            Assert.Equal(0, 5.EnsureInsideLimits(0, -10));
            Assert.Equal(-4, (-4).EnsureInsideLimits(-10, 0));
            Assert.Equal(1f, 3f.EnsureInsideLimits(0.1f, 1f));
        }

        [Fact]
        public void LoadsIntoTheAskedPixelFormatAndSavesAsWebType()
        {
            // A unique name in the temp folder keeps runs apart, and finally removes the file.
            string file = Path.Combine(Path.GetTempPath(), "nf-core-" + Guid.NewGuid().ToString("N") + ".bmp");
            try
            {
                using (var image = Quarters())
                    CoreImageHelper.SaveImage(image, file);
                // The loaded image comes back in the asked 32 bpp ARGB format, and the blue
                // bottom-left quarter survives the round trip.
                using (var loaded = CoreImageHelper.LoadImage(file, false, PixelFormat.Format32bppArgb))
                {
                    Assert.Equal(PixelFormat.Format32bppArgb, loaded.PixelFormat);
                    Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)loaded).GetPixel(5, 15).ToArgb());
                }
                // Extensions are matched without regard to case: .JPEG maps to .jpg, while .bmp
                // maps to .png.
                Assert.Equal(".jpg", FileTypeHelper.GetBestWebTypeForFileType(".JPEG"));
                Assert.Equal(".png", FileTypeHelper.GetBestWebTypeForFileType(".bmp"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
