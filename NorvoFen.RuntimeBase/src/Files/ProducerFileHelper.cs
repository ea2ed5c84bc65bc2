namespace NorvoFen.RuntimeBase.Files
{
	using System;
	using System.IO;
	using System.Text.RegularExpressions;
	using EltaTor.Logging;
	using ZetaLongPaths;

	/// <summary>
	/// File and folder functions of the program.
	/// </summary>
	public static class ProducerFileHelper
	{
		/// <summary>
		/// True when the text is a local or network path ("C:\...", "\\server\...", "/home/..."),
		/// not a URL.
		/// </summary>
		public static bool IsFilePath(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return false;

			text = text.Trim();
			return Regex.IsMatch(text, @"^[a-zA-Z]:[\\/]") || text.StartsWith(@"\\") || text.StartsWith("/") && !text.StartsWith("//");
		}

		/// <summary>
		/// Creates the folder when it does not exist; returns it.
		/// </summary>
		public static ZlpDirectoryInfo CheckCreateFolder(ZlpDirectoryInfo folder)
		{
			if (!folder.Exists) folder.Create();
			return folder;
		}

		/// <summary>
		/// A path in the parent folder for a new folder of the given name: the name itself, or
		/// "name (2)", "name (3)", ... when a folder or file of that name is there already.
		/// </summary>
		public static string GetUniqueFolderNameInFolder(string parentFolderPath, string name)
		{
			var path = ZlpPathHelper.Combine(parentFolderPath, name);
			for (var i = 2; ZlpIOHelper.DirectoryExists(path) || ZlpIOHelper.FileExists(path); i++)
			{
				path = ZlpPathHelper.Combine(parentFolderPath, string.Format("{0} ({1})", name, i));
			}
			return path;
		}

		public static void CopyFolderTree(ZlpDirectoryInfo sourceFolder, ZlpDirectoryInfo destinationFolder)
		{
			CopyFolderTree(sourceFolder, destinationFolder, null);
		}

		/// <summary>
		/// Copies the folder with all it holds into the destination folder (created when
		/// missing), overwriting files; the sink, if given, decides what is copied.
		/// </summary>
		public static void CopyFolderTree(ZlpDirectoryInfo sourceFolder, ZlpDirectoryInfo destinationFolder, ICopyFileEventsSink2 sink)
		{
			copy(sourceFolder, destinationFolder, sink, false);
		}

		/// <summary>
		/// Like <see cref="CopyFolderTree(ZlpDirectoryInfo, ZlpDirectoryInfo)"/>, but a file or
		/// folder that cannot be copied is left out (and logged) instead of stopping the copy.
		/// </summary>
		public static void CopyFolderTreeErrorTolerant(ZlpDirectoryInfo sourceFolder, ZlpDirectoryInfo destinationFolder)
		{
			copy(sourceFolder, destinationFolder, null, true);
		}

		/// <summary>
		/// Deletes what the folder holds, not the folder; what cannot be deleted stays.
		/// </summary>
		public static void SafeDeleteDirectoryContents(this ZlpDirectoryInfo folder)
		{
			if (!folder.Exists) return;

			foreach (var file in folder.GetFiles())
			{
				tolerant(() => file.Delete(), file.FullName);
			}
			foreach (var subFolder in folder.GetDirectories())
			{
				tolerant(() => subFolder.Delete(true), subFolder.FullName);
			}
		}

		private static void copy(ZlpDirectoryInfo sourceFolder, ZlpDirectoryInfo destinationFolder, ICopyFileEventsSink2 sink, bool errorTolerant)
		{
			if (sink != null && !sink.OnProgressFolder(sourceFolder, destinationFolder)) return;

			if (!destinationFolder.Exists) destinationFolder.Create();

			foreach (var file in sourceFolder.GetFiles())
			{
				var destination = new ZlpFileInfo(ZlpPathHelper.Combine(destinationFolder.FullName, file.Name));
				if (sink != null && !sink.OnProgressFile(file, destination)) continue;

				void copyFile()
				{
					file.CopyTo(destination, true);
					sink?.OnProgress(file.FullName, (int)Math.Min(int.MaxValue, file.Length));
				}

				if (errorTolerant) tolerant(copyFile, file.FullName);
				else copyFile();
			}

			foreach (var subFolder in sourceFolder.GetDirectories())
			{
				var destination = new ZlpDirectoryInfo(ZlpPathHelper.Combine(destinationFolder.FullName, subFolder.Name));
				if (errorTolerant) tolerant(() => copy(subFolder, destination, sink, true), subFolder.FullName);
				else copy(subFolder, destination, sink, false);
			}
		}

		private static void tolerant(Action action, string path)
		{
			try
			{
				action();
			}
			catch (Exception x) when (x is IOException || x is UnauthorizedAccessException)
			{
				LogCentral.Current.Warn(x, "Ignoring error for '{0}'.", path);
			}
		}
	}
}
