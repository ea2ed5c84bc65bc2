namespace NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations
{
	/// <summary>What a file operation job of building or publishing does.</summary>
	public enum FileOperationType
	{
		/// <summary>Copies a file into the output as it is.</summary>
		CopyFileNonVersioned,

		/// <summary>Writes a file the build generates.</summary>
		WriteFile,

		/// <summary>Copies several files.</summary>
		CopyFiles,

		/// <summary>A job of the build.</summary>
		Build,

		/// <summary>A job of the publishing.</summary>
		Publishing
	}
}
