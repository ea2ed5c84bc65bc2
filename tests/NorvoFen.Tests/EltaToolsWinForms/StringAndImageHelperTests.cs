/*
 * Covers string helpers and image helpers. The string helpers are reversible string encryption,
 * enum descriptions, regex escaping and file size formatting. The image helpers are proportional
 * size calculation and SVG rendering in a chosen size and colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using EltaTor.Tools.Imaging;
using EltaTor.Tools.Text;
using Xunit;

namespace NorvoFen.Tests.EltaToolsWinForms
{
	public class StringAndImageHelperTests
	{
		/// <summary>
		/// Only the first member has a Description, so the second one exercises the fallbacks.
		/// </summary>
		private enum Mode
		{
			[Description("Alle geänderten")] AllDirty,
			AllToCopy
		}

		[Fact]
		public void EncryptedPasswordDecryptsAndGarbageFailsAsAsked()
		{
			var encrypted = StringHelper.EncryptString("geheim 123");

			Assert.NotEqual("geheim 123", encrypted);
			Assert.Equal("geheim 123", StringHelper.DecryptString(encrypted, false));
			// Input that is not Base64 gives an empty string when the throw flag is false, and
			// throws when it is true.
			Assert.Equal(string.Empty, StringHelper.DecryptString("kein Base64!", false));
			Assert.ThrowsAny<System.Exception>(() => StringHelper.DecryptString("kein Base64!", true));
		}

		[Fact]
		public void EnumDescriptionFallsBackToTheName()
		{
			Assert.Equal("Alle geänderten", StringHelper.GetEnumDescription(Mode.AllDirty, true));
			Assert.Equal("AllToCopy", Mode.AllToCopy.GetEnumDescription());
			// With the fallback flag false, a member without a Description yields null instead of
			// its name.
			Assert.Null(StringHelper.GetEnumDescription(Mode.AllToCopy, false));
		}

		[Fact]
		public void EscapedPatternMatchesLiterallyExceptTheKeptCharacters()
		{
			Assert.Matches("^" + StringHelper.EscapeRXPattern("a+b(1).png") + "$", "a+b(1).png");
			// The backslash is passed as a kept character and stays as is, while the dot is
			// escaped: C:\\Web.x becomes C:\\Web\.x.
			Assert.Equal(@"C:\\Web\.x", StringHelper.EscapeRXPattern(@"C:\\Web.x", '\\'));
			// Escaping the replacement keeps "$5" literal instead of being read as a group
			// reference.
			Assert.Equal("cost $5", Regex.Replace("cost X", "X", StringHelper.EscapeRXReplacement("$5")));
		}

		[Fact]
		public void FileSizeUsesTheLargestUnitAndTheCallersRounding()
		{
			// 1572864 bytes is 1.5 MB. The expected text uses the current culture's decimal
			// separator.
			Assert.Equal((1.5).ToString("0.#") + " MB", StringHelper.FormatFileSize(1024L * 1024 * 3 / 2));
			Assert.Equal("512 Bytes", 512L.FormatFileSize());
			// 2000 bytes is about 1.95 KB, and the callback rounds KB values, giving "2 KB".
			Assert.Equal("2 KB", 2000L.FormatFileSize((d, type, digits) => type == StringHelper.RoundType.KB ? System.Math.Round(d) : d));
		}

		[Fact]
		public void ProportionalReductionOnlyShrinks()
		{
			// 400x200 fitted into 200x200 is halved to 200x100. Without upscale, 40x20 stays as it
			// is; with upscale it grows by 5 to 200x100.
			Assert.Equal(new Size(200, 100), ImageScaler.CalculateNewSize(new Size(400, 200), new Size(200, 200), false));
			Assert.Equal(new Size(40, 20), ImageScaler.CalculateNewSize(new Size(40, 20), new Size(200, 200), false));
			Assert.Equal(new Size(200, 100), ImageScaler.CalculateNewSize(new Size(40, 20), new Size(200, 200), withUpscale: true));

			using (var image = new Bitmap(400, 100))
			using (var reduced = ImageScaler.ReduceSizeProportionallyX(image, 100))
			{
				// The width goes from 400 to 100, a quarter, so the height goes from 100 to 25.
				Assert.Equal(new Size(100, 25), reduced.Size);
			}
		}

		[Fact]
		public void SvgIsRenderedAtTheAskedSizeInTheAskedColour()
		{
			var svg = System.Text.Encoding.UTF8.GetBytes(
				"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"10\" height=\"10\"><rect width=\"10\" height=\"10\" fill=\"black\"/></svg>");

			using (var image = (Bitmap)SvgHelper.RenderSvgToImage(svg, new SvgHelperRenderInformation { Colorize = Color.Red, Size = new Size(20, 20) }))
			{
				Assert.Equal(new Size(20, 20), image.Size);
				// The rectangle fills the whole image, so the centre pixel shows the colorize
				// colour.
				Assert.Equal(Color.Red.ToArgb(), image.GetPixel(10, 10).ToArgb());
			}
		}
	}
}
