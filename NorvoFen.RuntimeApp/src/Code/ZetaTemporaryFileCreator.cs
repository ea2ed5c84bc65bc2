namespace NorvoFen.RuntimeApp.Code
{
	using System;
	using System.IO;

	/// <summary>
	/// A new file name in the temporary folder; the file (if one was written) is deleted on dispose.
	/// </summary>
	public sealed class ZetaTemporaryFileCreator : IDisposable
	{
		public ZetaTemporaryFileCreator()
			: this(".tmp")
		{
		}

		/// <param name="extension">The extension of the file name, with its dot (".zip").</param>
		public ZetaTemporaryFileCreator(string extension)
		{
			FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
		}

		public string FilePath { get; }

		public void Dispose()
		{
			if (File.Exists(FilePath))
			{
				File.Delete(FilePath);
			}
		}
	}
}
