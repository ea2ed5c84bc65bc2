/*
 * Every call goes through a new ServerBackendWebApiCaller built from the one caller information
 * the controller holds. That same object also supplies progress, cancellation and the projects
 * folder. The two credential checks only map the server's answer dictionary onto models. Get
 * fetches the archive by project token, unpacks it into a folder of its own, and returns an action
 * the caller runs once it has opened the project there.
 */
namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using EltaTor.Common;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Takes a project that another client put on the server backend of its website onto this
	/// machine: the download password and token are checked, then the project comes as an archive and
	/// is unpacked into a new folder below the projects folder; once opened it is bound to the backend.
	/// </summary>
	public class GetNewProjectFromServerController
	{
		private const string SettingsPrefix = @"ServerBackend.";

		private readonly ServerBackendWebApiCallerInformation _information;

		public GetNewProjectFromServerController(ServerBackendWebApiCallerInformation information)
		{
			_information = information;
		}

		public sealed class GetResult
		{
			/// <summary>The folder of the new project.</summary>
			public ZlpDirectoryInfo WebFolder { get; set; }

			/// <summary>Binds the opened project to the server backend.</summary>
			public Action<WebProject> ActionToExecuteAfterProjectLoaded { get; set; }
		}

		public PreVerifyDownloadCredentialsResultModel PreVerifyDownloadCredentials(string password, string downloadToken, bool checkCanDownload)
		{
			var answer = new ServerBackendWebApiCaller(_information).Call(@"PreVerifyDownloadCredentials", new Dictionary<string, object>
			{
				{ @"password", password },
				{ @"downloadToken", downloadToken },
				{ @"checkCanDownload", checkCanDownload }
			});

			// A missing key passes null on to ToBoolean, and a message that is not a string
			// becomes null.
			return new PreVerifyDownloadCredentialsResultModel
			{
				Success = ConvertHelper.ToBoolean(answer.TryGetValue(@"success", out var success) ? success : null),
				Message = answer.TryGetValue(@"message", out var message) ? message as string : null
			};
		}

		public VerifyDownloadCredentialsResultModel VerifyDownloadCredentials(string password, string downloadToken, bool force, string forceMessage)
		{
			var answer = new ServerBackendWebApiCaller(_information).Call(@"VerifyDownloadCredentials", new Dictionary<string, object>
			{
				{ @"password", password },
				{ @"downloadToken", downloadToken },
				{ @"clientId", ServerBackendClientIdentity.ClientID },
				{ @"force", force },
				{ @"forceMessage", forceMessage }
			});

			// Each value stays null when the answer lacks it or holds something other than a
			// string.
			return new VerifyDownloadCredentialsResultModel
			{
				ProjectToken = answer.TryGetValue(@"projectToken", out var token) ? token as string : null,
				ProjectName = answer.TryGetValue(@"projectName", out var name) ? name as string : null
			};
		}

		public GetResult Get(string projectName, string projectToken, bool force, string forceMessage)
		{
			var answer = new ServerBackendWebApiCaller(_information).Call(@"GetProject", new Dictionary<string, object>
			{
				{ @"projectToken", projectToken },
				{ @"clientId", ServerBackendClientIdentity.ClientID },
				{ @"force", force },
				{ @"forceMessage", forceMessage }
			});

			// The archive arrives as a Base64 string. A missing key, a value that is not a string,
			// or an empty string all count as no stored project.
			if (!answer.TryGetValue(@"projectZip", out var zip) || !(zip is string base64) || base64.Length == 0)
			{
				throw new ServerBackendException(@"Auf dem Server ist für diesen Zugangscode kein Projekt gespeichert.");
			}

			_information.ProgressReporter?.Invoke(true, @"Unpacking the project…");

			var projectsFolder = _information.GlobalFolderEnvironment.FolderStorageManager.ProjectsFolder;
			// A blank name falls back to "Project". A taken name gets a number counting up from 2:
			// with "Shop" and "Shop (2)" present, the loop stops at "Shop (3)".
			var name = string.IsNullOrWhiteSpace(projectName) ? @"Project" : projectName.Trim();
			var folder = projectsFolder.CombineDirectory(name);
			for (var index = 2; folder.Exists; index++)
			{
				folder = projectsFolder.CombineDirectory(name + @" (" + index + @")");
			}

			// The folder is created before the try block so that the catch can remove it on any
			// failure, including bad Base64.
			folder.CheckCreate();
			try
			{
				using (var stream = new MemoryStream(Convert.FromBase64String(base64)))
				using (var archive = new ZipArchive(stream, ZipArchiveMode.Read))
				{
					// Because the root ends with a separator, a sibling such as "Shop2" cannot
					// pass the prefix check meant for "Shop".
					var root = folder.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
					foreach (var entry in archive.Entries)
					{
						// A cancel throws here, between entries, and so also reaches the catch
						// that deletes the folder.
						_information.Cancelable?.CheckThrowCancel(entry.FullName);
						var target = Path.GetFullPath(Path.Combine(folder.FullName, entry.FullName.Replace('/', Path.DirectorySeparatorChar)));
						// Entries that resolve outside the folder are skipped, and so are entries
						// with an empty name, which are directory entries in a zip.
						if (!target.StartsWith(root, StringComparison.Ordinal) || string.IsNullOrEmpty(entry.Name))
						{
							continue;
						}

						// Directory entries are skipped, so each file's directory is made here; an
						// existing file is overwritten.
						Directory.CreateDirectory(Path.GetDirectoryName(target));
						entry.ExtractToFile(target, true);
					}
				}

				// An archive without the project database counts as failed even though it
				// unpacked.
				if (!WebProject.GetDatabaseFilePath(folder).Exists)
				{
					throw new ServerBackendException(@"Das Projekt vom Server enthält keine Projektdatenbank.");
				}
			}
			catch
			{
				// The partly unpacked folder is removed before the error goes on to the caller.
				folder.Delete(true);
				throw;
			}

			LogCentral.Current.Info($@"Project '{name}' taken from the server backend into '{folder.FullName}'.");
			return new GetResult
			{
				WebFolder = folder,
				ActionToExecuteAfterProjectLoaded = project =>
				{
					// This runs only when the caller invokes it. It stores the token under the
					// ServerBackend prefix, then turns on backend mode for the project.
					project.SettingsDynamic.PersistValue(SettingsPrefix + @"MyProjectToken", projectToken);
					new ServerBackendSettingsController(project, _information.GlobalFolderEnvironment).IsServerBackendMode = true;
				}
			};
		}
	}
}
