/*
 * Runs the image editor's UI pieces in real forms and checks what the user would see and what gets
 * stored. The editor tests lay out the tab header, the edit strip container and the canvas through
 * ShowEditor and wire them to a UIControlsController. They then pick a tab with SelectTab, set a
 * choice on its strip, apply, and compare the stored operation and the canvas working copy with
 * the original pattern. Pump lets queued window messages run between steps, and these tests run
 * inside OnThisThreadsLoop so background work can report back. Other tests rotate files through
 * FullUIOperationsController, save from the crop control, paint it while empty and count tooltips
 * on the filter strip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.TextSelection;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI;
using NorvoFen.ImageEditing.UI.Canvas;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Crop;
using NorvoFen.ImageEditing.UI.HeaderEditControls.FocusPoint;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Rotate;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs.Button;
using NorvoFen.ImageEditing.UI.UIImageOperations;
using NorvoFen.ImageEditing.UIFull;
using NorvoFen.ImageEditing.UIFull.Forms;
using NorvoFen.ImageEditing.UIFull.Parameters;
using Xunit;

namespace NorvoFen.Tests.ImagingUI
{
    [Collection("Skin")]
    public class ImageEditingUITests
    {
        public ImageEditingUITests()
        {
            DesignModeHelper.TurnOffDesignMode();
            if (ProducerSkinManager.Instance.CurrentSkin == null)
                ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
        }

        // Every pixel differs from its neighbours, so a shifted crop shows.
        private static Bitmap Pattern(int width, int height)
        {
            var image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    image.SetPixel(x, y, Color.FromArgb(255, x * 2 % 256, y * 3 % 256, (x * 7 + y) % 256));
            return image;
        }

        private static void Pump()
        {
            // Twenty passes of DoEvents give layout, painting and posted messages time to run; a
            // step that needs longer waits on its own, as the rotate test does.
            for (int i = 0; i < 20; i++) Application.DoEvents();
        }

        [Fact]
        public void CropThroughTheEditorCutsTheChosenSquare()
        {
            // The crop steps are a named method, run like the other editor tests inside this
            // thread's loop.
            OnThisThreadsLoop(CropThroughTheEditor);
        }

        [Fact]
        public void RotateTabShowsItsButtonsOnTheirStripAndTurnsThePicture()
        {
            OnThisThreadsLoop(() =>
            {
                using (var original = Pattern(120, 80))
                using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(300, 300), Size = new Size(800, 600) })
                {
                    // The parameters decide which tabs the header offers, so the rotate tab must
                    // be allowed for SelectTab to find it.
                    var (header, container, canvas, controller) = ShowEditor(form, original, new UIControlsControllerParameters { AllowResize = true, AllowRotate = true });
                    SelectTab<RotateImageOperation>(header);

                    // The buttons are made while the tab is still hidden; they show on its strip once it is shown.
                    var rotate = container.Controls.OfType<RotateHeaderEditControl>().Single();
                    // The strip's screen rectangle is the frame that every button has to fit
                    // inside.
                    var strip = rotate.RectangleToScreen(rotate.ClientRectangle);
                    var buttons = rotate.Controls.OfType<TextTabButton>().ToList();
                    // The strip must hold one button per rotate element.
                    Assert.Equal(rotate.ElementCount, buttons.Count);
                    foreach (var button in buttons)
                        Assert.True(strip.Contains(button.RectangleToScreen(button.ClientRectangle)), $"{button.Text} at {button.RectangleToScreen(button.ClientRectangle)}, strip {strip}");

                    // The user clicks "90°" and sees the picture turned.
                    buttons[Enumerable.Range(0, rotate.ElementCount).First(i => ((RotateImageOperation.RotateInfo)rotate.GetElementAt(i).Tag).Degrees == 90)].Checked = true;
                    // The turn finishes asynchronously, so this waits up to ten seconds for the
                    // 120 by 80 copy to become 80 wide.
                    for (var until = DateTime.Now.AddSeconds(10); canvas.GetWorkingCopyImage().Width != 80 && DateTime.Now < until; Thread.Sleep(10)) Application.DoEvents();
                    Assert.Equal(new Size(80, 120), canvas.GetWorkingCopyImage().Size);
                }
            });
        }

        [Fact]
        public void RotateTabPreviewsWhatOkSavesForATurnedAndCroppedPicture()
        {
            OnThisThreadsLoop(() =>
            {
                using (var original = Pattern(120, 80))
                using (var form = new Form { Size = new Size(800, 600) })
                {
                    // Stored earlier: turned 90 degrees, then cropped.
                    var earlier = new StoreController();
                    // The crop rectangle is given in the turned picture's 80 by 120 space.
                    using (var turned = new RotateImageOperation(earlier).Rotate(original, 90, ImageOperationApplyStoreBehaviour.PerformAndStore))
                        new CropImageOperation(earlier).Crop(turned, new Rectangle(10, 20, 50, 70), CropImageOperation.CropType.Rectangle, ImageOperationApplyStoreBehaviour.PerformAndStore).Dispose();

                    var (header, container, canvas, controller) = ShowEditor(form, original, new UIControlsControllerParameters { AllowResize = true, AllowRotate = true, AllowCrop = true });
                    // The earlier operations go into the editor's own store, and the working copy
                    // is rebuilt from them before any tab is used.
                    controller.StoreController.SetAllStoredImageOperations(earlier.GetAllStoredImageOperations());
                    canvas.RecalculateWorkingCopy(false);

                    // The user turns it by 180 degrees instead, looks at the preview and presses OK.
                    SelectTab<RotateImageOperation>(header);
                    var rotate = container.Controls.OfType<RotateHeaderEditControl>().Single();
                    // The element whose RotateInfo holds 180 is found by index; First throws if
                    // the strip has none.
                    rotate.SelectedIndex = Enumerable.Range(0, rotate.ElementCount).First(i => ((RotateImageOperation.RotateInfo)rotate.GetElementAt(i).Tag).Degrees == 180);
                    Pump();
                    // The preview is cloned because applying the edit can replace the canvas
                    // working copy.
                    using (var preview = (Bitmap)canvas.GetWorkingCopyImage().Clone())
                    {
                        controller.ApplyEditing();
                        Pump();
                        // Replaying the store on the original gives what OK saves, so every pixel
                        // must match the preview taken before applying.
                        using (var saved = (Bitmap)controller.StoreController.ReplayStoredImageOperations(original, false))
                        {
                            Assert.Equal(saved.Size, preview.Size);
                            for (int y = 0; y < saved.Height; y++)
                                for (int x = 0; x < saved.Width; x++)
                                    Assert.Equal(saved.GetPixel(x, y).ToArgb(), preview.GetPixel(x, y).ToArgb());
                        }
                    }
                }
            });
        }

        [Fact]
        public void FocusPointTabOpensAndStoresThePoint()
        {
            OnThisThreadsLoop(() =>
            {
                using (var original = Pattern(120, 80))
                using (var form = new Form { Size = new Size(800, 600) })
                {
                    var (header, container, canvas, controller) = ShowEditor(form, original, new UIControlsControllerParameters { AllowResize = true });

                    // The user picks the focus point tab (its strip read its start point from the resources and threw), then applies.
                    SelectTab<FocusPointImageOperation>(header);
                    var focusPoint = container.Controls.OfType<FocusPointHeaderEditControl>().Single();
                    // The strip starts at the centre, 50 by 50 percent.
                    Assert.Equal(new PointF(50, 50), focusPoint.Controls.OfType<FocusPointHeaderSizeInputControl>().Single().EnteredFocusPoint);
                    controller.ApplyEditing();
                    Pump();

                    // Applying with the untouched point still stores a focus point information.
                    var stored = controller.StoreController.FindInformation(typeof(FocusPointImageOperation));
                    Assert.NotNull(stored);
                    Assert.Equal(new PointF(50, 50), FocusPointImageOperation.ReadInMemoryFocusPointPercentage(stored));
                }
            });
        }

        // The editor's background work reports back through this thread's message loop, as in the program.
        private static void OnThisThreadsLoop(Action work)
        {
            // The loop object is disposed once work returns, even when an assertion throws.
            using (new ThisThreadsLoop())
            {
                work();
            }
        }

        // The full editor's parts as EditImageForm lays them out: tabs, the tab's edit strip, the picture.
        private static (HeaderOverviewControl, HeaderEditContainerControl, ImageCanvasControl, UIControlsController) ShowEditor(Form form, Bitmap original, UIControlsControllerParameters parameters)
        {
            var header = new HeaderOverviewControl { Dock = DockStyle.Top, Height = 40 };
            var container = new HeaderEditContainerControl { Dock = DockStyle.Top, Height = 89 };
            var canvas = new ImageCanvasControl { Dock = DockStyle.Fill };
            // Fill is added first and the Top controls after it, because WinForms docks the
            // last-added control first; so the header sits at the very top, the container below
            // it, and the canvas fills the rest.
            form.Controls.Add(canvas);
            form.Controls.Add(container);
            form.Controls.Add(header);

            var controller = new UIControlsController();
            controller.Initialize(parameters);
            controller.Connect(header, container, canvas);
            // The first argument is a clone, so the editor's image stays apart from original,
            // which the tests keep reading for comparisons.
            controller.SetImages((Image)original.Clone(), original, true, true);
            form.Show();
            Pump();
            return (header, container, canvas, controller);
        }

        private static void SelectTab<TOperation>(HeaderOverviewControl header)
        {
            // Header items carry their BaseUIImageOperation in Tag; the first one whose underlying
            // operation is TOperation is selected, and First throws when the parameters left that
            // tab out.
            header.SelectItemAt(Enumerable.Range(0, header.ItemCount)
                .First(i => ((BaseUIImageOperation)header.GetHeaderItemAt(i).Tag).UnderlyingImageOperation is TOperation));
            Pump();
        }

        private static void CropThroughTheEditor()
        {
            using (var original = Pattern(120, 80))
            using (var form = new Form { Size = new Size(800, 600) })
            {
                var (header, container, canvas, controller) = ShowEditor(form, original, new UIControlsControllerParameters { AllowResize = true, AllowCrop = true });

                // The user picks the crop tab, then the square ratio, then applies.
                SelectTab<CropImageOperation>(header);
                var cropControl = container.Controls.OfType<CropHeaderEditControl>().Single();
                var ratios = cropControl.Controls.OfType<TextTabsImageEditingControl>().Single();
                // Picks the square ratio by the CropRatio kept in each element's Tag.
                ratios.SelectedIndex = Enumerable.Range(0, ratios.ElementCount)
                    .First(i => (CropRatio)ratios.GetElementAt(i).Tag == CropRatio.Square);
                Pump();
                controller.ApplyEditing();
                Pump();

                var stored = CropImageOperation.ReadRectangle(controller.StoreController.FindInformation(typeof(CropImageOperation)));
                var cropped = (Bitmap)canvas.GetWorkingCopyImage();

                // The stored rectangle must be a non-empty square inside the 120 by 80 original.
                Assert.True(stored.Width > 0 && stored.Width == stored.Height, $"stored {stored}");
                Assert.True(new Rectangle(Point.Empty, original.Size).Contains(stored), $"stored {stored}");
                Assert.Equal(stored.Size, cropped.Size);
                // Every working-copy pixel must equal the original pixel offset by the stored
                // corner, a match the unique pattern makes exact.
                for (int y = 0; y < cropped.Height; y++)
                    for (int x = 0; x < cropped.Width; x++)
                        Assert.Equal(original.GetPixel(stored.X + x, stored.Y + y).ToArgb(), cropped.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void RotateImageWritesTheTurnedWorkingCopyAndStoresIt()
        {
            // Each file test works in its own temp folder, removed with its contents in finally.
            var folder = Path.Combine(Path.GetTempPath(), "imagingui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var originalPath = Path.Combine(folder, "original.png");
                var workingPath = Path.Combine(folder, "working.png");
                // Saved as PNG so the pixels come back unchanged.
                using (var original = Pattern(30, 20)) original.Save(originalPath, ImageFormat.Png);

                // Each call reads the original file and writes the working copy, and Clockwise
                // turns by 90 degrees.
                var first = FullUIOperationsController.RotateImage(new RotateImageParameters
                    { OriginalImageFilePath = originalPath, WorkingCopyImageFilePath = workingPath, Clockwise = true });
                // A second turn continues from the stored one: 180 degrees in all.
                var second = FullUIOperationsController.RotateImage(new RotateImageParameters
                    { OriginalImageFilePath = originalPath, WorkingCopyImageFilePath = workingPath, Clockwise = true, StoreInformations = first.StoreInformations });

                Assert.Equal(workingPath, second.WorkingCopyImageFilePath);
                // The two clockwise turns merge into a single stored information of 180.
                Assert.Equal(180, RotateImageOperation.ReadDegrees(second.StoreInformations.Single()));
                using (var original = new Bitmap(originalPath))
                using (var turned = new Bitmap(workingPath))
                {
                    Assert.Equal(original.Size, turned.Size);
                    // A half turn keeps the 30 by 20 size and maps (x, y) to (29 - x, 19 - y).
                    for (int y = 0; y < 20; y++)
                        for (int x = 0; x < 30; x++)
                            Assert.Equal(original.GetPixel(x, y).ToArgb(), turned.GetPixel(29 - x, 19 - y).ToArgb());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CropControlSavesTheCanvasCutToTheWantedSize()
        {
            var folder = Path.Combine(Path.GetTempPath(), "imagingui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var sourcePath = Path.Combine(folder, "logo.png");
                using (var source = Pattern(200, 100)) source.Save(sourcePath, ImageFormat.Png);

                using (var form = new Form { Size = new Size(700, 500) })
                using (var control = new ImageCropControlNew { Dock = DockStyle.Fill })
                {
                    form.Controls.Add(control);
                    form.Show();
                    // The call returns the loaded picture's own size, 200 by 100, while the saved
                    // cut comes out at the asked 50 by 50.
                    var size = control.Canvas.ComfortableLoadInMemoryContentImage(sourcePath, 50, 50);
                    Pump();
                    // The name callback keeps the name unchanged, and the returned path points at
                    // the written cut.
                    var savedPath = control.Canvas.SaveCroppedImage(folder, name => name, false);

                    Assert.Equal(new Size(200, 100), size);
                    using (var saved = new Bitmap(savedPath))
                        Assert.Equal(new Size(50, 50), saved.Size);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CropControlSavesAPictureGivenDirectlyUnderANewNameAndLeavesTheLoadedFile()
        {
            var folder = Path.Combine(Path.GetTempPath(), "imagingui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var sourcePath = Path.Combine(folder, "logo.png");
                using (var source = Pattern(200, 100)) source.Save(sourcePath, ImageFormat.Png);

                using (var form = new Form { Size = new Size(700, 500) })
                using (var control = new ImageCropControlNew { Dock = DockStyle.Fill })
                {
                    form.Controls.Add(control);
                    form.Show();
                    // A picture given to the canvas after one was loaded from a file, saved into that file's folder.
                    control.Canvas.ComfortableLoadInMemoryContentImage(sourcePath, 50, 50);
                    // The second call replaces the content with a 120 by 80 picture that has no
                    // file behind it.
                    control.Canvas.ComfortableSetInMemoryContentImage(Pattern(120, 80), 50, 50);
                    Pump();
                    var savedPath = control.Canvas.SaveCroppedImage(folder, name => name, false);

                    // The cut goes into the given folder under another name, and logo.png keeps
                    // its 200 by 100 content.
                    Assert.Equal(folder, Path.GetDirectoryName(savedPath));
                    Assert.NotEqual(sourcePath, savedPath);
                    using (var saved = new Bitmap(savedPath))
                        Assert.Equal(new Size(50, 50), saved.Size);
                    using (var loaded = new Bitmap(sourcePath))
                        Assert.Equal(new Size(200, 100), loaded.Size);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CropControlPaintsBeforeAPictureIsLoaded()
        {
            // The logo dialog shows the control without a picture when the layout gives no logo size.
            using (var control = new ImageCropControlNew { Size = new Size(300, 200) })
            using (var bitmap = new Bitmap(300, 200))
                control.Canvas.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
        }

        [Fact]
        public void FilterStripShowsAThumbnailsHintAgainAfterThePointerCrossedTheGap()
        {
            using (var form = new Form { ClientSize = new Size(400, 120) })
            using (var sepia = new Bitmap(95, 73))
            using (var grey = new Bitmap(95, 73))
            {
                var strip = new ImageHorizontalSelectionControl { Dock = DockStyle.Fill };
                form.Controls.Add(strip);
                form.Show();
                // Two blank 95 by 73 thumbnails, each with its own tooltip text.
                strip.AddVariants(new BaseImageSelectionInfo { Image = sepia, ToolTipText = "Sepia" }, new BaseImageSelectionInfo { Image = grey, ToolTipText = "Graustufen" });
                var hints = 0;
                ((ToolTipController)typeof(ImageHorizontalSelectionControl).GetField("_toolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(strip)).BeforeShow += (s, e) => hints++;

                // The two frames stand centred in the strip, 6 px apart.
                var frame = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.FilterRahmenNormal.Width;
                // Half of the width left after two frames and the 6-pixel gap gives the first
                // frame's left edge.
                var left = (strip.ClientSize.Width - 2 * frame - 6) / 2;
                // OnMouseMove is protected, so it is invoked through reflection at mid height.
                Action<int> moveTo = x => strip.GetType().GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(strip, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, strip.ClientSize.Height / 2, 0) });
                // The pointer moves into the first frame, into the gap 3 pixels past its right
                // edge, then back into the first frame, so coming back out of the gap must count
                // as a new hint.
                moveTo(left + 5);
                moveTo(left + frame + 3);
                moveTo(left + 5);

                // One hint for each entry into a frame gives two in all.
                Assert.Equal(2, hints);
            }
        }
    }
}
