using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.FaviconsEtAl;
using NorvoFen.Main.Project.Configuration.Configure;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>The "Icons" page of the website's Einstellungen.</summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void TheIconsPageOfAWebsiteWithoutAnIconShowsNoPictureRatherThanPictureNotFound()
		{
			using (var window = new Form { ClientSize = new Size(480, 200) })
			{
				// The page as the dialog fills it for a new website, beside a box that is given no picture ("Kein Bild").
				var page = new ConfigureWebProjectFaviconsEtAlContentControl { Size = new Size(440, 160) };
				var empty = new ImageEnterUserControlWithPhysicalFile { Location = new Point(0, 22), Size = new Size(440, 120) };
				window.Controls.Add(page);
				window.Controls.Add(empty);
				window.Show();
				Application.DoEvents();
				page.FillItemToControls();
				empty.ControlValue = null;

				var shown = (Bitmap)((PictureBox)field(field(page, "faviconImageControl"), "pictureBox1")).Image;
				var noPicture = (Bitmap)((PictureBox)field(empty, "pictureBox1")).Image;
				Assert.Equal(noPicture.Size, shown.Size);
				for (var x = 0; x < shown.Width; x += 2)
				for (var y = 0; y < shown.Height; y += 2)
					Assert.Equal(noPicture.GetPixel(x, y), shown.GetPixel(x, y));
			}
		}
	}
}
