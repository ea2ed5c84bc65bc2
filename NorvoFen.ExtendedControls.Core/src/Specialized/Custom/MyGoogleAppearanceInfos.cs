/*
 * Holds four settable colors, for title, link, body text and background, grouped as one appearance
 * setting.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.Custom
{
	public sealed class MyGoogleAppearanceInfos
	{
		public Color GoogleTitleColor { get; set; }

		public Color GoogleLinkColor { get; set; }

		public Color GoogleTextColor { get; set; }

		public Color GoogleBackgroundColor { get; set; }
	}
}
