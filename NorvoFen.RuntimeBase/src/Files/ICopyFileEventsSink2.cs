namespace NorvoFen.RuntimeBase.Files
{
	using ZetaLongPaths;

	/// <summary>
	/// Told about each folder and file while <see cref="ProducerFileHelper.CopyFolderTree(ZlpDirectoryInfo, ZlpDirectoryInfo, ICopyFileEventsSink2)"/>
	/// copies; it decides what is copied.
	/// </summary>
	public interface ICopyFileEventsSink2
	{
		/// <summary>
		/// A file was copied.
		/// </summary>
		void OnProgress(string sourcePath, int totalBytes);

		/// <summary>
		/// False to leave out the folder (with all it holds).
		/// </summary>
		bool OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath);

		/// <summary>
		/// False to leave out the file.
		/// </summary>
		bool OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath);
	}
}
