namespace NorvoFen.RuntimeBase.TemporaryFiles
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	/// <summary>
	/// A file the program needs only for a while (e.g. a page's source shown in an editor). It is
	/// deleted when disposed, at the latest when the program exits.
	/// </summary>
	public sealed class TemporaryFile : IDisposable
	{
		private static readonly HashSet<string> _registered = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		static TemporaryFile()
		{
			AppDomain.CurrentDomain.ProcessExit += (sender, args) => DeleteAll();
		}

		public TemporaryFile(string filePath)
		{
			FilePath = filePath;
			lock (_registered)
			{
				_registered.Add(filePath);
			}
		}

		public string FilePath { get; }

		public void Dispose()
		{
			lock (_registered)
			{
				_registered.Remove(FilePath);
			}
			delete(FilePath);
		}

		/// <summary>
		/// Deletes every temporary file not disposed yet (a file in use stays).
		/// </summary>
		public static void DeleteAll()
		{
			string[] paths;
			lock (_registered)
			{
				paths = new string[_registered.Count];
				_registered.CopyTo(paths);
				_registered.Clear();
			}

			foreach (var path in paths) delete(path);
		}

		private static void delete(string path)
		{
			try
			{
				if (File.Exists(path)) File.Delete(path);
			}
			catch (IOException)
			{
				// Still in use (e.g. by the editor showing it); the system's temp cleanup takes it.
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
