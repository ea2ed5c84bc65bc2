namespace NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches
{
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>What the content of a project is exported as: its name, a description and where it goes.</summary>
	public sealed class BranchContentExportInformation
	{
		public const string DescriptionFileName = @"content.json";
		public const string SingleFileExtension = @".zip";

		public WebProject WebProject { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string DestinationFolderPath { get; set; }

		/// <summary>One archive file instead of a folder.</summary>
		public bool ExportAsSingleFile { get; set; }

		/// <summary>The archive, or the description file inside the export folder.</summary>
		public ZlpFileInfo GetDestinationFilePathIntelligent()
		{
			var name = safeName(Name);
			var folder = new ZlpDirectoryInfo(DestinationFolderPath);
			return ExportAsSingleFile
				? folder.CombineFile(name + SingleFileExtension)
				: folder.CombineDirectory(name).CombineFile(DescriptionFileName);
		}

		private static string safeName(string name)
		{
			var invalid = Path.GetInvalidFileNameChars();
			var result = new string((name ?? string.Empty).Trim().Select(c => invalid.Contains(c) ? '_' : c).ToArray());
			return result.Length == 0 ? @"Content" : result;
		}
	}

	/// <summary>
	/// Exports the content of a project (its database with pages, containers and articles, its
	/// media, its images and files, and its logo) with a description, as a folder or as one archive, so that new websites
	/// can start from it (<see cref="BranchContentImportController.Import"/>).
	/// </summary>
	public static class BranchContentExportController
	{
		public static void Export(BranchContentExportInformation information)
		{
			var project = information.WebProject ?? throw new ArgumentException(@"No project to export.", nameof(information));
			var destination = information.GetDestinationFilePathIntelligent();
			var description = JsonConvert.SerializeObject(new
			{
				information.Name,
				information.Description,
				Created = DateTime.Now,
				Title = project.SettingsGeneral.Title
			}, Formatting.Indented);

			var work = information.ExportAsSingleFile
				? new ZlpDirectoryInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(@"N")))
				: destination.Directory;
			if (!information.ExportAsSingleFile && work.Exists)
			{
				work.Delete(true);
			}
			work.CheckCreate();
			try
			{
				File.WriteAllText(work.CombineFile(BranchContentExportInformation.DescriptionFileName).FullName, description);
				File.Copy(WebProject.GetDatabaseFilePath(project.BaseFolderPath).FullName, work.CombineFile(WebProject.DatabaseFileName).FullName, true);
				foreach (var name in new[] { @"Media", @"Assets" })
				{
					var files = project.BaseFolderPath.CombineDirectory(name);
					if (files.Exists)
					{
						copyFolder(files, work.CombineDirectory(name));
					}
				}

				var logo = BranchContentLogo.GetLogo(project);
				if (logo != null)
				{
					logo.CopyTo(work.CombineFile(BranchContentLogo.GetBranchFileName(logo)).FullName, true);
				}

				if (information.ExportAsSingleFile)
				{
					destination.Directory.CheckCreate();
					if (destination.Exists) destination.Delete();
					ZipFile.CreateFromDirectory(work.FullName, destination.FullName);
				}
			}
			finally
			{
				if (information.ExportAsSingleFile && work.Exists)
				{
					work.Delete(true);
				}
			}
		}

		private static void copyFolder(ZlpDirectoryInfo source, ZlpDirectoryInfo destination)
		{
			destination.CheckCreate();
			foreach (var file in source.GetFiles())
			{
				file.CopyTo(destination.CombineFile(file.Name).FullName, true);
			}
			foreach (var child in source.GetDirectories())
			{
				copyFolder(child, destination.CombineDirectory(child.Name));
			}
		}
	}
}
