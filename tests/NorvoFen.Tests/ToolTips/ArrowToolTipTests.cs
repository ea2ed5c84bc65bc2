/*
 * Drives the arrow tooltip balloon on a real owner form. Each test places a button on a manually
 * positioned form and pops a tooltip for it, then finds the balloon form and inspects its child
 * controls by name. Clicks on the balloon's picture-box buttons are simulated by calling the
 * protected OnClick through reflection, because PictureBox has no public click method.
 * Application.DoEvents is pumped after showing and clicking, so layout and closing happen before
 * the asserts.
 */
using System.Linq;
using System.Windows.Forms;
using ExtendedToolTipsLibrary.Tooltips;
using Xunit;

namespace NorvoFen.Tests.ToolTips
{
    /// <summary>
    /// Sharing the "Skin" collection stops xUnit from running these tests in parallel with other
    /// tests in that collection.
    /// </summary>
    [Collection("Skin")]
    public class ArrowToolTipTests
    {
        /// <summary>
        /// Searches the whole control tree, because the second argument true includes all
        /// descendants. Single throws if no control or several controls carry the name, so a
        /// renamed designer control fails right here.
        /// </summary>
        private static T Child<T>(Form form, string name) where T : Control =>
            (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void ShowsBalloonNextToControlAndCallsBackOnNext()
        {
            // Manual start position makes Left and Top take effect, so the form sits at a known
            // screen place (200, 300) and screen coordinates can be compared.
            using (var owner = new Form { StartPosition = FormStartPosition.Manual, Left = 200, Top = 300, Width = 400, Height = 300 })
            {
                var button = new Button { Left = 50, Top = 50 };
                owner.Controls.Add(button);
                owner.Show();
                object nextState = null;

                // The text has surrounding spaces so the label can be checked for the trimmed
                // value. UserState 7 must come back unchanged through NextButtonClicked.
                ArrowToolTipController.ShowToolTip(button,
                    new ArrowToolTipInformation { Title = "Tip", Text = " Some text ", HasNextButton = true, UserState = 7, NextButtonClicked = s => nextState = s },
                    ArrowToolTipDisplaySide.Below);
                Application.DoEvents();

                // The balloon is looked up as the one ArrowToolTipForm owned by the owner form.
                var tip = owner.OwnedForms.OfType<ArrowToolTipForm>().Single();
                Assert.True(tip.Visible);
                Assert.NotNull(tip.Region);
                Assert.Equal("Some text", Child<Label>(tip, "textLabel").Text);
                // With Below, the balloon's top must not rise above the button's bottom edge in
                // screen coordinates.
                Assert.True(tip.Top >= button.RectangleToScreen(button.DisplayRectangle).Bottom);

                Child<PictureBox>(tip, "buttonNext").GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Child<PictureBox>(tip, "buttonNext"), new object[] { System.EventArgs.Empty });
                Application.DoEvents();

                Assert.Equal(7, nextState);
                // After Next, the balloon passes whether it has been disposed or only hidden.
                Assert.True(tip.IsDisposed || !tip.Visible);
            }
        }

        /// <summary>
        /// The same layout checks run once for each display side.
        /// </summary>
        [Theory]
        [InlineData(ArrowToolTipDisplaySide.Below)]
        [InlineData(ArrowToolTipDisplaySide.RightOf)]
        public void ItsButtonsAndTextStayInsideTheBalloonItShrinksTo(ArrowToolTipDisplaySide side)
        {
            using (var owner = new Form { StartPosition = FormStartPosition.Manual, Left = 200, Top = 300, Width = 400, Height = 300 })
            {
                var button = new Button { Left = 50, Top = 50 };
                owner.Controls.Add(button);
                owner.Show();
                ArrowToolTipController.ShowToolTip(button,
                    new ArrowToolTipInformation { Title = "Tip", Text = "Click here to publish.", HasNextButton = true, HasPrevButton = true }, side);
                Application.DoEvents();

                var tip = owner.OwnedForms.OfType<ArrowToolTipForm>().Single();
                // The text is short: the balloon is made lower than the designer's.
                Assert.True(tip.Height < 140, $"height {tip.Height}");
                var panel = Child<Panel>(tip, "panel1");
                // Bounds are relative to each part's parent, so comparing them with panel1's
                // client rectangle treats these parts as direct children of panel1.
                foreach (var name in new[] { "buttonNext", "buttonPrev", "closeLabel", "textLabel" })
                {
                    var part = Child<Control>(tip, name);
                    Assert.True(panel.ClientRectangle.Contains(part.Bounds), $"{name} {part.Bounds} outside {panel.ClientRectangle}");
                }
                var text = Child<Label>(tip, "textLabel");
                // The text label must be at least as tall as one rendered line of its text in its
                // own font.
                Assert.True(text.Height >= TextRenderer.MeasureText(text.Text, text.Font).Height, $"text {text.Height} high");
                tip.Close();
            }
        }

        [Fact]
        public void WithoutTitleTheTextTakesItsPlaceAndCloseCanBeRefused()
        {
            using (var owner = new Form { StartPosition = FormStartPosition.Manual, Left = 200, Top = 300 })
            {
                owner.Show();
                // Get returns a balloon without the controller, so the title's designer position
                // can be read before Initialize lays the parts out.
                var tip = ArrowToolTipForm.Get();
                var titleTop = Child<Label>(tip, "titleLabel").Top;
                // With no Title, the title label is hidden and the text is expected at the title's
                // top. ClosingWithXClicked returns false to refuse the close.
                tip.Initialize(owner, new ArrowToolTipInformation { Text = "x", ClosingWithXClicked = s => false }, ArrowToolTipDisplaySide.RightOf);
                tip.Show(owner);

                Assert.False(Child<Label>(tip, "titleLabel").Visible);
                Assert.Equal(titleTop, Child<Label>(tip, "textLabel").Top);
                Assert.False(Child<LinkLabel>(tip, "linkLabel").Visible);

                var close = Child<PictureBox>(tip, "closeLabel");
                close.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(close, new object[] { System.EventArgs.Empty });
                // The callback refused the close, so the balloon is still visible after the X
                // click.
                Assert.True(tip.Visible);
                tip.Close();
            }
        }
    }
}
