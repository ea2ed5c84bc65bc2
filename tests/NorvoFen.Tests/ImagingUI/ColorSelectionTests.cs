/*
 * Drives the colour-picking controls through their own input paths and checks the colour each
 * gives back. A subclass exposes a left mouse press on the picking surface, so clicks on the
 * colour area and on the light and alpha sliders land at computed pixel positions. The full editor
 * is fed text through its htmlTextBox, and HslColor is checked against known conversions both
 * ways. The Skin collection keeps these tests from running in parallel with the other class that
 * sets up the same skin singleton.
 */
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using TellaRa.Colors;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.Frontend;
using Xunit;

namespace NorvoFen.Tests.ImagingUI
{
    [Collection("Skin")]
    public class ColorSelectionTests
    {
        /// <summary>
        /// Initialize runs only while no skin is set, so a skin already set up by another test in
        /// the collection is reused.
        /// </summary>
        public ColorSelectionTests()
        {
            DesignModeHelper.TurnOffDesignMode();
            if (ProducerSkinManager.Instance.CurrentSkin == null)
                ProducerSkinManager.Instance.Initialize(new PersistentInMemoryPairStorage(), ProducerSkinType.Light);
        }

        private sealed class ClickableSurface : ColorSelectSurfaceControl
        {
            /// <summary>
            /// OnMouseDown is protected, so the subclass raises a one-click left press at the given
            /// client point.
            /// </summary>
            public void Click(int x, int y) => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void PickingInAreaAndSlidersGivesTheColourBack()
        {
            using (var form = new Form { Size = new Size(400, 300) })
            using (var surface = new ClickableSurface { Size = new Size(288, 216) })
            {
                form.Controls.Add(surface);
                form.Show();
                var changes = 0;
                // Counts every SelectedColorChanged event for the check after the alpha steps.
                surface.SelectedColorChanged += (s, e) => changes++;

                // Hue 180 (half across the 200-pixel area after padding 4), top row: pure cyan.
                surface.Click(4 + 100, 4);
                Assert.Equal(Color.FromArgb(255, 0, 255, 255).ToArgb(), surface.SelectedColor.ToArgb());

                // Light slider at half height: the same hue at half brightness.
                surface.Click(4 + 200 + 10 + 15, 4 + 100);
                // x = 229 is the middle of a 30-pixel light slider placed 10 pixels after the
                // area; half of 255 rounds to 128 for the top channels, so G and B become 128
                // while R stays 0.
                Assert.Equal(Color.FromArgb(255, 0, 128, 128).ToArgb(), surface.SelectedColor.ToArgb());

                // Alpha slider three quarters down: a quarter opaque, colour kept.
                surface.Click(4 + 200 + 10 + 30 + 10 + 15, 4 + 150);
                // x = 269 lies past that slider, another 10-pixel gap and half a slider, and y =
                // 154 is three quarters of 200, so alpha becomes a quarter of 255, that is 64.
                Assert.Equal(64, surface.SelectedColor.A);
                Assert.Equal(128, surface.SelectedColor.G);

                // Without alpha the slider is not there, and the colour is opaque again.
                surface.SetAllowAlpha(false);
                Assert.Equal(255, surface.SelectedColor.A);
                surface.Click(4 + 200 + 10 + 30 + 10 + 15, 4 + 100);
                // A click where the alpha slider stood no longer changes alpha.
                Assert.Equal(255, surface.SelectedColor.A);
                // Four change events are expected across the three clicks, the alpha switch and
                // the last click.
                Assert.Equal(4, changes);

                // A colour set from outside is read back unchanged.
                surface.SelectedColor = Color.FromArgb(200, 18, 52, 86);
                // A colour set directly comes back exactly, with no loss through the area and
                // slider positions.
                Assert.Equal(Color.FromArgb(200, 18, 52, 86).ToArgb(), surface.SelectedColor.ToArgb());
            }
        }

        [Fact]
        public void FullEditorTakesAnHtmlColourTypedIntoItsTextBox()
        {
            using (var form = new Form { Size = new Size(600, 500) })
            using (var editor = new TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Frontend.CustomColorEditorUserControl())
            {
                form.Controls.Add(editor);
                form.Show();

                // Setting Text on the control found by name stands for typing; Find with true
                // searches all nested controls.
                editor.Controls.Find("htmlTextBox", true)[0].Text = "#123456";

                Assert.Equal(Color.FromArgb(255, 0x12, 0x34, 0x56).ToArgb(), editor.SelectedColor.ToArgb());
            }
        }

        [Fact]
        public void FullEditorKeepsItsColourWhileACodeIsTypedHalfway()
        {
            using (var form = new Form { Size = new Size(600, 500) })
            using (var editor = new TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Frontend.CustomColorEditorUserControl())
            {
                form.Controls.Add(editor);
                form.Show();
                editor.SelectedColor = Color.FromArgb(255, 0x12, 0x34, 0x56);

                // The user deletes the last digit of the code shown, to type another.
                editor.Controls.Find("htmlTextBox", true)[0].Text = "#12345";

                // Five hex digits are not a full code, so the colour stays as it was.
                Assert.Equal(Color.FromArgb(255, 0x12, 0x34, 0x56).ToArgb(), editor.SelectedColor.ToArgb());
            }
        }

        /// <summary>
        /// The expected light is the highest channel over 255 and saturation is (highest - lowest)
        /// / highest; for (18, 52, 86) that gives 86 / 255 = 33.73 %, 68 / 86 = 79.07 % and hue 240
        /// + 60 * (18 - 52) / 68 = 210.
        /// </summary>
        [Theory]
        [InlineData(255, 0, 0, 0, 100, 100)]
        [InlineData(0, 0, 255, 240, 100, 100)]
        [InlineData(128, 128, 128, 0, 0, 50.2)]
        [InlineData(18, 52, 86, 210, 79.07, 33.73)]
        public void HslColorConvertsBothWays(int r, int g, int b, double hue, double saturation, double light)
        {
            // Alpha 77 must survive the conversion, as the round-trip check in the last assertion
            // shows.
            var hsl = HslColor.FromColor(Color.FromArgb(77, r, g, b));

            // Precision 1 compares to one decimal place.
            Assert.Equal(hue, hsl.PreciseHue, 1);
            Assert.Equal(saturation, hsl.PreciseSaturation, 1);
            Assert.Equal(light, hsl.PreciseLight, 1);
            Assert.Equal(Color.FromArgb(77, r, g, b).ToArgb(), hsl.ToColor().ToArgb());
        }
    }
}
