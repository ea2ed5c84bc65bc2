/*
 * Selects how an SVG picture is coloured: manually, or matched to dialogs, dialog footers or
 * main-form side tabs.
 */
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox
{
	public enum MySimpleSvgPictureColorMode
	{
		Manual, DialogNormal, DialogFooter, MainFormLeftSideTab,

		Default = DialogNormal,

		// The main window's left side (layout section) names its mode in several words.
		ControlText = MainFormLeftSideTab,
		NormalGrayish = MainFormLeftSideTab,
		ChangeToResourceColor3 = MainFormLeftSideTab,

		// The article editor's info icons sit on the dialog, coloured like its text.
		FromText = DialogNormal,
		Mandelbrot = DialogNormal
	}
}
