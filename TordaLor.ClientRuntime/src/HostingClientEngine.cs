using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using TordaLor.ClientRuntime.HostingCommunicationServiceReference;

namespace TordaLor.ClientRuntime
{
	/// <summary>
	/// Client des Hosting-Webservices: Dateien senden, auflisten, herunterladen, löschen und
	/// Befehle ausführen. Jeder Aufruf trägt ApiKey, E-Mail-Adresse und Kennwort des Nutzers.
	/// </summary>
	public class HostingClientEngine
	{
		/// <summary>
		/// Dateien werden in Paketen dieser Größe gesendet.
		/// </summary>
		private const int ChunkSizeBytes = 49152;

		private HostingClientConfiguration _configuration;

		public void Configure(HostingClientConfiguration configuration)
		{
			_configuration = configuration;
		}

		private HostingCommunicationService getWebService()
		{
			var ws = new HostingCommunicationService();
			if (_configuration.ServerWebServiceUri != null)
			{
				ws.Url = _configuration.ServerWebServiceUri.ToString();
			}
			if (_configuration.Proxy != null)
			{
				ws.Proxy = _configuration.Proxy;
			}
			if (!_configuration.Expect100Continue)
			{
				ServicePointManager.Expect100Continue = false;
			}
			return ws;
		}

		private T fill<T>(T information) where T : class
		{
			var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			dynamic d = information;
			d.ApiKey = _configuration.ApiKey;
			d.ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress;
			d.ProducerUserPassword = _configuration.ProducerUserPassword;
			d.ClientVersionNumber = assembly.GetName().Version.ToString();
			d.ClientVersionDate = File.GetLastWriteTime(assembly.Location);
			return information;
		}

		private bool wantCancel(IClientProgressNotify progressNotify)
		{
			var notify = progressNotify ?? _configuration.ProgressNotify;
			return notify != null && notify.WantCancel;
		}

		/// <summary>
		/// Sendet die Dateien paketweise; bricht vor jeder Datei und jedem Paket ab, wenn gewünscht.
		/// </summary>
		public void SendFiles(HostingClientFilePathInfo[] files, IClientProgressNotify progressNotify)
		{
			var ws = getWebService();
			foreach (var file in files)
			{
				if (wantCancel(progressNotify))
				{
					return;
				}
				var fileLength = new FileInfo(file.LocalFilePath).Length;
				var packets = (int)(fileLength / ChunkSizeBytes) + (fileLength % ChunkSizeBytes > 0 ? 1 : 0);
				var token = ws.SendFileInitialize(fill(new SendFileInitializeInformation
				{
					FilePathOnServer = file.RemoteFilePath,
					TotalFileSizeBytes = fileLength,
					TotalNumberOfPackets = packets,
				})).UniqueToken;

				using (var stream = new FileStream(file.LocalFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					var buffer = new byte[ChunkSizeBytes];
					int read;
					var packetNumber = 0;
					while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
					{
						if (wantCancel(progressNotify))
						{
							return;
						}
						ws.SendFileTransfer(fill(new SendFileTransferInformation
						{
							UniqueToken = token,
							Bytes = buffer.Take(read).ToArray(),
							PacketNumber = packetNumber++,
						}));
					}
				}
			}
		}

		public HostingClientRemoteFileInfo[] GetRemoteFiles(string relativeFolderPath, string searchPattern, bool recursive)
		{
			var result = getWebService().DownloadFolderList(fill(new DownloadFolderListInformation
			{
				RelativeFolderPath = relativeFolderPath,
				SearchPattern = searchPattern,
				Recursive = recursive,
			}));
			return (result.Files ?? new RemoteFileInfo[0]).Select(f => new HostingClientRemoteFileInfo
			{
				FileSize = f.FileSize,
				RelativeFilePathToRequestedFolder = f.RelativeFilePathToRequestedFolder,
				RelativeFilePathToRoot = f.RelativeFilePathToRoot,
			}).ToArray();
		}

		/// <summary>
		/// Lädt eine Datei in den lokalen Ordner; gibt den lokalen Pfad zurück.
		/// </summary>
		public string DownloadFile(string relativeRemoteFilePath, string localFolderPath)
		{
			var result = getWebService().DownloadFile(fill(new DownloadFileInformation
			{
				RelativeFilePath = relativeRemoteFilePath,
			}));
			var localFilePath = Path.Combine(localFolderPath, Path.GetFileName(result.RelativeFilePath.Replace('\\', '/')));
			File.WriteAllBytes(localFilePath, result.FileContent ?? new byte[0]);
			return localFilePath;
		}

		public bool FileExists(string relativeRemoteFilePath)
		{
			return getWebService().FileExists(fill(new FileExistsInformation
			{
				RelativeFilePath = relativeRemoteFilePath,
			})).Exists;
		}

		public HostingCommandResult ExecuteCommand(HostingCommandInformation information)
		{
			var result = getWebService().PerformCommand(fill(new PerformCommandInformation
			{
				CommandName = information.CommandName,
				GenericParameters = (information.Parameter ?? new Dictionary<string, string>())
					.Select(p => new InfoPair { Name = p.Key, Value = p.Value }).ToArray(),
			}));
			return new HostingCommandResult
			{
				Result = (result.GenericResults ?? new InfoPair[0]).ToDictionary(p => p.Name, p => p.Value),
			};
		}

		public void RemoveFiles(string[] relativeRemoteFilePaths)
		{
			getWebService().RemoveFiles(fill(new RemoveFilesInformation
			{
				FilePathsOnServer = relativeRemoteFilePaths,
			}));
		}

		public void RemoveFolders(string[] relativeRemoteFolderPaths, bool onlyIfEmpty)
		{
			getWebService().RemoveFolders(fill(new RemoveFoldersInformation
			{
				FolderPathsOnServer = relativeRemoteFolderPaths,
				OnlyIfEmpty = onlyIfEmpty,
			}));
		}
	}
}
