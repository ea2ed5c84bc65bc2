namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore
{
	using System.Collections.Generic;

	/// <summary>Where a restore put the project.</summary>
	public sealed class RestoreBackupResult
	{
		/// <summary>The folder of the restored project.</summary>
		public string DestinationFolderPath { get; set; }

		/// <summary>Whether the project was upgraded and must be rebuilt.</summary>
		public bool WantRebuild { get; set; }

		public List<string> Warnings { get; } = new List<string>();
	}
}
