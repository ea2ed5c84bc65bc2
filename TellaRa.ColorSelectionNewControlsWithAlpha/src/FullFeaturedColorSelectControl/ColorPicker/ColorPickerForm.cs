using System.Drawing;
using System.Windows.Forms;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.ColorPicker
{
    /// <summary>
    /// Covers the screen with a picture of it; a click takes the colour under the pointer, Escape cancels.
    /// </summary>
    public class ColorPickerForm : Form
    {
        private readonly Bitmap _screen;

        public ColorPickerForm()
        {
            var bounds = SystemInformation.VirtualScreen;
            _screen = new Bitmap(bounds.Width, bounds.Height);
            using (var g = Graphics.FromImage(_screen))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            Bounds = bounds;
            BackgroundImage = _screen;
            BackgroundImageLayout = ImageLayout.None;
            Cursor = Cursors.Cross;
        }

        public Color SelectedColor { get; private set; } = Color.Empty;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.X >= 0 && e.Y >= 0 && e.X < _screen.Width && e.Y < _screen.Height)
            {
                SelectedColor = _screen.GetPixel(e.X, e.Y);
                DialogResult = DialogResult.OK;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _screen.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
