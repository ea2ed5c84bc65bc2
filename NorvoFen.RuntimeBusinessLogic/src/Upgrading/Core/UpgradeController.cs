/*
 * Checks a project with CheckUpdate and refuses one whose recorded version exceeds the current
 * schema statement count. It copies the folder when another destination is given and copying is
 * not disabled. Then, only if the check asks for it, it upgrades the destination's database.
 * Exceptions, added objects and the rebuild suggestion are gathered into an UpgradeResult.
 * Cancellation is checked only before each stage.
 */
namespace NorvoFen.RuntimeBusinessLogic.Upgrading.Core
{
	using System;
	using System.IO;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;

	/// <summary>
	/// Upgrades a closed project to the current version of the program: a project of a newer program
	/// is refused, one to move is copied to its destination first, then its database gets what the
	/// current schema adds (<see cref="WebProjectUpgradeController.UpgradeDatabase"/>).
	/// </summary>
	public static class UpgradeController
	{
		public static UpgradeResult UpgradeEverything(UpgradeInformation information)
		{
			information.Progress?.CheckThrowCancel(@"Das Projekt wird geprüft …");

			var check = WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation
			{
				WebProjectBaseFolderPath = information.CurrentProjectBaseFolderPath,
				Force = information.Force,
				LayoutDownloader = information.LayoutDownloader,
				WidgetDownloader = information.WidgetDownloader
			});
			// This is the database's user_version: with a 38-statement schema, a recorded 40
			// throws, while 0 (none recorded) never does.
			if (check.MajorUpgradeFromVersion > WebProjectUpgradeController.CurrentDbVersion)
			{
				throw new MustUpdateProgramException(string.Format(
					@"The project „{0}“ was saved by a newer version of the program. Please update the program to open it.",
					information.CurrentProjectBaseFolderPath));
			}

			// A null or empty destination means the upgrade happens in place.
			var destination = string.IsNullOrEmpty(information.DestinationProjectBaseFolderPath)
				? information.CurrentProjectBaseFolderPath
				: information.DestinationProjectBaseFolderPath;
			if (!information.NoMoveBeforeAndAfterConverting && !samePath(destination, information.CurrentProjectBaseFolderPath))
			{
				information.Progress?.CheckThrowCancel(@"Das Projekt wird kopiert …");
				copyFolder(information.CurrentProjectBaseFolderPath, destination);
			}

			var result = new UpgradeResult { ProjectBasePath = destination };
			// Any copy has already happened, so a current project is still returned at its
			// destination.
			if (!check.NeedUpgrade)
			{
				return result;
			}

			information.Progress?.CheckThrowCancel(@"Die Projektdatenbank wird aktualisiert …");
			var performed = WebProjectUpgradeController.UpgradeDatabase(destination);
			// Database failures come back collected here rather than thrown, so callers must
			// inspect Exceptions.
			result.Exceptions.AddRange(performed.Exceptions);
			foreach (var added in performed.AddedSchemaObjects)
			{
				result.ErrorsWarningsAndInfos.Add(Tuple.Create(UpgradeResult.EntryType.Info, string.Format(@"Added „{0}“ to the project database.", added)));
			}

			// Only WantRebuild carries over; any other suggestion becomes NoRebuild.
			result.RebuildSuggestion = performed.RebuildSuggestion == WebProjectUpgradePerformResult.RebuildType.WantRebuild
				? UpgradeResult.RebuildType.WantRebuild
				: UpgradeResult.RebuildType.NoRebuild;

			LogCentral.Current.Info($@"Project '{destination}' upgraded: {performed.MakeFullText()}");
			return result;
		}

		private static bool samePath(string a, string b)
		{
			// "C:\a\" and "c:\A" count as the same folder.
			return string.Equals(Path.GetFullPath(a).TrimEnd('\\', '/'), Path.GetFullPath(b).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Copies recursively, overwriting existing files and leaving extra destination files in
		/// place.
		/// </summary>
		private static void copyFolder(string source, string destination)
		{
			Directory.CreateDirectory(destination);
			foreach (var file in Directory.GetFiles(source))
			{
				File.Copy(file, Path.Combine(destination, Path.GetFileName(file)), true);
			}

			foreach (var folder in Directory.GetDirectories(source))
			{
				copyFolder(folder, Path.Combine(destination, Path.GetFileName(folder)));
			}
		}
	}
}
