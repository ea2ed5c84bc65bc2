/*
 * Lists a project's snapshot folders and edits or deletes them. Each subfolder of the snapshots
 * folder that holds an archive becomes a model, filled from its description file and preview
 * picture. The description file's first line is the time taken, and ChangeDescription writes that
 * same layout back, so the time read later stays the same. Models are numbered by age and then
 * returned newest first.
 */
namespace NorvoFen.RuntimeBusinessLogic.Snapshots.Manage
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Text;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>The snapshots of a project: listing, changing the description, deleting.</summary>
	public sealed class SnapshotManagementController
	{
		private readonly WebProject _project;

		public SnapshotManagementController(WebProject project)
		{
			_project = project;
		}

		public bool HasSnapshots()
		{
			// Reads every snapshot, previews included, only to count them.
			return GetAllSnapshots().Length > 0;
		}

		/// <summary>Every snapshot whose archive is there, the newest first.</summary>
		public SnapshotModel[] GetAllSnapshots()
		{
			var snapshots = SnapshotHelpers.GetSnapshotsFolder(_project);
			if (!snapshots.Exists)
			{
				return new SnapshotModel[0];
			}

			var models = snapshots.GetDirectories()
				.Where(f => SnapshotHelpers.GetSnapshotInFolder(f).Exists)
				.Select(read)
				.OrderBy(m => m.TakenAt)
				.ToArray();
			// IDs follow the ascending order: with three snapshots the oldest gets ID 1 but comes
			// last in the returned array.
			for (var i = 0; i < models.Length; i++)
			{
				models[i].ID = i + 1;
			}

			return models.OrderByDescending(m => m.TakenAt).ToArray();
		}

		public void ChangeDescription(SnapshotModel snapshot, string description)
		{
			File.WriteAllText(
				snapshot.Folder.CombineFile(SnapshotHelpers.DescriptionFileName).FullName,
				snapshot.TakenAt.ToString(@"o", CultureInfo.InvariantCulture) + Environment.NewLine + (description ?? string.Empty),
				Encoding.UTF8);
			snapshot.Description = description;
		}

		public void DeleteSnapshot(SnapshotModel snapshot)
		{
			// Releases the loaded preview bitmap before the folder and its files are deleted.
			snapshot.Preview?.Image?.Dispose();
			snapshot.Folder.Delete(true);
		}

		private static SnapshotModel read(ZlpDirectoryInfo folder)
		{
			// The archive's last write time holds until a parsable first line of the description
			// file replaces it.
			var model = new SnapshotModel { Folder = folder, TakenAt = SnapshotHelpers.GetSnapshotInFolder(folder).LastWriteTime, Description = string.Empty };

			var descriptionFile = folder.CombineFile(SnapshotHelpers.DescriptionFileName);
			if (descriptionFile.Exists)
			{
				var text = File.ReadAllText(descriptionFile.FullName, Encoding.UTF8);
				var lineEnd = text.IndexOf('\n');
				var first = (lineEnd < 0 ? text : text.Substring(0, lineEnd)).Trim();
				if (DateTime.TryParse(first, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var takenAt))
				{
					model.TakenAt = takenAt;
				}

				// A file without a line break gives an empty description.
				model.Description = lineEnd < 0 ? string.Empty : text.Substring(lineEnd + 1).TrimEnd();
			}

			var previewFile = folder.CombineFile(SnapshotHelpers.PreviewFileName);
			if (previewFile.Exists)
			{
				model.PreviewFile = previewFile;
				// Read into memory, so that the file is not kept open (the snapshot can be deleted).
				using (var stream = new MemoryStream(File.ReadAllBytes(previewFile.FullName)))
				using (var image = Image.FromStream(stream))
				{
					// Copied into a new Bitmap because an image from FromStream needs its stream,
					// which closes here.
					model.Preview = new SnapshotPreview { Image = new Bitmap(image) };
				}
			}

			return model;
		}
	}
}
