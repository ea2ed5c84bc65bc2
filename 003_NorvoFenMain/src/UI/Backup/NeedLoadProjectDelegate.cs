using Zeta.EnterpriseLibrary.Common.IO;

namespace NorvoFen.Main.UI.Backup
{
	public delegate void NeedLoadProjectDelegate(FileOrDirectoryInfo filePath);
}
