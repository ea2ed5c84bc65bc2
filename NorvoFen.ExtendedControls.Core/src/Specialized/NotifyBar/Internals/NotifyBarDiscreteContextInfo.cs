/*
 * Holds the appearance for one kind of notify bar icon: the icon SVG, the background, colors for
 * text, link, icon and close button, and the skin element names and text colors used for primary
 * and secondary buttons.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals
{
	public class NotifyBarDiscreteContextInfo
	{
		public byte[] IconSvg { get; set; }

		public Image BackgroundImage { get; set; }

		public Color TextColor { get; set; }

		public Color LinkColor { get; set; }

		public Color IconColor { get; set; }

		public Color CloseColor { get; set; }

		public Color CloseColorHover { get; set; }

		public string ButtonSkinElementNamePrimary { get; set; }

		public string ButtonSkinElementNameSecondary { get; set; }

		public Color ButtonPrimaryNormalTextColor { get; set; }

		public Color ButtonPrimaryHoverTextColor { get; set; }

		public Color ButtonSecondaryNormalTextColor { get; set; }

		public Color ButtonSecondaryHoverTextColor { get; set; }
	}
}
