/*
 * Delegate that takes an owner window and returns a success flag.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main.Startup
{
	public delegate bool HighLevelMethod(IWin32Window owner);
}
