namespace NorvoFen.RuntimeBusinessLogic.Snapshots.Manage
{
	using System;
	using System.Drawing;
	using ZetaLongPaths;

	/// <summary>A snapshot of a project (<see cref="SnapshotManagementController.GetAllSnapshots"/>).</summary>
	public sealed class SnapshotModel
	{
		/// <summary>Its number among the project's snapshots, the oldest first (from 1).</summary>
		public int ID { get; set; }

		public DateTime TakenAt { get; set; }

		public string Description { get; set; }

		public ZlpDirectoryInfo Folder { get; set; }

		/// <summary>The preview picture; null when there is none.</summary>
		public ZlpFileInfo PreviewFile { get; set; }

		public SnapshotPreview Preview { get; set; }
	}

	/// <summary>The loaded preview picture of a snapshot.</summary>
	public sealed class SnapshotPreview
	{
		public Image Image { get; set; }
	}
}
