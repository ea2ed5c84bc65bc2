/*
 * Callback that asks for a project to be loaded from a long-path file or folder, with an optional
 * rebuild.
 */
using ZetaLongPaths;

namespace NorvoFen.Main.Backup
{
	public delegate void NeedLoadProjectDelegate(ZlpFileOrDirectoryInfo filePath, bool wantRebuild);
}
