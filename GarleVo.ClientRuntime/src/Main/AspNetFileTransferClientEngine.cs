/*
 * Client side of a SOAP file-transfer service. Each public operation builds a request carrying the
 * configured API key and producer credentials, and most requests also carry the running assembly's
 * file time and version. It calls a freshly built proxy inside Expect100ContinueProtect, so an
 * HTTP 417 leads to one retry without the 100-continue header, and it wraps SOAP faults in
 * ZpAspNetFileTransferClientException. Uploads go one file at a time: doTransferFile announces the
 * packet count and receives a token, then streams fixed-size chunks that safeTransferBytes sends
 * with bounded, paused retries. A progress notifier can cancel between files and between chunks.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;

using GarleVo.ClientRuntime.Helper;
using GarleVo.ClientRuntime.Parmeters;
using GarleVo.ClientRuntime.FileTransferCommunicationServiceReference;

using SoapHelper = GarleVo.ClientRuntime.Helper.SoapHelper;

using InfoPair = GarleVo.ClientRuntime.FileTransferCommunicationServiceReference.InfoPair;



namespace GarleVo.ClientRuntime.Main
{
	//=========================================================================================
	/// <summary>
	/// The client engine.
	/// </summary>
	public class AspNetFileTransferClientEngine
	{
		#region --- constants ---
		/// <summary>
		/// Must be set through Configure before any operation, because every operation and
		/// checkWantCancel dereference it.
		/// </summary>
		private AspNetFileTransferClientConfiguration _configuration;

		/// <summary>
		/// Pause between attempts to resend the same chunk; the uploading thread blocks for the
		/// whole time.
		/// </summary>
		private readonly static TimeSpan RetryChunkErrorPauseTime = new TimeSpan(0, 0, 5);	// 5 secs separation between retrials.

		/// <summary>
		/// A chunk is tried at most five times: the fifth WebException for the same chunk is
		/// rethrown instead of retried.
		/// </summary>
		private const int MaxRetriesPerChunckCount = 4;	// This should be enough to serve most cases, if an error occurs while retrying an upload for the same chunk.

		/// <summary>
		/// Counted across all chunks and files of one SendFiles run (totalRetryCount starts at 0
		/// there and is passed by ref), so the 41st WebException is rethrown even if no single
		/// chunk reached its own limit.
		/// </summary>
		private const int MaxTotalRetriesCount = 40;		// Allow up to x total retries (over all chunks) before forwarding the exception.
		#endregion

		/// <summary>
		/// Configures this instance. Needs to be called once before 
		/// using. may also be used to reconfigure in between to another server URL.
		/// </summary>
		public void Configure(
																	AspNetFileTransferClientConfiguration configuration)
		{
			// Only stores the reference; a new proxy is built from it for each operation, so a
			// reconfiguration takes effect on the next call.
			_configuration = configuration;
		}


		/// <summary>
		/// A new proxy is built on every call. With a base URI set, the endpoint combines that URI
		/// with "_zpaft-" + ApiKey1 + "/FileTransferCommunicationService.asmx"; without one, the
		/// proxy keeps its default Url. ApiKey1 goes into the URL, while the request bodies carry
		/// ApiKey2.
		/// </summary>
		private FileTransferCommunicationServiceReference.FileTransferCommunicationService getWebService()
		{
			var ws = new FileTransferCommunicationServiceReference.FileTransferCommunicationService();
			if (_configuration.ServerAspNetBaseUri != null)
			{
				ws.Url = _configuration.ServerAspNetBaseUri.Combine(
						"_zpaft-" + _configuration.ApiKey1 + "/FileTransferCommunicationService.asmx").ToString();
			}
			if (_configuration.Proxy != null)
			{
				ws.Proxy = _configuration.Proxy;
			}
			// This can only switch the process-wide setting off, never back on, and it affects
			// every later HTTP request in the process, not just this proxy.
			if (!_configuration.Expect100Continue)
			{
				ServicePointManager.Expect100Continue = false;
			}
			return ws;
		}


		#region --- GetServerInformation ---
		/// <summary>
		/// Retrieves server information from the running server instance.
		/// </summary>
		public AspNetFileTransferServerResult
			GetServerInformation(AspNetFileTransferServerInformation information)
		{
			try
			{
				AspNetFileTransferServerResult result = null;
				// result is assigned inside the lambda so that whichever attempt succeeds sets it;
				// if both attempts throw, the exception propagates and nothing is returned.
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var assemblyLocation = getSomeAssembly().Location;
					var info = new ServerInformationRequestInformation
					{
						ApiKey = _configuration.ApiKey2,
						ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
						ProducerUserPassword = _configuration.ProducerUserPassword,
						ClientVersionDate = File.GetLastWriteTime(assemblyLocation),
						ClientVersionNumber = getSomeAssembly().GetName().Version.ToString(),
					};
					var ws = getWebService();
					// Timeout is in milliseconds, so this probe gives up after 5 seconds; the
					// other operations keep the proxy's default timeout.
					ws.Timeout = 5000;
					ws.GetServerInformation(info);
					// The returned object holds no server data; reaching this line only means the
					// call did not throw.
					result = new AspNetFileTransferServerResult();
				});
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				// Only SOAP faults are wrapped; a WebException, an IO error or any other exception
				// reaches the caller unchanged.
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		#endregion



		#region --- ExecuteCommand ---
		/// <summary>
		/// Executes a generic (cross plattform capable) command on the server side. Programs may interpret
		/// the string to do whatever is wanted for the given command.
		/// </summary>
		public AspNetFileTransferCommandResult
			ExecuteCommand(AspNetFileTransferCommandInformation information)
		{
			try
			{
				AspNetFileTransferCommandResult result = null;
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var assemblyLocation = getSomeAssembly().Location;
					var performCommandInformation = new PerformCommandInformation
					{
						ApiKey = _configuration.ApiKey2,
						ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
						ProducerUserPassword = _configuration.ProducerUserPassword,
						ClientVersionDate = File.GetLastWriteTime(assemblyLocation),
						ClientVersionNumber = getSomeAssembly().GetName().Version.ToString(),
						CommandName = information.CommandName,
						GenericParameters = translateParameter(information.Parameter),
					};
					var webService = getWebService();
					var performCommandResult = webService.PerformCommand(performCommandInformation);
					result = new AspNetFileTransferCommandResult
					{
						Result = makeDictionary(performCommandResult.GenericResults),
					};
				});
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		//###########################
		#endregion

		#region --- Chmod ---
		/// <summary>
		/// Changes the mode of a folder on the server side. Programs may interpret
		/// the string to do whatever is wanted for the given folder.
		/// </summary>
		public AspNetFileTransferChmodResult
			Chmod(AspNetFileTransferChmodInformation information)
		{
			try
			{
				AspNetFileTransferChmodResult result = null;
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var assemblyLocation = getSomeAssembly().Location;
					var chmodInformation = new ChmodInformation
					{
						ApiKey = _configuration.ApiKey2,
						ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
						ProducerUserPassword = _configuration.ProducerUserPassword,
						ClientVersionDate = File.GetLastWriteTime(assemblyLocation),
						ClientVersionNumber = getSomeAssembly().GetName().Version.ToString(),
						Mode = information.Mode,
						Path = information.RemotePath,
						GenericParameters = translateParameter(information.Parameter),
					};
					var webService = getWebService();
					var chmodResult = webService.Chmod(chmodInformation);
					result = new AspNetFileTransferChmodResult
					{
						Result = makeDictionary(chmodResult.GenericResults),
					};
				});
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		//###########################
		#endregion


		private static InfoPair[] translateParameter(
																Dictionary<string, string> parameter)
		{
			// A null dictionary yields an empty array rather than null, so the request always
			// carries a GenericParameters array.
			var list = new List<InfoPair>();
			if (parameter != null)
			{
				list.AddRange(parameter.Keys.Select(key => new InfoPair
				{
					Name = key, Value = parameter[key]
				}));
			}
			return list.ToArray();
		}


		/// <summary>
		/// Turns the server's name/value pairs into a dictionary. A null sequence gives an empty
		/// dictionary, and a repeated Name keeps its last Value, because the indexer overwrites
		/// where Add would throw.
		/// </summary>
		private static Dictionary<string, string> makeDictionary(
																		IEnumerable<InfoPair> genericResults)
		{
			var outputData = new Dictionary<string, string>();
			if (genericResults != null)
			{
				foreach (var result in genericResults)
				{
					outputData[result.Name] = result.Value;
				}
			}
			return outputData;
		}


		#region --- GetRemoteFiles ---
		/// <summary>
		/// Gets a list of all files on the server (real hard disk files) from a given relative folder path.
		/// </summary>
		public AspNetFileTransferRemoteFilesResult
			GetRemoteFiles(AspNetFileTransferRemoteFilesInformation information)
		{
			try
			{
				// result is created outside the lambda, so a second attempt after a 417 simply
				// overwrites RemoteFileInfos.
				var result = new AspNetFileTransferRemoteFilesResult();
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var assemblyLocation = getSomeAssembly().Location;
					var ws = getWebService();
					var downloadFolderListInformation = new DownloadFolderListInformation
					{
						ApiKey = _configuration.ApiKey2,
						ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
						ProducerUserPassword = _configuration.ProducerUserPassword,
						ClientVersionDate = File.GetLastWriteTime(assemblyLocation),
						ClientVersionNumber = getSomeAssembly().GetName().Version.ToString(),
						Recursive = information.Recursive,
						RelativeFolderPath = information.RelativeFolderPath,
						SearchPattern = information.SearchPattern,
					};
					var infoList = new List<AspNetFileTransferRemoteFileInfo>();
					var downloadFolderListResult = ws.DownloadFolderList(downloadFolderListInformation);
					// Files is read without a null check, so the reply must contain an array,
					// which may be empty.
					infoList.AddRange(downloadFolderListResult.Files.Select(fileInfo => new AspNetFileTransferRemoteFileInfo
					{
						FileSize = fileInfo.FileSize,
						RelativeFilePathToRequestedFolder = fileInfo.RelativeFilePathToRequestedFolder,
						RelativeFilePathToRoot = fileInfo.RelativeFilePathToRoot,
					}));
					result.RemoteFileInfos = infoList.ToArray();
				});
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		//###########################
		#endregion


		#region --- FileExists ---
		/// <summary>
		/// Determines whether a filepath on the target server exists and is real file.
		/// </summary>
		public AspNetFileTransferFileExistsResult
			FileExists(AspNetFileTransferFileExistsInformation information)
		{
			try
			{
				var result = new AspNetFileTransferFileExistsResult();
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var assemblyLocation = getSomeAssembly().Location;
					var ws = getWebService();
					var fileExistsInformation = new FileExistsInformation
					{
						ApiKey = _configuration.ApiKey2,
						ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
						ProducerUserPassword = _configuration.ProducerUserPassword,
						ClientVersionDate = File.GetLastWriteTime(assemblyLocation),
						ClientVersionNumber = getSomeAssembly().GetName().Version.ToString(),
						RelativeFilePath = information.RelativeRemoteFilePath,
					};
					var fileExistsResult = ws.FileExists(fileExistsInformation);
					result.Exists = fileExistsResult.Exists;
				});
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		//###########################
		#endregion


		#region --- DownloadFile ---
		/// <summary>
		/// Downloads a file from the remote server.
		/// </summary>
		#pragma warning disable 414
		public AspNetFileTransferDownloadFileResult
			DownloadFile(AspNetFileTransferDownloadFileInformation information)
		{
			try
			{
				var result = new AspNetFileTransferDownloadFileResult();
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var assemblyLocation = getSomeAssembly().Location;
					var ws = getWebService();
					{
						var downloadFileInfo = new DownloadFileInformation
						{
							ApiKey = _configuration.ApiKey2,
							ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
							ProducerUserPassword = _configuration.ProducerUserPassword,
							ClientVersionDate = File.GetLastWriteTime(assemblyLocation),
							ClientVersionNumber = getSomeAssembly().GetName().Version.ToString(),
							RelativeFilePath = information.RelativeRemoteFilePath,
						};
						var downloadResult = ws.DownloadFile(downloadFileInfo);
						// Forward slashes are turned into backslashes so that Path.GetFileName
						// takes the last segment; "docs/a/report.pdf" becomes "report.pdf". The
						// server's folder structure is therefore dropped and the file lands
						// directly in LocalFolderPath.
						var name = Path.GetFileName(downloadResult.RelativeFilePath.Replace('/', '\\'));
						var localFilePath = Path.Combine(information.LocalFolderPath, name);
						// An existing file with the same name is deleted first, so the download
						// replaces it.
						if (File.Exists(localFilePath))
						{
							File.Delete(localFilePath);
						}
						// The whole file arrives in one response and is written in one call;
						// LocalFolderPath must already exist, or WriteAllBytes throws
						// DirectoryNotFoundException.
						File.WriteAllBytes(localFilePath, downloadResult.FileContent);
						result.LocalFilePath = localFilePath;
					}
				});
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		#pragma warning restore 414
		//###########################
		#endregion


		#region --- SendFiles ---
		/// <summary>
		/// Upload the requested files to the server.
		/// </summary>
		public AspNetFileTransferSendFilesResult
			SendFiles(AspNetFileTransferSendFilesInformation information)
		{
			try
			{
				var result = new AspNetFileTransferSendFilesResult();
				var transfered = new List<AspNetFileTransferSendFilesResult.OneFile>();
				// The measured duration covers every attempt, including chunk retry pauses and a
				// whole rerun after a 417.
				var ts1 = DateTime.Now;
				// After a 417, the whole lambda runs again with a new proxy and a new
				// totalRetryCount, starting again from the first file.
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var ws = getWebService();
					int totalRetryCount = 0;
					foreach (var file in information.Files)
					{
						if (checkWantCancel(information.ProgressNotify))
						{
							// Cancelling returns from the lambda, not from SendFiles, so the
							// method still returns normally and reports only the files finished so
							// far.
							return;
						}
						// doTransferFile returns true only when cancelled partway through a file;
						// that file is then not added to transfered.
						if (doTransferFile(ref totalRetryCount, ws, file, information.ProgressNotify))
						{
							return;
						}
						transfered.Add(new AspNetFileTransferSendFilesResult.OneFile
						{
							FileSize = (int)new FileInfo(file.LocalFilePath).Length,
							RemoteFilePath = file.RemoteFilePath,
							LocalFilePath = file.LocalFilePath,
						});
					}
				});
				var ts2 = DateTime.Now;
				result.TransferDuration = ts2 - ts1;
				result.Files = transfered.ToArray();
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}


		/// <summary>
		/// Uploads one file. It first sends an initialize request with the file size and packet
		/// count and receives a token. It then reads the file in ChunkSizeBytes pieces and sends
		/// each one through safeTransferBytes, numbering packets from 0. It returns true if
		/// cancellation is seen before a chunk and false once every chunk has been sent.
		/// </summary>
		private bool doTransferFile(ref int totalRetryCount,
																FileTransferCommunicationService ws,
																AspNetFileTransferClientFilePathInfo file,
																IAspNetFileTransferClientProgressNotify progressNotify)
		{
			var assemblyLocation = getSomeAssembly().Location;
			var fileLength = new FileInfo(file.LocalFilePath).Length;
			var sendFileInitializeInformation = new SendFileInitializeInformation	// "Initialisierungspaket"
			{
				ApiKey = _configuration.ApiKey2,
				ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
				ProducerUserPassword = _configuration.ProducerUserPassword,
				TotalFileSizeBytes = fileLength,
				ClientVersionDate = File.GetLastWriteTime(assemblyLocation),
				ClientVersionNumber = getSomeAssembly().GetName().Version.ToString(),
				TotalNumberOfPackets = (int)(fileLength / _configuration.ChunkSizeBytes),	// Preparation for displaying progress percentages.
				FilePathOnServer = file.RemoteFilePath,
			};
			// This is ceiling division. A 10,000-byte file with 4,096-byte chunks gives 10000 /
			// 4096 = 2 with remainder 1,808 > 0, so 3 packets. An empty file gives 0 packets, and
			// the read loop below sends nothing.
			if ((fileLength % _configuration.ChunkSizeBytes) > 0L)
			{
				sendFileInitializeInformation.TotalNumberOfPackets++;
			}
			Trace.TraceInformation("About to transfer file '{0}' with size = {1:0,0}, total number of packets = {2}.",
																Path.GetFileName(file.LocalFilePath),
																fileLength,
																sendFileInitializeInformation.TotalNumberOfPackets);
			// The token in this reply is passed with every chunk of this file.
			var sendFileInitializeResult = ws.SendFileInitialize(sendFileInitializeInformation);	// Receives a token which is contained in every chunk call. Makes sure that packets cannot be send out of order issue.
			// FileShare.Read lets other readers open the file during the upload but keeps writers
			// out.
			using (var fileStream = new FileStream(file.LocalFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				var buffer = new byte[_configuration.ChunkSizeBytes];
				int bytesRead;
				int currentPacketNumber = 0;
				while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					if (checkWantCancel(progressNotify))
					{
						return true;
					}
					byte[] bytesToTransfer;
					if (bytesRead == buffer.Length)
					{
						// A full read sends the buffer itself; this works because the next Read
						// happens only after safeTransferBytes has returned.
						bytesToTransfer = buffer;
					}
					else
					{
						// The short last chunk is copied down to exactly bytesRead bytes, so stale
						// bytes from the previous read are not sent; with the example above, 1,808
						// of 4,096.
						var list = new List<byte>(buffer);
						bytesToTransfer = list.GetRange(0, bytesRead).ToArray();	// Reduce to read file size.
					}
					// currentPacketNumber++ passes the old value, so packets go 0, 1, 2, and so
					// on. The number advances only after its chunk was sent, because a chunk that
					// runs out of retries throws.
					safeTransferBytes(ref totalRetryCount,
														ws,
														sendFileInitializeResult.UniqueToken,
														bytesToTransfer,
														sendFileInitializeInformation.ProducerUserEMailAddress,
														sendFileInitializeInformation.ProducerUserPassword,
														currentPacketNumber++,
														sendFileInitializeInformation.TotalNumberOfPackets);
				}
			}
			return false;
		}


		/// <summary>
		/// Sends one chunk, retrying after each WebException with a pause until the send succeeds
		/// or a limit is passed. thisChunkRetryCount belongs to this chunk, while totalRetryCount
		/// is shared by ref across the whole upload. For example, 4 failures and then a success
		/// leave totalRetryCount 4 higher, while a fifth failure rethrows. SOAP faults and other
		/// exceptions are not caught here.
		/// </summary>
		private void safeTransferBytes(ref int totalRetryCount,
																	FileTransferCommunicationService ws,
																	string uniqueToken,
																	byte[] bytesToTransfer,
																	string producerUserEMailAddress,
																	string producerUserPassword,
																	int currentPacketNumber,
																	int totalNumberOfPackets)
		{
			int thisChunkRetryCount = 0;
			// The version data is read once per chunk, before the loop, so every retry of the
			// chunk sends the same values.
			var clientVersionDate = File.GetLastWriteTime(getSomeAssembly().Location);
			var clientVersionNumber = getSomeAssembly().GetName().Version.ToString();
			while (true)
			{
				try
				{
					var sendFileTransferInformation = new SendFileTransferInformation	// upload ONE chunk
					{
						ApiKey = _configuration.ApiKey2,
						ProducerUserEMailAddress = producerUserEMailAddress,
						ProducerUserPassword = producerUserPassword,
						UniqueToken = uniqueToken,
						Bytes = bytesToTransfer,
						PacketNumber = currentPacketNumber,
						ClientVersionDate = clientVersionDate,
						ClientVersionNumber = clientVersionNumber,
					};
					Trace.TraceInformation("About to transfer chunk with {0} bytes, packet number {1} of {2}.",
															bytesToTransfer.Length,
															currentPacketNumber,
															totalNumberOfPackets);
					var sendFileTransferResult = ws.SendFileTransfer(sendFileTransferInformation);
					Trace.TraceInformation("Successfully transfered chunk with {0} bytes, packet number {1} of {2}.",
															bytesToTransfer.Length,
															currentPacketNumber,
															totalNumberOfPackets);
				}
				catch (WebException wEx)
				{
					Trace.TraceInformation("Caught WebException during transfer chunk with {0} bytes, packet number {1} of {2}: {3}",
															bytesToTransfer.Length,
															currentPacketNumber,
															totalNumberOfPackets,
															wEx);
					thisChunkRetryCount++;
					totalRetryCount++;
					if (thisChunkRetryCount > MaxRetriesPerChunckCount)
					{
						Trace.TraceInformation("More than the allowed number of errors per chunk occurred ({0}). Forwarding exception.",
																MaxRetriesPerChunckCount);
						// The rethrown WebException passes through DoExpect100ContinueProtect,
						// which reruns the whole upload only if it is a 417 on the first attempt.
						throw;
					}
					if (totalRetryCount > MaxTotalRetriesCount)
					{
						Trace.TraceInformation("More than the allowed number of total errors occurred ({0}). Forwarding exception.",
																MaxTotalRetriesCount);
						throw;
					}
					Trace.TraceInformation("Sleeping for {0} before retrying again to upload chunk.",
															RetryChunkErrorPauseTime);
					// Blocks the calling thread; cancellation is not checked during this pause or
					// between retries.
					Thread.Sleep(RetryChunkErrorPauseTime);
					continue;
				}
				// Reached only after a send that did not throw, which is the only test of success.
				break;
			}
		}
		#pragma warning restore 168
		//###########################
		#endregion


		private static Assembly getSomeAssembly()
		{
			// GetEntryAssembly can be null, for example when the process was started from
			// unmanaged code, so the assembly containing this class is used instead. The version
			// sent to the server therefore depends on the host program.
			return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
		}


		#region --- RemoveFiles ---
		/// <summary>
		/// Removes files from the server.
		/// </summary>
		#pragma warning disable 414
		public AspNetFileTransferRemoveFilesResult
			RemoveFiles(AspNetFileTransferRemoveFilesInformation information)
		{
			try
			{
				var result = new AspNetFileTransferRemoveFilesResult();
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					// Unlike the other requests, this one sends no client version date or number;
					// the same holds for RemoveFolders.
					var removeFilesInformation = new RemoveFilesInformation
					{
						ApiKey = _configuration.ApiKey2,
						FilePathsOnServer = information.RemoteFilePaths,
						ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
						ProducerUserPassword = _configuration.ProducerUserPassword,
					};
					var ws = getWebService();
					ws.RemoveFiles(removeFilesInformation);
				});
				// The result carries no data; returning it only means the server call did not
				// throw.
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		#pragma warning restore 414
		//###########################
		#endregion


		#region --- RemoveFolders ---
		/// <summary>
		/// Removes folders from the server.
		/// </summary>
		#pragma warning disable 414
		public AspNetFileTransferRemoveFoldersResult
			RemoveFolders(AspNetFileTransferRemoveFoldersInformation information)
		{
			try
			{
				var result = new AspNetFileTransferRemoveFoldersResult();
				Expect100ContinueProtect.DoExpect100ContinueProtect(() =>
				{
					var removeFoldersInformation = new RemoveFoldersInformation
					{
						ApiKey = _configuration.ApiKey2,
						FolderPathsOnServer = information.RemoteFolderPaths,
						OnlyIfEmpty = information.OnlyIfEmpty,
						ProducerUserEMailAddress = _configuration.ProducerUserEMailAddress,
						ProducerUserPassword = _configuration.ProducerUserPassword,
					};
					var ws = getWebService();
					ws.RemoveFolders(removeFoldersInformation);
				});
				// As with RemoveFiles, the returned object is empty and only signals that the call
				// did not throw.
				return result;
			}
			catch (System.Web.Services.Protocols.SoapException sEx)
			{
				throw new ZpAspNetFileTransferClientException(SoapHelper.CleanupSoapExceptionMessage(sEx), sEx);
			}
		}
		#pragma warning restore 414
		//###########################
		#endregion


		private bool checkWantCancel(IAspNetFileTransferClientProgressNotify progressNotify)
		{
			// A notifier passed with the operation takes precedence, and the configured one is
			// only a fallback; with neither, an upload cannot be cancelled.
			var notifyCancel = progressNotify ?? _configuration.ProgressNotify;
			if (notifyCancel != null && notifyCancel.WantCancel)
			{
				return true;
			}
			return false;
		}
	}
}
