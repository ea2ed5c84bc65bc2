namespace NorvoFen.RuntimeBase.TemporaryFiles
{
	using ZetaLongPaths;

	/// <summary>
	/// Keeps track of temporary files that are handed on (e.g. a downloaded image the user is
	/// about to import), so they are deleted when the program exits (see <see cref="TemporaryFile"/>).
	/// </summary>
	public sealed class TemporaryFileManager
	{
		public static TemporaryFileManager Instance { get; } = new TemporaryFileManager();

		private TemporaryFileManager()
		{
		}

		/// <summary>Deletes the file when the program exits.</summary>
		public void Remember(ZlpFileInfo file)
		{
			if (file != null)
			{
				new TemporaryFile(file.FullName);
			}
		}
	}
}
