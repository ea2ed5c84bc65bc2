using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;

namespace NorvoFen.Main.UI.Startup
{
	public delegate bool HighLevelLoadMethod(IWin32Window owner, FileOrDirectoryInfo fileOrFolderPath);
}
