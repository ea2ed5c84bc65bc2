/*
 * Keeps a server-bound project in step with the copy on its backend. CheckIsSaveToDownload sends
 * the last sync times and returns whether the backend holds something newer. DoDownload fetches
 * the project zip by its token, unpacks it over the project folder with the database closed, then
 * records the sync time and the fingerprint. MarkAsCheckedOut tells the backend that this client
 * works on the project now. Each method makes one backend call through ServerBackendWebApiCaller.
 */
namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using EltaTor.Common;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;

	/// <summary>
	/// Brings a project bound to the server backend up to the copy the backend holds (put there by
	/// another client): asks whether there is a newer one, takes it into the project folder (the
	/// database closed meanwhile), or marks the project as checked out by this client.
	/// </summary>
	public class UpdateExistingProjectFromServerController
	{
		private const string SettingsPrefix = @"ServerBackend.";

		private readonly ServerBackendWebApiCallerInformation _information;

		public UpdateExistingProjectFromServerController(ServerBackendWebApiCallerInformation information)
		{
			_information = information;
		}

		public CheckIsSaveToDownloadResultModel CheckIsSaveToDownload(bool force, string forceMessage)
		{
			var settings = new ServerBackendSettingsController(_information.Project, _information.GlobalFolderEnvironment);
			// A sync time that was never stored reads as DateTime.MinValue and is sent in
			// round-trip form as "0001-01-01T00:00:00.0000000".
			var answer = new ServerBackendWebApiCaller(_information).Call(@"CheckIsSaveToDownload", new Dictionary<string, object>
			{
				{ @"clientId", ServerBackendClientIdentity.ClientID },
				{ @"lastSyncedFromServer", settings.LastSyncedFromServer.ToString(@"o", CultureInfo.InvariantCulture) },
				{ @"lastSyncedToServer", settings.LastSyncedToServer.ToString(@"o", CultureInfo.InvariantCulture) },
				{ @"force", force },
				{ @"forceMessage", forceMessage }
			});

			// A "message" that is not a string becomes null.
			return new CheckIsSaveToDownloadResultModel
			{
				NeedDownload = ConvertHelper.ToBoolean(answer.TryGetValue(@"needDownload", out var need) ? need : null),
				Message = answer.TryGetValue(@"message", out var message) ? message as string : null
			};
		}

		public DoDownloadResultModel DoDownload(bool force, string forceMessage)
		{
			var project = _information.Project;
			var answer = new ServerBackendWebApiCaller(_information).Call(@"GetProject", new Dictionary<string, object>
			{
				{ @"projectToken", new ServerBackendSettingsController(project, _information.GlobalFolderEnvironment).MyProjectToken },
				{ @"clientId", ServerBackendClientIdentity.ClientID },
				{ @"force", force },
				{ @"forceMessage", forceMessage }
			});

			// A missing, non-string or empty "projectZip" returns a result with both flags false
			// and leaves the folder and the settings untouched.
			if (!answer.TryGetValue(@"projectZip", out var zip) || !(zip is string base64) || base64.Length == 0)
			{
				return new DoDownloadResultModel();
			}

			_information.ProgressReporter?.Invoke(true, @"Unpacking the project…");
			var folder = project.BaseFolderPath;
			// Without a supplied closer, a local one is made that does not close at once.
			// CloseDatabase closes only a loaded project, and OpenDatabase reopens only what it
			// closed, so a project that was not loaded stays closed.
			var closer = _information.DatabaseCloserAndOpener ?? new IntelliDatabaseAutoCloseAndOpener(project, false);
			closer.CloseDatabase();
			try
			{
				// Only entries in the archive are written, and they overwrite existing files;
				// files that the archive lacks stay in the folder. A cancel between entries can
				// leave the folder partly written, but finally still reopens the database.
				ProjectSyncFingerprint.Unpack(Convert.FromBase64String(base64), folder, _information.Cancelable);
			}
			finally
			{
				closer.OpenDatabase();
			}

			project.SettingsDynamic.PersistValue(SettingsPrefix + @"LastSyncedFromServer", DateTime.UtcNow.ToString(@"o", CultureInfo.InvariantCulture));
			// The fingerprint is taken of the folder as unpacked, so the downloaded files do not
			// count as local modifications at the next upload check.
			ProjectSyncFingerprint.Store(folder);

			LogCentral.Current.Info($@"[Server Backend] Project '{folder.FullName}' updated from the server.");
			// DidAFullDownload is set on every download that reaches this point, because the whole
			// archive was unpacked.
			return new DoDownloadResultModel { DownloadedAnything = true, DidAFullDownload = true };
		}

		/// <summary>Tells the backend that this client works on the project now.</summary>
		public void MarkAsCheckedOut()
		{
			new ServerBackendWebApiCaller(_information).Call(@"MarkAsCheckedOut", new Dictionary<string, object>
			{
				{ @"clientId", ServerBackendClientIdentity.ClientID }
			});
		}
	}
}
