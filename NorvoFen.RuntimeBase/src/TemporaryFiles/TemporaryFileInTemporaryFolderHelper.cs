namespace NorvoFen.RuntimeBase.TemporaryFiles
{
	using System;
	using System.Diagnostics;
	using System.IO;

	/// <summary>
	/// Creates temporary files in a folder of their own per running program, which goes away
	/// when the program exits.
	/// </summary>
	public static class TemporaryFileInTemporaryFolderHelper
	{
		private static readonly Lazy<string> _folderPath = new Lazy<string>(() =>
		{
			var path = Path.Combine(Path.GetTempPath(), "NorvoFen-" + Process.GetCurrentProcess().Id);
			Directory.CreateDirectory(path);
			AppDomain.CurrentDomain.ProcessExit += (sender, args) => deleteFolder(path);
			return path;
		});

		public static string TemporaryFolderPath => _folderPath.Value;

		/// <summary>
		/// Writes the content to a new file with the extension of the given file name (or the
		/// given extension) and returns its path. The file is deleted when the program exits.
		/// </summary>
		public static string CreateFromContentWithExtension(byte[] content, string fileNameOrExtension)
		{
			var extension = Path.GetExtension(fileNameOrExtension ?? string.Empty);
			if (string.IsNullOrEmpty(extension) && !string.IsNullOrEmpty(fileNameOrExtension) && fileNameOrExtension.IndexOfAny(new[] { '/', '\\' }) < 0)
			{
				extension = "." + fileNameOrExtension.TrimStart('.');
			}

			var filePath = Path.Combine(TemporaryFolderPath, Guid.NewGuid().ToString("N") + extension);
			File.WriteAllBytes(filePath, content ?? new byte[0]);
			new TemporaryFile(filePath);
			return filePath;
		}

		private static void deleteFolder(string path)
		{
			TemporaryFile.DeleteAll();
			try
			{
				if (Directory.Exists(path)) Directory.Delete(path, true);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
