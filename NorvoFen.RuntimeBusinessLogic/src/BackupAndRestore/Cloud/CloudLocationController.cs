namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ZetaLongPaths;

	/// <summary>
	/// Finds the cloud storage folders on this machine (the folders their sync programs keep in the
	/// user's profile), so that backups can also be put there.
	/// </summary>
	public static class CloudLocationController
	{
		/// <param name="onlyExisting">Whether only the folders that are on this machine are returned.</param>
		public static CloudLocation[] GetLocations(bool onlyExisting)
		{
			var home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			var oneDrive = Environment.GetEnvironmentVariable(@"OneDrive");

			var candidates = new List<CloudLocation>
			{
				create(@"Dropbox", @"dropbox", ZlpPathHelper.Combine(home, @"Dropbox")),
				create(@"OneDrive", @"onedrive", string.IsNullOrEmpty(oneDrive) ? ZlpPathHelper.Combine(home, @"OneDrive") : oneDrive),
				create(@"Google Drive", @"googledrive", ZlpPathHelper.Combine(home, @"Google Drive")),
				create(@"iCloud Drive", @"icloud", ZlpPathHelper.Combine(home, @"iCloudDrive")),
				create(@"Nextcloud", @"nextcloud", ZlpPathHelper.Combine(home, @"Nextcloud"))
			};

			return onlyExisting ? candidates.Where(c => c.FolderPath.Exists).ToArray() : candidates.ToArray();
		}

		/// <summary>The location of the name; null when it is not on this machine.</summary>
		public static CloudLocation GetLocation(string uniqueName)
		{
			return GetLocations(true).FirstOrDefault(l => string.Equals(l.UniqueName, uniqueName, StringComparison.OrdinalIgnoreCase));
		}

		private static CloudLocation create(string name, string uniqueName, string folderPath)
		{
			return new CloudLocation { Name = name, UniqueName = uniqueName, FolderPath = new ZlpDirectoryInfo(folderPath) };
		}
	}
}
