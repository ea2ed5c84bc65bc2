/*
 * Runs one publishing of a project. Process lists the files to send with their server folders and
 * finds the files on the project's sent list whose local copy is gone. A freshly made engine then
 * sends the first group and removes the second, all between one Open and one Close. Only after
 * that are the files marked published and WasEverPublished set. Each engine reports back to this
 * manager as its event sink, where a stopwatch times each batch for the GUI and the listeners.
 */
namespace NorvoFen.RuntimeBusinessLogic.Publishing
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
	using NorvoFen.RuntimeBusinessLogic.Gui;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Main;
	using SyvaZa.Runtime.Protocols.Base;
	using SyvaZa.Runtime.Protocols.FileProtocol;
	using SyvaZa.Runtime.Protocols.FtpProtocol;
	using SyvaZa.Runtime.Protocols.SftpProtocol;
	using SyvaZa.Runtime.Proxy;

	/// <summary>
	/// Publishes the built website: picks the publishing engine for the project's publishing server
	/// (<see cref="WebProject.SettingsPublishing"/>) and sends the files of a <see cref="PublishParameterInfo"/>
	/// into the server's folder.
	/// </summary>
	public sealed class PublishEngineManager : IDisposable, IPublishingEventSink
	{
		private readonly WebProject _project;
		private readonly IRenderGui _gui;
		private readonly IPublishEvents _events;
		/// <summary>
		/// Given only to the FTP and SFTP engines that CreateEngine configures itself.
		/// </summary>
		private readonly PublishingProxy _proxy;
		/// <summary>
		/// Restarted when sending starts, on each OnStartUpload and after each OnEndUpload, so
		/// every reported duration covers only the batch just ended.
		/// </summary>
		private readonly Stopwatch _uploadWatch = new Stopwatch();
		/// <summary>
		/// The engine of the last Process, owned here: it is disposed before the next one is made,
		/// and in Dispose.
		/// </summary>
		private BasePublishingEngine _engine;

		public PublishEngineManager(WebProject project, IRenderGui gui, IPublishEvents events, PublishingProxy proxy)
		{
			_project = project;
			_gui = gui;
			_events = events;
			_proxy = proxy;
		}

		/// <summary>The engine for the server's protocol, configured with the server's settings.</summary>
		public BasePublishingEngine CreateEngine(WebPublishingServer server)
		{
			// A port of zero or less becomes 21 for FTP and 22 for SFTP. Only FtpOverSsl gets TLS
			// settings, and gets a default FtpTlsSettings when the server stores none. Every
			// protocol not handled here goes to the factory together with the project's website
			// address.
			switch (server.Protocol)
			{
				case WebPublishingProtocolType.FileCopy:
				{
					var engine = new FileEngine(this);
					engine.Configure(new FileConfiguration { ServerFolder = server.ServerFolder, UserName = server.UserName, Password = server.Password });
					return engine;
				}
				case WebPublishingProtocolType.Ftp:
				case WebPublishingProtocolType.FtpOverSsl:
				{
					var engine = new FtpEngine(this);
					engine.Configure(new FtpConfiguration
					{
						ServerName = server.ServerName,
						Port = server.Port > 0 ? server.Port : 21,
						UserName = server.UserName,
						Password = server.Password,
						PassiveMode = server.PassiveMode,
						Proxy = _proxy,
						TlsSettings = server.Protocol == WebPublishingProtocolType.FtpOverSsl ? server.TlsSettings ?? new FtpTlsSettings() : null
					});
					return engine;
				}
				case WebPublishingProtocolType.Sftp:
				{
					var engine = new SftpEngine(this);
					engine.Configure(new SftpConfiguration
					{
						ServerName = server.ServerName,
						Port = server.Port > 0 ? server.Port : 22,
						UserName = server.UserName,
						Password = server.Password,
						Proxy = _proxy,
						SftpSshSettings = server.SftpSshSettings,
						SshPrivateKey = PublishingEngineConfigFactory.GetSshPrivateKey(server.SftpSshSettings)
					});
					return engine;
				}
				default:
					// The other protocols (hosting, PHP transfer, external programs) with all of the server's settings.
					return new PublishingEngineConfigFactory(server, new SimpleWwwAddressHolder(_project.SettingsGeneral.WwwAddress), this)
						.GetConfiguredPublishingEngine();
			}
		}

		/// <summary>Sends the files and removes from the server the ones sent before that the output no longer holds; afterwards the project knows them as published.</summary>
		public void Process(PublishParameterInfo parameters)
		{
			var server = _project.SettingsPublishing.PublishingServer;
			if (server == null)
			{
				throw new PublishingException("Für das Projekt ist keine Veröffentlichung eingerichtet.");
			}

			// PreAction runs before FilesToPublish is read; ToArray then fixes the list, so the
			// count, the events, the sends and the marking all see the same files in the same
			// order.
			parameters.PreAction?.Invoke(_project);
			var files = parameters.FilesToPublish.ToArray();
			_events?.OnPublishing(new PublishingEventArgs { LocalFilePaths = files.Select(parameters.GetLocalFilePath).ToArray() });

			var information = new SendFileInformation();
			foreach (var file in files)
			{
				// The part before the last '/' is the file's folder below the output folder. For
				// server folder "/www" and file "img/a.png", slash is 3 and the remote folder is
				// "/www/img"; "index.html" has no slash and goes to "/www" itself.
				var slash = file.LastIndexOf('/');
				information.Files.Add(new SingleSendFileInformation
				{
					LocalFilePath = parameters.GetLocalFilePath(file),
					RemoteFolderPath = CombineRemote(server.ServerFolder, slash < 0 ? string.Empty : file.Substring(0, slash))
				});
			}

			// A file sent before that the output no longer holds (as the file of a page set not to publish) goes from the server and off the list.
			string[] gone;
			using (var manager = new PublishFileOperationManager(_project, parameters.StoreInformation))
			{
				// A listed file counts as gone when its local file no longer exists; the manager
				// only reads the list here and is disposed before anything is sent.
				gone = manager.GetPublishedFiles().Keys.Where(f => !System.IO.File.Exists(parameters.GetLocalFilePath(f))).ToArray();
			}
			var removal = new RemoveFileInformation();
			foreach (var file in gone) removal.RemoteFilePaths.Add(CombineRemote(server.ServerFolder, file));

			_gui?.SetProgressText($"{files.Length} Datei(en) werden nach „{server.ServerName ?? server.ServerFolder}“ veröffentlicht …");
			((IDisposable) _engine)?.Dispose();
			_engine = CreateEngine(server);
			// With nothing to send or remove, the server is never opened, but the bookkeeping
			// below still runs and WasEverPublished is still set.
			if (files.Length > 0 || gone.Length > 0)
			{
				_engine.Open(new OpenInformation());
				try
				{
					_uploadWatch.Restart();
					if (files.Length > 0) _engine.SendFile(information);
					if (gone.Length > 0) _engine.RemoveFile(removal);
				}
				finally
				{
					// Close runs even when sending or removing throws; the exception then leaves
					// Process before any file is marked published or any removal is stored.
					_engine.Close(new CloseInformation());
				}
			}

			foreach (var file in files)
			{
				parameters.MarkPublished(file);
			}
			foreach (var file in gone)
			{
				parameters.MakeJob(file).Store();
			}
			_project.WasEverPublished = true;

			_gui?.SetCompleteProgressText($"{files.Length} Datei(en) veröffentlicht.");
			_events?.OnPublished(new PublishedEventArgs
			{
				RemoteFilePaths = information.Files.Select((f, i) => CombineRemote(f.RemoteFolderPath, System.IO.Path.GetFileName(files[i]))).ToArray()
			});
		}

		/// <summary>A path below a server folder, with '/' between them.</summary>
		internal static string CombineRemote(string folder, string relative)
		{
			// Only the folder's trailing '/' and '\' are trimmed, and the relative part is used as
			// it is: ("/www/", "img") gives "/www/img". An empty relative part gives the folder,
			// or "" when the folder is null too.
			if (string.IsNullOrEmpty(relative)) return folder ?? string.Empty;
			if (string.IsNullOrEmpty(folder)) return relative;
			return folder.TrimEnd('/', '\\') + @"/" + relative;
		}

		void IPublishingEventSink.OnStartUpload(object sender, EventArgs args)
		{
			_uploadWatch.Restart();
		}

		void IPublishingEventSink.OnUploadProgress(object sender, EventArgs args)
		{
			_gui?.CheckAsyncStopProcessing();
		}

		void IPublishingEventSink.OnBatchUploadProgress(object sender, EventArgs args)
		{
			_gui?.CheckAsyncStopProcessing();
		}

		void IPublishingEventSink.OnEndUpload(object sender, PublishingEventSinkEndUploadArgs args)
		{
			// The time since the last restart is the batch's duration, and every file of the batch
			// is reported with that same duration; a null file list reports nothing.
			var duration = _uploadWatch.Elapsed;
			foreach (var file in args.Files ?? new PublishingEventSinkEndUploadArgs.OneFile[0])
			{
				_gui?.Log($"Sent '{file.RemoteFilePath}'.");
				_gui?.NotifyUploaded(file.FileSize, duration);
				_events?.NotifyUploaded(file.FileSize, duration);
			}
			_uploadWatch.Restart();
		}

		void IPublishingEventSink.OnLog(object sender, PublishingEventSinkLogArgs args)
		{
			LogCentral.Current.Info(args.Message);
		}

		public void Dispose()
		{
			((IDisposable) _engine)?.Dispose();
			// Cleared so that a second Dispose, or a later Process, does not dispose the same
			// engine again.
			_engine = null;
		}
	}
}
