/*
 * Fixed measures of the hand-made wizard: the padding around a page's content (the value of the
 * older library's wizard page).
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
	public static class MyWizardDimensions
	{
		public static readonly Padding ContentPadding = new Padding(44, 19, 41, 18);
	}
}
