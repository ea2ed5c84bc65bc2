/*
 * Uploads the project to its server backend. Put first makes sure the project has a token and an
 * API key. It then zips the project folder while the database is closed, if a closer is supplied,
 * and sends the zip base64-encoded in a single "PutProject" call. Afterwards it records the sync
 * time, turns on backend mode and stores the fingerprint, so HasAnyModificationsSinceLastSync
 * reports no changes until files change again. If the call throws, none of this is recorded.
 */
namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
	using ZetaLongPaths;

	/// <summary>
	/// Puts the project on the server backend of its website: the project's files (its database closed
	/// meanwhile) go as an archive; the backend then holds this client's copy as the current one.
	/// </summary>
	public class PutProjectOnServerController
	{
		private const string SettingsPrefix = @"ServerBackend.";

		private readonly ServerBackendWebApiCallerInformation _information;

		public PutProjectOnServerController(ServerBackendWebApiCallerInformation information)
		{
			_information = information;
		}

		/// <summary>Whether the project's files changed since the last sync; <see cref="ProjectOnServerDiffResult.None"/> when not.</summary>
		public ProjectOnServerDiffResult HasAnyModificationsSinceLastSync()
		{
			var folder = projectFolder();
			var now = ProjectSyncFingerprint.Compute(folder);
			var stored = ProjectSyncFingerprint.ReadStored(folder);
			// None is true only when a stored fingerprint exists and equals the current one. A
			// project that was never synced has no stored file, so it counts as modified.
			return new ProjectOnServerDiffResult { None = stored != null && stored == now, Fingerprint = now };
		}

		public void Put(bool fullUpload, ProjectOnServerDiffResult diffResult, bool force, string forceMessage, bool markAsCheckedIn, string primaryEMail)
		{
			var project = _information.Project;
			var folder = projectFolder();
			var settings = new ServerBackendSettingsController(project, _information.GlobalFolderEnvironment);
			// The token and key must exist before the call, because ServerBackendWebApiCaller
			// reads both from these same settings when it builds the request. The settings reads
			// are live, so the values persisted here are seen at once.
			if (string.IsNullOrEmpty(settings.MyProjectToken))
			{
				project.SettingsDynamic.PersistValue(SettingsPrefix + @"MyProjectToken", Guid.NewGuid().ToString(@"N"));
			}
			if (string.IsNullOrEmpty(settings.ServerApiKey))
			{
				settings.GenerateNewServerApiKey();
			}

			_information.ProgressReporter?.Invoke(true, @"Packing the project…");
			byte[] zip;
			var closer = _information.DatabaseCloserAndOpener;
			// The database stays closed only while the folder is zipped. The finally block reopens
			// it even when packing throws.
			closer?.CloseDatabase();
			try
			{
				zip = ProjectSyncFingerprint.Pack(folder);
			}
			finally
			{
				closer?.OpenDatabase();
			}

			// Cancellation is checked after the database is reopened, so cancelling here leaves
			// the project open and nothing uploaded.
			_information.Cancelable?.CheckThrowCancel(@"Upload");
			new ServerBackendWebApiCaller(_information).Call(@"PutProject", new Dictionary<string, object>
			{
				{ @"clientId", ServerBackendClientIdentity.ClientID },
				{ @"projectName", project.SettingsGeneral.Title },
				{ @"projectZip", Convert.ToBase64String(zip) },
				{ @"fullUpload", fullUpload },
				{ @"force", force },
				{ @"forceMessage", forceMessage },
				{ @"markAsCheckedIn", markAsCheckedIn },
				{ @"primaryEMail", primaryEMail }
			});

			// These settings are written only once Call has returned without throwing.
			project.SettingsDynamic.PersistValue(SettingsPrefix + @"LastSyncedToServer", DateTime.UtcNow.ToString(@"o", CultureInfo.InvariantCulture));
			if (fullUpload)
			{
				project.SettingsDynamic.PersistValue(SettingsPrefix + @"DidEverSuccessfullyPublishFullServerBackend", true);
			}
			settings.IsServerBackendMode = true;
			// The fingerprint is stored after the settings writes above. Any file changes those
			// writes cause are therefore already part of it and do not count as modifications
			// later.
			ProjectSyncFingerprint.Store(folder);

			LogCentral.Current.Info($@"[Server Backend] Project '{folder.FullName}' put on the server ({zip.Length} bytes, full: {fullUpload}).");
		}

		private ZlpDirectoryInfo projectFolder()
		{
			// Throws ServerBackendException when the project has no base folder.
			return _information.Project.BaseFolderPath ?? throw new ServerBackendException(@"No project is open.");
		}
	}
}
