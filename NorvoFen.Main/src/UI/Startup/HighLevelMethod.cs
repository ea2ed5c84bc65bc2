/*
 * High-level operation run against an owner window that returns a bool result.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Startup
{
	public delegate bool HighLevelMethod(IWin32Window owner);
}
