/*
 * High-level loader for a file or folder path under an owner window, optionally given an overlay
 * holder; it returns a bool.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using ZetaLongPaths;

namespace NorvoFen.Main.AppHost
{
	public delegate bool HighLevelLoadMethod(IWin32Window owner, ZlpFileOrDirectoryInfo fileOrFolderPath, MyOverlayFormHolder overlayFormHolder = null);
}
