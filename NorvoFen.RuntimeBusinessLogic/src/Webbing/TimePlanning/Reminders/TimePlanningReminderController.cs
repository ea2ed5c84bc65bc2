/*
 * Reads and writes the project's reminders as a tab-separated text file with one reminder per
 * line. Every call reads the whole file again, and every change rewrites it. Reads and changes
 * share one lock for all instances in the process, so the read-change-write steps of StoreReminder
 * and DeleteReminderByID do not interleave within it. Text fields are escaped, so tabs and line
 * breaks in them cannot break the line layout.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.Reminders
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Text;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.UserNotify;
	using ZetaLongPaths;

	/// <summary>
	/// The reminders of a project, kept in the file the tray companion reads
	/// (<see cref="TimePlanningUserNotifyController.RemindersFileName"/>): one reminder a line, "id TAB due
	/// TAB title", followed by what only the program itself reads (creation time, association, remarks).
	/// </summary>
	public sealed class TimePlanningReminderController
	{
		/// <summary>
		/// The lock is static, so separate instances for the same project share it.
		/// </summary>
		private static readonly object TypeLock = new object();

		private readonly WebProject _project;

		public TimePlanningReminderController(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
		}

		private ZlpFileInfo remindersFile => _project.BaseFolderPath.CombineFile(TimePlanningUserNotifyController.RemindersFileName);

		public TimePlanningReminderModel[] GetAllReminders()
		{
			lock (TypeLock)
			{
				// Returned sorted by due time, while the file itself is written sorted by ID.
				return read().OrderBy(r => r.Due).ToArray();
			}
		}

		public TimePlanningReminderModel GetReminderByID(int id)
		{
			return GetAllReminders().FirstOrDefault(r => r.Id == id);
		}

		/// <summary>The reminder of the page or article; null when it has none.</summary>
		public TimePlanningReminderModel GetRemindersByAssociaton(int associationId, TimePlanningReminderAssociationType associationType)
		{
			return GetAllReminders().FirstOrDefault(r => r.AssociationId == associationId && r.AssociationType == associationType);
		}

		/// <summary>The reminders that belong to the page (its own and those of its articles).</summary>
		public TimePlanningReminderModel[] GetRemindersBySecondaryAssociation(int associationId, TimePlanningReminderAssociationType associationType)
		{
			return GetAllReminders().Where(r => r.SecondaryAssociationId == associationId && r.SecondaryAssociationType == associationType).ToArray();
		}

		/// <summary>Adds the reminder (ID 0) or replaces the one with its ID; returns it with its ID.</summary>
		public TimePlanningReminderModel StoreReminder(TimePlanningReminderModel model)
		{
			if (model == null) throw new ArgumentNullException(nameof(model));

			lock (TypeLock)
			{
				var all = read();
				if (model.Id <= 0)
				{
					// A new reminder gets one past the highest ID on file, or 1 for an empty file.
					// Example: IDs 2 and 7 give 8.
					model.Id = all.Count == 0 ? 1 : all.Max(r => r.Id) + 1;
				}
				if (model.CreatedAt == default(DateTime))
				{
					model.CreatedAt = DateTime.Now;
				}
				// Removing any line with the same ID before adding makes a store work as both
				// insert and update.
				all.RemoveAll(r => r.Id == model.Id);
				all.Add(model);
				write(all);
				return model;
			}
		}

		public void DeleteReminderByID(int id)
		{
			lock (TypeLock)
			{
				var all = read();
				// The file is rewritten only when a reminder was actually removed.
				if (all.RemoveAll(r => r.Id == id) > 0)
				{
					write(all);
				}
			}
		}

		private List<TimePlanningReminderModel> read()
		{
			var file = remindersFile;
			if (!file.Exists) return new List<TimePlanningReminderModel>();

			var result = new List<TimePlanningReminderModel>();
			foreach (var line in File.ReadAllLines(file.FullName, Encoding.UTF8))
			{
				var p = line.Split('\t');
				// Lines with fewer than two fields or a non-numeric ID are skipped. A missing
				// later field reads as null, 0 or General.
				if (p.Length < 2 || !int.TryParse(p[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var id)) continue;

				string at(int index) => p.Length > index ? p[index] : null;
				int intAt(int index) => int.TryParse(at(index), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
				TimePlanningReminderAssociationType typeAt(int index) =>
					Enum.TryParse(at(index), out TimePlanningReminderAssociationType value) ? value : TimePlanningReminderAssociationType.General;

				result.Add(new TimePlanningReminderModel
				{
					Id = id,
					Due = DateTime.Parse(p[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
					Title = unescape(at(2)),
					CreatedAt = string.IsNullOrEmpty(at(3)) ? default(DateTime) : DateTime.Parse(at(3), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
					AssociationType = typeAt(4),
					AssociationId = intAt(5),
					SecondaryAssociationType = p.Length > 6 ? typeAt(6) : TimePlanningReminderAssociationType.None,
					SecondaryAssociationId = intAt(7),
					Remarks = unescape(at(8))
				});
			}
			return result;
		}

		private void write(IEnumerable<TimePlanningReminderModel> reminders)
		{
			// Dates are written in the round-trip "o" format, which read parses back with
			// RoundtripKind so the DateTime kind is kept; a default CreatedAt is written as a date
			// and reads back as default.
			var lines = reminders.OrderBy(r => r.Id).Select(r => string.Join("\t",
				r.Id.ToString(CultureInfo.InvariantCulture),
				r.Due.ToString(@"o", CultureInfo.InvariantCulture),
				escape(r.Title),
				r.CreatedAt.ToString(@"o", CultureInfo.InvariantCulture),
				r.AssociationType.ToString(),
				r.AssociationId.ToString(CultureInfo.InvariantCulture),
				r.SecondaryAssociationType.ToString(),
				r.SecondaryAssociationId.ToString(CultureInfo.InvariantCulture),
				escape(r.Remarks)));
			// The file is written as UTF-8 without a byte order mark; read uses Encoding.UTF8,
			// which accepts either form.
			File.WriteAllLines(remindersFile.FullName, lines, new UTF8Encoding(false));
		}

		/// <summary>
		/// The backslash is doubled first, so a backslash already in the text cannot be read back
		/// as the start of \t, \r or \n. Example: a&lt;TAB&gt;b\ is written as a\tb\\. Null becomes
		/// empty text.
		/// </summary>
		private static string escape(string text) =>
			text?.Replace(@"\", @"\\").Replace("\t", @"\t").Replace("\r", @"\r").Replace("\n", @"\n") ?? string.Empty;

		/// <summary>
		/// Reverses escape: a backslash takes the next character, turning t, r and n into tab, CR
		/// and LF and any other character into itself. A lone backslash at the end is kept, and
		/// null or empty text comes back unchanged.
		/// </summary>
		private static string unescape(string text)
		{
			if (string.IsNullOrEmpty(text)) return text;
			var result = new StringBuilder(text.Length);
			for (var i = 0; i < text.Length; i++)
			{
				if (text[i] == '\\' && i + 1 < text.Length)
				{
					i++;
					switch (text[i])
					{
						case 't': result.Append('\t'); break;
						case 'r': result.Append('\r'); break;
						case 'n': result.Append('\n'); break;
						default: result.Append(text[i]); break;
					}
				}
				else
				{
					result.Append(text[i]);
				}
			}
			return result.ToString();
		}
	}
}
