namespace NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.UserNotify
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using ZetaLongPaths;

	/// <summary>
	/// The reminders of a project ("timeplanning-reminders.txt" in its folder, one
	/// "id TAB due date (ISO 8601) TAB title" a line) and which of them the user was told of
	/// ("timeplanning-notified.txt", one id a line).
	/// </summary>
	public sealed class TimePlanningUserNotifyController
	{
		public const string RemindersFileName = @"timeplanning-reminders.txt";
		public const string NotifiedFileName = @"timeplanning-notified.txt";

		private readonly ZlpDirectoryInfo _projectFolderPath;

		public TimePlanningUserNotifyController(ZlpDirectoryInfo projectFolderPath)
		{
			_projectFolderPath = projectFolderPath;
		}

		/// <summary>The reminders due by now that the user was not told of yet.</summary>
		public TimePlanningUserNotifiedModel[] GetDueNotNotified(DateTime now)
		{
			var file = _projectFolderPath.CombineFile(RemindersFileName);
			if (!file.Exists)
			{
				return new TimePlanningUserNotifiedModel[0];
			}
			var notified = new HashSet<string>(readNotified(), StringComparer.OrdinalIgnoreCase);
			return File.ReadAllLines(file.FullName)
				.Select(l => l.Split('\t'))
				.Where(p => p.Length >= 2)
				.Select(p => new TimePlanningUserNotifiedModel
				{
					ReminderId = p[0],
					DueDate = DateTime.Parse(p[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
					Title = p.Length > 2 ? p[2] : null
				})
				.Where(m => m.DueDate <= now && !notified.Contains(m.ReminderId))
				.ToArray();
		}

		public void StoreNotified(IEnumerable<TimePlanningUserNotifiedModel> items)
		{
			File.AppendAllLines(_projectFolderPath.CombineFile(NotifiedFileName).FullName, items.Select(i => i.ReminderId));
		}

		private IEnumerable<string> readNotified()
		{
			var file = _projectFolderPath.CombineFile(NotifiedFileName);
			return file.Exists ? File.ReadAllLines(file.FullName) : new string[0];
		}
	}
}
