namespace NorvoFen.RuntimeBase.Files
{
	using System.IO;
	using NorvoFen.CommonInterfaces;

	public static class FolderSizeCalculator
	{
		/// <summary>
		/// The size in bytes of all files in the folder and its subfolders; 0 for a folder that
		/// does not exist. The canceller (see <see cref="CancelHelper"/>) is asked per folder.
		/// </summary>
		public static long CalculateSizeOfFolder(string folderPath, object cancelable)
		{
			if (!Directory.Exists(folderPath)) return 0;

			CancelHelper.CheckThrowCancel(cancelable);
			long size = 0;
			foreach (var file in Directory.GetFiles(folderPath))
			{
				size += new FileInfo(file).Length;
			}
			foreach (var folder in Directory.GetDirectories(folderPath))
			{
				size += CalculateSizeOfFolder(folder, cancelable);
			}
			return size;
		}
	}
}
