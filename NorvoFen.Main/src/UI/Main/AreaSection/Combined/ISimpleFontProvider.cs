/*
 * Supplies a regular font and a bold font.
 */
using System.Drawing;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
	public interface ISimpleFontProvider
	{
		Font RegularFont { get; }

		Font BoldFont { get; }
	}
}
