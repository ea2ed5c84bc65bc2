namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using EltaTor.Common.IO;
	using ZetaLongPaths;

	/// <summary>Copies the folders of layouts and of what they hold (e.g. an article style's folder).</summary>
	public static class LayoutCloneController
	{
		/// <summary>
		/// Copies every file and sub folder of <paramref name="sourceFolder"/> into
		/// <paramref name="targetFolder"/> (created when missing), overwriting files of the same
		/// name. <paramref name="level"/> is the depth of the folder copied (0 for the top).
		/// </summary>
		public static void CopyFolderContent(ZlpDirectoryInfo sourceFolder, ZlpDirectoryInfo targetFolder, Cancelable cancelable, int level)
		{
			if (!targetFolder.Exists)
			{
				targetFolder.Create();
			}

			foreach (var file in sourceFolder.GetFiles())
			{
				cancelable?.CheckThrowCancel();
				file.CopyTo(targetFolder.CombineFile(file.Name), true);
			}

			foreach (var folder in sourceFolder.GetDirectories())
			{
				cancelable?.CheckThrowCancel();
				CopyFolderContent(folder, targetFolder.CombineDirectory(folder.Name), cancelable, level + 1);
			}
		}
	}
}
