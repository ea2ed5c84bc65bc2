/*
 * Hosts the whole desktop application process. Main creates the single instance and calls process,
 * which binds exception handlers, runs initialization, sets up the skin and the embedded Chromium
 * browser, runs the application context and then shuts down. The host also serves as the
 * environment object that business logic asks for caches, preview server URLs, persistence,
 * license storage, message boxes and the current web project. That project is built lazily
 * together with its shop context. Two local IPC servers on free ports take requests from other
 * processes and are stopped in ExitInstance. Exceptions from the UI thread, other threads and the
 * startup path all end in doHandleException, which turns known exception types into warning boxes
 * or special handling and shows a bug dialog for the rest.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using EltaTor.Common;
using EltaTor.Common.InMemoryCaching;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using ZetaIpc.Runtime.Server;
using ZetaIpc.Runtime.Helper;
using Newtonsoft.Json;
using RalroVik.Helper;
using RalroVik.Shared;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.CommonInterfaces;
using EltaTor.Data.Caching;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.LicensingV16;
using NorvoFen.Main.App;
using NorvoFen.Main.App.AdditionalClientSettings;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Layout.DeveloperMode;
using NorvoFen.Main.Layout.Fonts;
using NorvoFen.Main.Layout.LayoutDesigner.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Main;
using NorvoFen.Main.Main.MainWindow.Mru;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ApacheWebserver;
using NorvoFen.Main.Project.TimePlanning;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.About;
using NorvoFen.Main.Tools.HyperLinkChecking;
using NorvoFen.Main.Tools.Licensing;
using NorvoFen.Main.UriSchemeHandling;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using NorvoFen.Main.WebNotifications.ResultHandlers;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBase.App.CommandLineClientSettings;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Persistance;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Cloud;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
using NorvoFen.RuntimeTaskBarBuddy;

namespace NorvoFen.Main.AppHost
{
	/// <summary>

	/// NorvoFen.NET application host.

	/// </summary>

	public sealed class MainHost : RuntimeAppBaseHost, IReadOnlyDescriptionDisplayer, ICachingEnvironment, IPreviewOutputWebServerEnvironment, IPersistanceEnvironment, IBackupEnvironment, IFreewareVersionNoticeFetcher, ILicensingAppHostConnector, IMessageBoxProvider, IWebEnvironment, IWebNotificationEnvironment, RuntimeBusinessLogic.Publishing.Testing.IPhpCheckEnvironment

	{

		/// <summary>
		/// Built lazily by CommonUIStateContext. Whenever the command routing engine reports dirty
		/// state, the handler added in process sets it back to null, so the next read builds a
		/// fresh context.
		/// </summary>
		private AppCommandStateContext _commonUIStateContext;
		private AdditionalClientSettingsController _additionalClientSettingsController;
		private CommandLineClientSettingsController _commandLineClientSettingsController;
		/// <summary>
		/// Server whose port and process id are encoded in an .ipc file name in the misc settings
		/// folder. It is null again after stopTbbIpcServer.
		/// </summary>
		private IpcServer _tbbIpcServer;
		/// <summary>
		/// Second IPC server, for links handed over by the URI scheme handler. Its port is
		/// published through UsedPortStorage instead of a file.
		/// </summary>
		private IpcServer _uriSchemeIpcServer;
		private MemCacheManager _memCacheManager;
		private DataCacheManager _sqlCacheManager;
		/// <summary>
		/// Reentrancy flag for ExpandCommonUrlParameters. While it is set, a nested call only
		/// expands file path macros.
		/// </summary>
		private bool _isInsideExpandCommonUrlParameters;
		private PreviewWebServer _previewWebServer;
		private ApacheWebServerProcessController _apacheWebServer;
		/// <summary>
		/// Created on the first read of Project and replaced by ClearWebProject. Nothing sets it
		/// back to null for long.
		/// </summary>
		private WebProject _project;
		/// <summary>
		/// Only takes effect on a first start, or on a first start at a new version. In all other
		/// cases the getter reports false, whatever was stored here.
		/// </summary>
		private bool _wantPerformFirstStartOperations;
		/// <summary>
		/// Caches app.config lookups per requested key, including misses, so that a missing key is
		/// not searched again. The dictionary compares keys case-sensitively, while the search in
		/// app.config ignores case. As a result, "Foo" and "foo" get separate entries that resolve
		/// to the same setting.
		/// </summary>
		private readonly ConcurrentDictionary<string, AppCacheInfo> _appSettingsCache = new ConcurrentDictionary<string, AppCacheInfo>();



		/// <summary>
		/// The host is handed to the license manager before anything is restored. This class
		/// implements the connector that stores and reads license values, choosing the storage by
		/// name in decideStorage.
		/// </summary>
		protected override void InitializeLicensing()

		{

			LicenseManager.Instance.Initialize(this);

			LicenseManager.Instance.RestoreLicenseFromPersistentStorage();

		}



		/// <summary>
		/// The environment is set before the pool starts. ExitInstance sets it back to null first
		/// thing.
		/// </summary>
		protected override void InitializeThreadPool()

		{

			ThreadPoolManager.Instance.SetEnvironment(this);
			ThreadPoolManager.Instance.Start();
		}



		/// <summary>
		/// The base initialization runs first, so the persistent storages used below already exist.
		/// </summary>
		protected override void InitializeInstance()

		{

			base.InitializeInstance();

			DesignModeHelper.TurnOffDesignMode();



			// Initialize things

			_additionalClientSettingsController = new AdditionalClientSettingsController(new AdditionalClientSettingsEnvironment());

			// Both controllers must exist before externalValueRetriever is attached below, because
			// that method calls into them without any null check.
			_commandLineClientSettingsController = new CommandLineClientSettingsController();



			// Make persistent storage use us if appropriate

			this.GlobalPersistentStorage.ExternalValueRetriever = externalValueRetriever;

			// One retriever is handed to both the global and the user storage. The same fallback
			// chain (additional client settings, command line, app.config) therefore applies to
			// each of them.
			this.UserPersistentStorage.ExternalValueRetriever = externalValueRetriever;



			// Restore values

			Data.Common.DataLockGuard.LockRetryCount = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("DataLockGuard.LockRetryCount", Data.Common.DataLockGuard.LockRetryCount), Data.Common.DataLockGuard.LockRetryCount);

			// The current lock setting is passed both as the default for RestoreValue and as the
			// second argument to ConvertHelper.ToInt32. An absent or unusable stored value
			// therefore leaves the setting as it was.
			Data.Common.DataLockGuard.LockTimeOutMS = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("DataLockGuard.LockTimeOutMS", Data.Common.DataLockGuard.LockTimeOutMS), Data.Common.DataLockGuard.LockTimeOutMS);



			AdditionalClientSettingsFetcher.CheckFetchAsync();

			this.IsNonblockingGui = ProducerCommandLineInfo.Current.IsNonblockingGui;



			// Basic initialization

			MruController = new MruController(PersistanceHelper.Storage, "MRU");

			// Once IsExiting is set, for example by Restart, UI updates are no longer processed.
			UpdateUIController.WantShouldProcess = () => !this.IsExiting;

			// Holds values that live only as long as this process.
			ApplicationLifetimeStorage = new PersistentInMemoryPairStorage();



			LogCentral.Current.Info("Application started. Version {0}, date {1}, flavor {2}.", ProducerAssemblyInformation.ApplicationBuildVersion, ProducerAssemblyInformation.ApplicationBuildDate, ProducerAssemblyInformation.ApplicationBuildFlavour);

			// Collects support details whenever logging asks for more information. Reading
			// this.Project inside the handler builds the web project if it does not exist yet.
			LoggingInformation.NeedMoreInfo += (_, args) =>

			{

				DumpBuilder builder = new DumpBuilder();

				// The dump contains the hardware and license identifiers, followed by build, OS,
				// runtime and culture details.
				builder.AddLine("PCID", LicenseManager.Instance.CurrentHardwareID);

				builder.AddLine("LicenseKey", LicenseManager.Instance.CurrentKey);

				builder.AddLine("VersionNo", ProducerAssemblyInformation.ApplicationBuildVersion);

				builder.AddLine("VersionDate", ProducerAssemblyInformation.ApplicationBuildDate);

				builder.AddLine("BuildFlavor", ProducerAssemblyInformation.ApplicationBuildFlavour);

				builder.AddLine("VersionName", LicenseManager.Instance.CurrentVersionName);

				builder.AddLine("UsedUILanguage2", this.UsedUILanguage2);

				builder.AddLine("OS", Environment.OSVersion.VersionString);

				builder.AddLine("NetVersion", Environment.Version);

				builder.AddLine("Is64BitProcess", Environment.Is64BitProcess);

				builder.AddLine("Is64BitOperatingSystem", Environment.Is64BitOperatingSystem);

				builder.AddLine("CurrentCulture", CultureInfo.CurrentCulture.Name);

				builder.AddLine("CurrentUICulture", CultureInfo.CurrentUICulture.Name);

				if (this.Project == null)

				{

					builder.AddLine("WebProject.IsLoaded", false);

				}

				else

				{

					builder.AddLine("WebProject.IsLoaded", this.Project.IsLoaded);

					builder.AddLine("WebProject.Settings.Title", this.Project.SettingsGeneral.Title);

				}

				builder.AddLine(string.Empty);

				// The collector's text comes after an empty line, below the key-value lines.
				builder.AddLine(new SupportInformationCollector(this).GetText());

				args.MoreInformation = builder.ToString();

			};



			// Layout configuration items ask here which editor type to use, and EditorTypeResolver
			// answers.
			LayoutConfigurationItem.ResolveEditorType += (_, e) => EditorTypeResolver.DoResolve(e);



			// Various tasks

			((ICachingEnvironment)this).SqlCacheManager.StartScavenge();



			// The internet check runs on a pool thread so that startup does not wait for it. Its
			// result is only written to the log.
			ThreadPoolManager.Instance.QueueWorkItem(

				"Checking internet connection.",

				parameters =>

				{

					LogCentral.Current.Info("Verbunden mit dem Internet: {0}.", InternetConnectionChecker.IsConnectedToInternet(false));

				 });



			// Tell about program start

			WebNotificationsController.Instance.AsyncNotifyEvent("programStarted", Project);



			// This notification is sent in addition to programStarted, and only when the
			// statistics report a fresh installation.
			if (SeoReleatedStatistics.Instance.IsNewlyInstalled)

			{

				WebNotificationsController.Instance.AsyncNotifyEvent("firstStartAfterInstallation", Project);

			}



			// Init things that depend on stuff

			startTbbIpcServer();

			// Each IPC server listens on its own free port. ExitInstance stops both again.
			startUriSchemeIpcServer();



			// Start TBB if appropriate

			if (TbbMainHelper.AutoStartTaskBarBuddy)

			{

				// Starting the separate helper process is handed to the pool, and only when
				// auto-start is enabled.
				ThreadPoolManager.Instance.QueueWorkItem(

					"Starting Taskbar Buddy.",

					parameters =>

					{

						TbbProcessHelper.EnsureStarted();
					});

			}



			// Provide application name

			MyXtraForm.GetApplicationTitle = () => RuntimeBaseConfiguration.ApplicationTitle;

		}



		/// <summary>
		/// The teardown runs in this order: clear the thread pool environment, stop both IPC
		/// servers, shut down the preview servers and developer mode, run the base exit, and shut
		/// down CEF as the very last step.
		/// </summary>
		protected override void ExitInstance()

		{

			ThreadPoolManager.Instance.SetEnvironment(null);

			LogCentral.Current.Info("Application exiting. Version {0}, date {1}, flavour {2}.", ProducerAssemblyInformation.ApplicationBuildVersion, ProducerAssemblyInformation.ApplicationBuildDate, ProducerAssemblyInformation.ApplicationBuildFlavour);



			stopTbbIpcServer();

			stopUriSchemeIpcServer();



			// PreviewWebServer and ApacheWebServer are created lazily by their getters. Reading
			// them here creates them if they were never used, so Uninitialize also runs on servers
			// that never started.
			PreviewWebServer.Uninitialize();

			ApacheWebServer.Uninitialize("Anwendung wird beendet.");



			DeveloperModeMainManager.Instance.Shutdown(true, null);



			base.ExitInstance();

			ShutdownCefSharp();

		}



		/// <summary>
		/// The getter forwards to the log file manager's profiler information. Any value assigned
		/// through the setter is discarded.
		/// </summary>
		public override ProfilerInfos UseProfiler

		{

			get

			{

				return LogFileManager.ProfilerInfos;

			}

			set

			{ }

		}



		/// <summary>
		/// Both flags are set before Application.Restart closes the forms and starts a new
		/// instance. Code that checks IsExiting, such as WantShouldProcess and the bug dialog
		/// branch, then stops early.
		/// </summary>
		public void Restart()

		{

			this.IsExiting = true;

			this.IsRestarting = true;



			Application.Restart();

		}



		internal void NotifyActivateApp(Message message)

		{

			// A nonzero WParam becomes true, and LParam is passed on as an Int32. For example,
			// WParam 1 with LParam 6700 gives arguments (true, 6700).
			ActivateAppEventArgs e = new ActivateAppEventArgs(message.WParam.ToInt32() != 0, message.LParam.ToInt32());

			this.ActivateApp.Raise(this, e);

		}



		/// <summary>

		/// Provides the <b>MainHost</b> instance at runtime.

		/// </summary>

		public static MainHost Instance { get; private set; }

		/// <summary>The running host as the main program's type (the base classes' Current gives it as their type).</summary>
		public new static MainHost Current => Instance ?? (MainHost)RuntimeAppBaseHost.Current;



		public FastSmartWeakEvent<EventHandler<ActivateAppEventArgs>> ActivateApp { get; } = new FastSmartWeakEvent<EventHandler<ActivateAppEventArgs>>();



		/// <summary>

		/// If <b>true</b> then application will perform first-start operations.

		/// </summary>

		public bool WantPerformFirstStartOperations

		{

			// Example: on the first start at a new version with the flag set to true, this returns
			// true. On a normal later start it returns false even if the flag is true.
			get

			{

				if (SeoReleatedStatistics.Instance.IsFirstStart ||

					SeoReleatedStatistics.Instance.IsFirstStartAtNewVersion)

				{

					return _wantPerformFirstStartOperations;

				}

				else

				{

					return false;

				}

			}

			set { _wantPerformFirstStartOperations = value; }

		}



		public AppCommandStateContext CommonUIStateContext

		{

			// Created on demand. process resets the field on every dirty-state notification of the
			// routing engine.
			get { return _commonUIStateContext ?? (_commonUIStateContext = new AppCommandStateContext()); }

		}



		/// <summary>
		/// Writes a file named "&lt;port&gt;.&lt;process id&gt;.ipc", for example "51234.4321.ipc",
		/// whose content is a new GUID in "N" format (32 hex digits). Afterwards, leftover files of
		/// processes that no longer run are deleted.
		/// </summary>
		private void startTbbIpcServer()

		{

			_tbbIpcServer = new IpcServer();

			_tbbIpcServer.Start(FreePortHelper.GetFreePort());

			_tbbIpcServer.ReceivedRequest += tbbIpcServer_ReceivedRequest;



			// Make a communication "file"

			FolderStorageManager folderStorageManager = ((IGlobalFolderEnvironment)this).FolderStorageManager;

            // The name is built from the started server's port, so Start must run before this
            // line.
            ZlpFileInfo ipcFile = folderStorageManager.MiscSettingsFolderPath.CombineFile(String.Format("{0}.{1}.ipc", _tbbIpcServer.Port, Process.GetCurrentProcess().Id));

			ipcFile.WriteAllText(Guid.NewGuid().ToString("N"));



			// Cleanup leftover "files"

			cleanupOldTbbIpcFiles();

		}



		/// <summary>
		/// The file path is rebuilt from the same port and the current process id, so it names the
		/// file that startTbbIpcServer wrote.
		/// </summary>
		private void stopTbbIpcServer()

		{

			// Delete the communication "file"

			FolderStorageManager folderStorageManager = ((IGlobalFolderEnvironment)this).FolderStorageManager;

            ZlpFileInfo ipcFile = folderStorageManager.MiscSettingsFolderPath.CombineFile(String.Format("{0}.{1}.ipc", _tbbIpcServer?.Port, Process.GetCurrentProcess().Id));

			ipcFile.SafeDelete();



			// Stop the IPC server

			_tbbIpcServer?.Stop();

			// Cleared so that the server instance is not used after it is stopped.
			_tbbIpcServer = null;

		}



		/// <summary>
		/// The process list is fetched only once, and only when at least one .ipc file exists. The
		/// same snapshot is then checked against every file.
		/// </summary>
		private void cleanupOldTbbIpcFiles()

		{

			FolderStorageManager folderStorageManager = ((IGlobalFolderEnvironment)this).FolderStorageManager;

			ZlpFileInfo[] ipcFiles = folderStorageManager.MiscSettingsFolderPath.GetFiles("*.ipc");

			if (ipcFiles.Any())

			{

				Process[] processes = Process.GetProcesses();

				foreach (ZlpFileInfo ipcFile in ipcFiles)

				{

					checkDeleteTbbIpcFile(ipcFile, processes);

				}

			}

		}



		private void checkDeleteTbbIpcFile(ZlpFileInfo ipcFile, IEnumerable<Process> processes)

		{

			// The second dot-separated part of the name without extension is the process id, for
			// example "4321" from "51234.4321". The file is deleted only when that id is positive
			// and no running process has it.
			String processIdText = ipcFile.NameWithoutExtension.Split('.')[1];

			Int32 processId = ConvertHelper.ToInt32(processIdText);

			if (processId > 0)

			{

				Process process = processes.FirstOrDefault(p => p.Id == processId);

				if (process == null)

				{

					ipcFile.SafeDelete();

				}

			}

		}



		/// <summary>
		/// Runs for each request on the server's receiving side. Commands that match no case leave
		/// Handled and Response as they were, and are only logged.
		/// </summary>
		private void tbbIpcServer_ReceivedRequest(object sender, ReceivedRequestEventArgs e)

		{

			LogCentral.Current.Info("Received IPC request: „" + e.Request + "“.");



			String request = e.Request;

			TbbIpcParsedCommandAndParameters commandAndParameters = TbbIpcCommandHelper.ParseRawCommandAndParams(request);

			switch (commandAndParameters.Command)

			{

				case "ShowMainWindow":

				{

					// The form is chosen on the IPC thread. The activation itself is invoked
					// through that form, using AsyncMode.Default.
					Form form = (Form)GetIntelligentActiveForm();

					form.SyncOrAsyncInvoke(AsyncMode.Default, () => ActivationHelper.Activate(form));



					e.Handled = true;

					e.Response = String.Empty;

					break;

				}



				case "show-check-hyperlinks-dialog":

				{

					Form form = (Form)GetIntelligentActiveForm();

					form.SyncOrAsyncInvoke(AsyncMode.Default, () => CheckHyperLinkShower.Show(form));

					e.Handled = true;

					e.Response = String.Empty;

					break;

				}



				case "show-time-planning-dialog":

				{

					Form form = (Form)GetIntelligentActiveForm();

					form.SyncOrAsyncInvoke(AsyncMode.Default, () => TimePlanningUIController.ShowAll(form));

					e.Handled = true;

					e.Response = String.Empty;

					break;

				}



				case "GetLoadedProjectBaseFolderPath":

					{

						e.Handled = true;

						// Reading Project creates the project if needed. When no project is
						// loaded, the reply is an empty string rather than a path.
						e.Response = Project.IsLoaded ? Project.BaseFolderPath.FullName : String.Empty;

						break;

					}



				case "GotoElement":

				{

					// A missing id parameter gives 0, and a missing type parameter gives null.
					// Both are passed on unchecked.
					Int32 elementId = commandAndParameters.Parameters.Value("id", 0);

					String elementType = commandAndParameters.Parameters.Value<String>("type", null);

					TimePlanningUIController.GotoElement(elementId, elementType);



					e.Handled = true;

					e.Response = String.Empty;

					break;

				}

			}



			// Logged for every request, including ones no case handled.
			LogCentral.Current.Info($"Responding with IPC response: „{e.Response}“ (handled: {e.Handled}).");

		}



		/// <summary>
		/// Created and initialized on first access, which happens in InitializeInstance when
		/// scavenging starts.
		/// </summary>
		DataCacheManager ICachingEnvironment.SqlCacheManager

		{

			get

			{

				if (_sqlCacheManager == null)

				{

					_sqlCacheManager = new DataCacheManager();

					_sqlCacheManager.Initialize(new DataCacheManagerConfiguration());

				}

				return _sqlCacheManager;

			}

		}



		/// <summary>
		/// A public shortcut to the explicit interface property, so callers need no cast. Both
		/// paths return the same lazily created instance.
		/// </summary>
		public MemCacheManager MemCacheManager => ((ICachingEnvironment)this).MemCacheManager;

		MemCacheManager ICachingEnvironment.MemCacheManager

		{

			get

			{

				if (_memCacheManager == null)

				{

					_memCacheManager = new MemCacheManager();

					_memCacheManager.Initialize(new MemCacheManagerConfiguration());

				}

				return _memCacheManager;

			}

		}



		/// <summary>
		/// These URL properties forward to the lazily created PreviewWebServer or ApacheWebServer,
		/// so reading one of them creates the server object if it does not exist yet.
		/// </summary>
		string IPreviewOutputWebServerEnvironment.InternalPreviewBaseFullAbsoluteUrl

		{

			get { return PreviewWebServer.InternalPreviewBaseFullAbsoluteUrl; }

		}



		string IPreviewOutputWebServerEnvironment.ExternalPreviewBaseFullAbsoluteUrl

		{

			get { return PreviewWebServer.ExternalPreviewBaseFullAbsoluteUrl; }

		}



		string IPreviewOutputWebServerEnvironment.ExternalPreviewBaseFullRootAbsoluteUrl

		{

			get { return PreviewWebServer.ExternalPreviewBaseFullRootAbsoluteUrl; }

		}



		string IPreviewOutputWebServerEnvironment.ApacheInternalPreviewBaseFullAbsoluteUrl

		{

			get { return ApacheWebServer.InternalPreviewBaseFullAbsoluteUrl; }

		}



		string IPreviewOutputWebServerEnvironment.ApacheExternalPreviewBaseFullAbsoluteUrl

		{

			get { return ApacheWebServer.ExternalPreviewBaseFullAbsoluteUrl; }

		}



		string IPreviewOutputWebServerEnvironment.PreviewWebServerGetFileUrl

		{

			get { return PreviewWebServer.GetFileUrl; }

		}



		string IPreviewOutputWebServerEnvironment.PreviewWebServerInlineEditingBaseUrl

		{

			get { return PreviewWebServer.InlineEditingBaseUrl; }

		}



		/// <summary>
		/// Only stored here. Backup code sets and reads it through the interface.
		/// </summary>
		bool IBackupEnvironment.ReloadWebProjectOnFolderPathChange { get; set; }



		public FolderStorageManager FolderStorageManager

		{

			get

			{

				return ((IGlobalFolderEnvironment)this).FolderStorageManager;

			}

		}



		/// <summary>
		/// Every read returns a new SystemCache that wraps this host.
		/// </summary>
		ISystemCache IPersistanceEnvironment.SystemCache

		{

			get

			{

				return new SystemCache(this);

			}

		}



		/// <summary>
		/// No folder kind has an alternative path in this host.
		/// </summary>
		public override ZlpDirectoryInfo GetAlternativeFolderPath(FolderStorageKind kind)

		{

			return null;

		}



		/// <summary>
		/// Raises ExceptionOccurred directly. There is no dialog, logging or type mapping as in
		/// doHandleException.
		/// </summary>
		public void CallExceptionOccurredHandler(Exception e)

		{

			ExceptionOccurredEventArgs args = new ExceptionOccurredEventArgs(e);

			OnExceptionOccurred(args);

		}



		/// <summary>
		/// Exceptions reported by the base class take the same path as unhandled ones.
		/// </summary>
		public override void NotifyAboutException(Exception x)

		{

			doHandleException(x);

		}



		/// <summary>
		/// Each call adds another pair of handlers. The mode is set only when again is false,
		/// because Application.SetUnhandledExceptionMode throws once the application has created
		/// its first window.
		/// </summary>
		internal void BindExceptions(bool again)

		{

			Application.ThreadException += (_, args) => doHandleException(args.Exception);

			if (!again) Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

			// ExceptionObject can be something other than an Exception, in which case null is
			// passed on.
			AppDomain.CurrentDomain.UnhandledException += (_, args) => doHandleException(args.ExceptionObject as Exception);

		}



		// Common exception handling

		private void doHandleException(Exception e)

		{

			// Command routing idle processing is paused for the whole handling. The action of a
			// SilentException is run in finally, after any dialog, and also when showing a dialog
			// throws.
			using (new UICommandRoutingIdlePauser())

			{

				SilentException pendingSilentException = null;

				try

				{

					// Set by TerminateApplicationImmediately. Exceptions raised while the
					// application is being forced to exit are only logged.
					if (ForcedApplicationExit)

					{

						LogCentral.Current.Error(e, "Exception during forced application exit occurred. Ignoring.");

						return;

					}



					// e is replaced by what CheckUnwindAutomatially returns, so every case below
					// tests that result rather than the exception that came in.
					e = ExceptionHelper.CheckUnwindAutomatially(e);



					Boolean doShowBugDialog;



					// The first matching case decides what happens. Cases with a when clause, such
					// as CloudException and ProjectLockException, let other subtypes of those
					// exceptions fall through to default.
					switch (e)

					{

						case ObjectDisposedException _:

							{

								doShowBugDialog = false;

								break;

							}

						case SilentException silentException:

							{

								doShowBugDialog = false;

								pendingSilentException = silentException;

								break;

							}

						case ValidationException _:

							{

								MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), e.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

								doShowBugDialog = false;

								break;

							}

						case PublishForbiddenException _:

							{

								//

								// ask to re-enable publishing and provide guidance message

								//

								doShowBugDialog = !ResultHandlerEnableDisablePublish.HandlePublishingForbiddenException(e);

								// The helper returns true when it handled the forbidden publish,
								// and then no bug dialog follows.
								break;

							}

						case ProjectLoadForbiddenException _:

							{

								//

								// ask to re-enable load of web project and provide guidance message

								//

								doShowBugDialog = !ResultHandlerEnableDisableProjectLoad.HandleProjectLoadForbiddenException(e);

								break;

							}

						case MustHaveInternetConnectionException _:

							{

								MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), e.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

								doShowBugDialog = false;

								break;

							}



						case PermissionException _:

							{

								MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), e.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

								doShowBugDialog = false;

								break;

							}

						case LockException _:

							{

								//

								// Some locking thing

								//

								MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), e.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

								doShowBugDialog = false;

								break;

							}



						// Only RemoteVersionIsNewer gets a warning box. Other cloud exception
						// types reach default.
						case CloudException cloudException when cloudException.Type == CloudException.ExceptionType.RemoteVersionIsNewer:

							{

								//

								// The other end has a newer version

								//

								MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), cloudException.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

								doShowBugDialog = false;

								break;

							}

						case ProjectLockException projectLockException when projectLockException.Type == ProjectLockException.ExceptionType.CouldNotAcquireLockBecauseAlreadyLocked:

							{

								MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), projectLockException.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

								doShowBugDialog = false;

								break;

							}

						case ExitApplicationException _:

							{

								// Logged first, then the process is terminated.
								LogCentral.Current.Info(e, "Exiting application.");



								Process.GetCurrentProcess().Kill();

								Application.Exit();

								doShowBugDialog = false;

								break;

							}

						case LayoutNotFoundException layoutNotFoundException:

							{

								// As with the publish and project load cases, the helper's result
								// decides whether the bug dialog still follows.
								doShowBugDialog = !LayoutNotFoundHelper.HandleLayoutNotFoundException(layoutNotFoundException);

								break;

							}

						case LicensingException licensingException:

							{

								LicensingExceptionController.DoHandleLicensingException(licensingException);

								doShowBugDialog = false;

								break;

							}

						case MessageBoxException messageBoxException:

							{

								// Unlike the other warning cases, the buttons and icon come from
								// the exception itself.
								MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), e.Message, RuntimeBaseConfiguration.ApplicationTitle, messageBoxException.Buttons, messageBoxException.Icon);

								doShowBugDialog = false;

								break;

							}

						default:

							{

								// A generic exception can carry box details, which the helper
								// extracts. When overrideMainFormIsOwner is set, the main form is
								// preferred as owner, and the active form is used when no main
								// form exists.
								if (MessageExceptionBoxHelper.IsMessageBoxPossible(e))

								{

									MessageBoxIcon icon;

									MessageBoxButtons buttons;

									String message;

									Boolean overrideMainFormIsOwner;

									MessageExceptionBoxHelper.ExtractMessageBoxInfos(e, out icon, out buttons, out message, out overrideMainFormIsOwner);



                                    Control owner = overrideMainFormIsOwner

										? (ApplicationContext.MainForm ?? GetIntelligentActiveForm())

										: GetIntelligentActiveForm();

									MainHost.Instance.MessageBoxShow(owner, message, RuntimeBaseConfiguration.ApplicationTitle, buttons, icon);

									doShowBugDialog = false;

								}

								else

								{

									// Exceptions that cannot be shown as a message box are sorted
									// here into quiet ends, warnings with a dialog, and the plain
									// bug dialog.
									switch (e)

									{

										// A cancelled operation is ended quietly: no dialog, and nothing is
										// thrown out of the handler.
										case OperationCanceledException _:

											{

												doShowBugDialog = false;

												break;

											}

										case DBConcurrencyException _:

											{

												LogCentral.Current.Warn(e, "DBConcurrencyException occurred.");

												doShowBugDialog = true;

												break;

											}

										case PersistentPairStorageException _:

											{

												// Example: an inner UnauthorizedAccessException
												// suppresses the dialog, while an inner IOException
												// or no inner exception shows it. The warning is
												// logged in every case.
												LogCentral.Current.Warn(e, "PersistentPairStorageException occurred.");

												if (e.InnerException == null)

												{

													doShowBugDialog = true;

												}

												else

												{

													doShowBugDialog = !(e.InnerException is UnauthorizedAccessException);

												}

												break;

											}

										default:

											{

												doShowBugDialog = true;

												break;

											}

									}

								}

								break;

							}

					}



					// One thing that has a wide range of causes is the broken registration of VBScript

					if (doShowBugDialog && !IsExiting && ScriptRegistrationErrorController.IsBrokenVBScriptRegistration(e))

					{

						// Only checked while a bug dialog is still due. When the VBScript handler
						// reports that it dealt with the exception, the dialog is dropped.
						if (ScriptRegistrationErrorController.DoHandleVBScriptRegistrationException(e, true))

						{

							doShowBugDialog = false;

						}

					}



					// Show fall-back bug dialog

					if (doShowBugDialog && !IsExiting)

					{

						// Trace and error log entries are written only on this path. Exceptions
						// settled by a case above are logged only where that case logs them.
						Trace.TraceError($"Exception occurred: {e.Message}, {e.StackTrace}");

						LogCentral.Current.Error(e, "Exception occurred.");



						// trigger custom exception event handling

						try

						{

							ExceptionOccurredEventArgs args = new ExceptionOccurredEventArgs(e);

							OnExceptionOccurred(args);

							// Subscribers of ExceptionOccurred can take over. The error form
							// appears only when the routing result is None or StillInUse.
							if (args.RoutingResult == ExceptionOccurredEventArgs.HandlerRoutingResult.None ||

								args.RoutingResult == ExceptionOccurredEventArgs.HandlerRoutingResult.StillInUse)

							{

								BuildErrorFormController.ShowErrorToUser(e);

							}

						}

						catch (Exception x)

						{

							// If the handling itself throws, the new exception is logged and shown
							// as a plain error box, and is not handled recursively.
							LogCentral.Current.Error(x, "Exception occurred during exception handling.");

							MainHost.Instance.MessageBoxShow(GetIntelligentActiveForm(), ExceptionHelper.CleanupSoapExceptionMessage(x), RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

						}

					}

				}

				finally

				{

					// Runs even after the early return for a forced exit, but
					// pendingSilentException is still null at that point.
					pendingSilentException?.PerformAction();

				}

			}

		}



		FetchedVersionNotice IFreewareVersionNoticeFetcher.Fetch()

		{

			// Returns null without a web service call when the server reports as unavailable.
			if (!InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true)) return null;



            MiscHelper.FreewareVersionNotifyResult result = null;

			MiscHelper.MiscHelper ws = WebServiceManager.Current.MiscHelperWS;

			WebServiceManager.GuardWebServiceCall(

				() => ProxyProtect.DoProxyProtect(ws, GetIntelligentActiveForm(), () =>

				{

					// result is set inside the guarded call. The error callback resets it to null,
					// so a failed call also ends in null.
					result = ws.GetFreewareVersionNotify(new MiscHelper.FreewareVersionNotifyInformation());

				}),

				exception =>

				{

					result = null;

				},

				() =>

				{

				});



			// The arrays are copied element by element into the business logic types. A null array
			// stays null.
			return result == null ? null : new FetchedVersionNotice() {

				AnchorTemplate = result.AnchorTemplate,

				AnchorTexts = result.AnchorTexts?.Select(m => new AnchorText() { Text = m.Text, NoFollow = m.NoFollow, Count = m.Count, Url = m.Url }).ToArray(),

				LinkDestinations = result.LinkDestinations?.Select(m => new LinkDestination() { Url = m.Url, Count = m.Count }).ToArray(),

			};

		}

		private void startUriSchemeIpcServer()
		{
			_uriSchemeIpcServer = new IpcServer();
			_uriSchemeIpcServer.Start(FreePortHelper.GetFreePort());
			_uriSchemeIpcServer.ReceivedRequest += uriSchemeIpcServer_ReceivedRequest;

			// The link handler (RalroVik.exe) finds this process and port by the temp file and hands its link here.
			UsedPortStorage.StoreUsedPort(_uriSchemeIpcServer.Port);
		}

		private void stopUriSchemeIpcServer()
		{
			// Does nothing when the server was never started or is already stopped.
			if (_uriSchemeIpcServer == null) return;

			UsedPortStorage.ClearUsedPort(_uriSchemeIpcServer.Port);
			_uriSchemeIpcServer.Stop();
			_uriSchemeIpcServer = null;
		}

		/// <summary>
		/// Runs on an IPC thread; the handler shows its form on the UI thread. Answers OK only for a link it handled, so
		/// that the link handler starts a new process for any other.
		/// </summary>
		private void uriSchemeIpcServer_ReceivedRequest(object sender, ReceivedRequestEventArgs e)
		{
			// The request is a JSON object of string pairs. The URL is parsed only when the
			// message entry matches the URI scheme value, because && short-circuits.
			LogCentral.Current.Info("Received URI scheme IPC request: „" + e.Request + "“.");

			Dictionary<String, String> request = JsonConvert.DeserializeObject<Dictionary<String, String>>(e.Request);

			if (request[Messages.Message] == Messages.MessageValueUriScheme && GeneralUriSchemeHandler.DoHandle(UrlSchemeParserRaw.Parse(request[Messages.ParamUrl])))
			{
				e.Handled = true;
				// The reply is a JSON object whose message entry is the result marker and whose
				// result entry is the OK value. Requests that are not handled get no response set.
				e.Response = JsonConvert.SerializeObject(new Dictionary<String, String> { { Messages.Message, Messages.MessageValueResult }, { Messages.MessageValueResult, Messages.ResultValueOK } });
			}
		}

		void ILicensingAppHostConnector.StoreLicenseValue(string name, object value)
		{
			// decideStorage picks user or global storage from the value's name.
			PersistanceHelper.SaveValue(decideStorage(name), name, value);
		}

		object ILicensingAppHostConnector.RestoreLicenseValue(string name)
		{
			// The default is null, so an unknown name restores as null.
			return PersistanceHelper.RestoreValue(decideStorage(name), name, null);
		}

		int ILicensingAppHostConnector.GetCurrentFeatureValue(FeatureTypes featureType)
		{
			switch (featureType)
			{
				case FeatureTypes.ProjectFolderCount:
					// ProjectFolderCount is the only feature answered here. Any other value throws
					// ArgumentOutOfRangeException.
					return this.Project.PageManager.ProjectFolderCount();
				default:
					throw new ArgumentOutOfRangeException(nameof(featureType), featureType, "Unbekanntes Feature.");
			}
		}

		void ILicensingAppHostConnector.TerminateApplicationImmediately()
		{
			// Set before Application.Exit, so that exceptions raised during the exit are only
			// logged by doHandleException.
			ForcedApplicationExit = true;
			Application.Exit();
		}

		public IPersistentPairStorage ApplicationLifetimeStorage { get; private set; }

		private IPersistentPairStorage decideStorage(string name)
		{
			// Names containing "activation" in any case go to user storage, all others to global
			// storage. For example, "ActivationCode" goes to user storage and "LicenseKey" to
			// global storage.
			return name.ContainsNoCase("activation") ? UserPersistentStorage : GlobalPersistentStorage;
		}

		private void process()
		{
			// The exception handlers and the assembly resolver are hooked before any
			// initialization, so startup failures are handled and CefSharp assemblies can be found
			// when first needed.
			BindExceptions(false);
			AppDomain.CurrentDomain.AssemblyResolve += CefSharpResolver;

			try
			{
				InitializeInstance();
				// The skin must be initialized before LoadCefSharpApp, which reads the current
				// skin's browser background color.
				ProducerSkinManager.Instance.Initialize(UserPersistentStorage, ProducerSkinType.Automatic);
				LoadCefSharpApp();

				// The second argument is passed as true. The handler only drops the cached state
				// context.
				UICommandRoutingEngine.Current.StateDirty.Add((sender, args) => _commonUIStateContext = null, true);
				Thread.CurrentThread.Name = RuntimeBaseConfiguration.ApplicationTitle + " main thread";

				ApplicationContext = new MainApplicationContext();
				// ExitInstance runs only after DoRun returns. An exception thrown here skips
				// ExitInstance and goes to doHandleException.
				ApplicationContext.DoRun();

				ExitInstance();
			}
			catch (Exception x)
			{
				doHandleException(x);
			}
		}

		[STAThread]
		private static void Main()
		{
			WindowsTaskBarHelper.SetWindowsVistaTaskBarID("NorvoFen.16");
			new ForceLoad();
			// Logging is initialized before the host exists, so everything from construction on
			// can log.
			LogFileManager.Initialize();

			// Instance is set before process runs, because static helpers such as
			// GetIntelligentActiveForm and the exception handling use it.
			Instance = new MainHost();
			Instance.process();
		}

		public MainApplicationContext ApplicationContext { get; private set; }

		/// <summary>
		/// NoInlining keeps this method's CefSharp references in its own body. The JIT compiles
		/// that body only when the method is called, which is after the resolver is hooked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadCefSharpApp()
		{
			String browserSubprocessPath = getBrowserSubprocessPath();

			// The background color comes from the active skin, the locale is fixed, and the cache
			// lives in the Chromium cache folder of the folder storage.
			CefSharp.WinForms.CefSettings settings = new CefSharp.WinForms.CefSettings
			{
				BrowserSubprocessPath = browserSubprocessPath,
				BackgroundColor = convertColor(ProducerSkinManager.Instance.CurrentSkin.HtmlBrowserAppearanceInfos.BackgroundColor),
				Locale = "de-DE",
				CachePath = FolderStorageManager.ChromiumCacheFolder.FullName
			};

			if (LogFileManager.IsLoggingActivated)
			{
				// Only when logging is active does the browser write its own log next to the
				// application logs.
				settings.LogFile = ZlpPathHelper.Combine(LogFileManager.LoggingInfos.LogFolderBasePath, "cefsharp-main.log");
				settings.LogSeverity = LogSeverity.Default;
			}
			else
			{
				settings.LogSeverity = LogSeverity.Disable;
			}

			if (!File.Exists(settings.BrowserSubprocessPath))
			{
				// Fails early with the expected path, both as the file name and under the
				// "Dateipfad" data key, instead of letting Cef.Initialize fail.
				throw new FileNotFoundException("Browser-Unterprozess-Datei wurde nicht gefunden.", settings.BrowserSubprocessPath)
				{
					Data = { ["Dateipfad"] = settings.BrowserSubprocessPath }
				};
			}

			settings.DisableGpuAcceleration();
			// GPU acceleration and the two named Chromium features are turned off for every
			// browser of this process.
			CefSettingsExtensions.DisableFeatures(settings, new[] { "NetworkService", "WinUseBrowserSpellChecker" });

			// Dependency checking is switched off, and no browser process handler is passed.
			Cef.Initialize(settings, false, null);
		}

		private static string getBrowserSubprocessPath()
		{
			// Example: a 64-bit process looks for x64\CefSharp.BrowserSubprocess.exe under the
			// application base first, then for the file directly in the base folder.
			String baseFolderPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			String bitness = Environment.Is64BitProcess ? "x64" : "x86";

			String bitnessFilePath = ZlpPathHelper.Combine(baseFolderPath, bitness, "CefSharp.BrowserSubprocess.exe");
			String rootFilePath = ZlpPathHelper.Combine(baseFolderPath, "CefSharp.BrowserSubprocess.exe");

			if (File.Exists(bitnessFilePath))
			{
				return bitnessFilePath;
			}
			else if (File.Exists(rootFilePath))
			{
				LogCentral.Current.Warn("Browser-Unterprozess-Datei sollte eigentlich '" + bitnessFilePath + "' sein, wurde jedoch unter '" + rootFilePath + "' gefunden. Verwende diese, es kann jedoch zu Bitness-Fehlern kommen.");
				return rootFilePath;
			}
			else
			{
				// When neither file exists, the bitness path is returned, so LoadCefSharpApp
				// reports the location that was expected.
				return bitnessFilePath;
			}
		}

		private static void ShutdownCefSharp()
		{
			try
			{
				Cef.Shutdown();
			}
			catch (Exception x)
			{
				// A failing shutdown only leaves a warning, so the process still ends normally.
				LogCentral.Current.Warn(x, "Ignoring exception during CEF shutdown.");
			}
		}

		private static uint convertColor(Color color)
		{
			// ToArgb packs the channels as AARRGGBB into a signed int, and the cast keeps the
			// bits. For example, opaque white gives -1, which becomes 0xFFFFFFFF.
			return (uint)color.ToArgb();
		}

		private static Assembly CefSharpResolver(object sender, ResolveEventArgs args)
		{
			// Returning null lets any other resolver, or the normal load failure, handle names
			// that are not CefSharp assemblies.
			if (!args.Name.StartsWith("CefSharp", StringComparison.OrdinalIgnoreCase)) return null;

			String browserSubprocessPath = getBrowserSubprocessPath();
			String folderPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(browserSubprocessPath);
			// Example: "CefSharp.Core, Version=..., Culture=neutral" becomes "CefSharp.Core.dll",
			// searched in the folder of the browser subprocess.
			String assemblyFileName = args.Name.Split(new[] { ',' }, 2)[0] + ".dll";
			String assemblyFilePath = Path.Combine(folderPath, assemblyFileName);

			return File.Exists(assemblyFilePath) ? Assembly.LoadFile(assemblyFilePath) : null;
		}

		private bool externalValueRetriever(string key, out object value)
		{
			String text;
			// The first source that has the key wins, in this order: additional client settings,
			// command-line settings, app.config. Values are always handed back as strings.
			if (_additionalClientSettingsController.GetValue(key, out text))
			{
				value = text;
				return true;
			}
			else if (_commandLineClientSettingsController.GetValue(key, out text))
			{
				value = text;
				return true;
			}
			else if (appConfigRetrieve(key, out text))
			{
				value = text;
				return true;
			}
			else
			{
				value = null;
				return false;
			}
		}

		private bool appConfigRetrieve(string key, out string value)
		{
			if (key == null)
			{
				value = null;
				return false;
			}

			AppCacheInfo info;
			if (_appSettingsCache.TryGetValue(key, out info))
			{
				value = info.Value;
				return info.Has;
			}

			info = new AppCacheInfo();

			// Key names are compared without regard to case, so a request for "Foo" finds an
			// app.config entry "foo".
			String[] keys = ConfigurationManager.AppSettings.AllKeys;
			if (keys.Any(k => k.EqualsNoCase(key)))
			{
				String foundKey = keys.FirstOrDefault(k => k.EqualsNoCase(key));
				if (string.IsNullOrEmpty(foundKey))
				{
					info.Value = null;
					info.Has = false;
				}
				else
				{
					info.Value = ConfigurationManager.AppSettings[foundKey];
					info.Has = true;
				}
			}
			else
			{
				info.Value = null;
				info.Has = false;
			}

			if (_appSettingsCache != null)
			{
				try
				{
					_appSettingsCache[key] = info;
				}
				catch (NullReferenceException)
				{
				}
			}

			// Found and missing results are cached the same way, so the next lookup of this key
			// returns at the cache check above.
			value = info.Value;
			return info.Has;
		}

		public void OpenExplorerAndSelectFile(ZlpFileInfo filePath)
		{
			if (filePath.Exists)
			{
				// An existing file is shown selected in Explorer. Otherwise its folder is opened
				// through ShellExecute, which also expands URL placeholders.
				ShellExecuteHelper.OpenExplorerAndSelectFile(filePath);
			}
			else
			{
				ShellExecute(filePath.DirectoryName);
			}
		}

		public static Control GetIntelligentActiveForm()
		{
			// Falls back to the main form when no form of this application is active. The result
			// is null when neither exists, for example before ApplicationContext is set.
			Form form = Form.ActiveForm;
			if (form == null)
			{
				form = Instance.ApplicationContext?.MainForm;
			}
			return form;
		}

		/// <summary>
		/// Gives the result the chosen default button would produce, for nonblocking mode where no
		/// box is shown. Examples: YesNoCancel with Button2 gives No, OKCancel with Button2 or
		/// Button3 gives Cancel, and unknown button sets give OK.
		/// </summary>
		private static DialogResult calculateMessageBoxDialogResult(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
		{
			switch (buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					switch (defaultButton)
					{
						case MessageBoxDefaultButton.Button2:
							return DialogResult.Retry;
						case MessageBoxDefaultButton.Button3:
							return DialogResult.Ignore;
						default:
							return DialogResult.Abort;
					}
				case MessageBoxButtons.OK:
					return DialogResult.OK;
				case MessageBoxButtons.OKCancel:
					return defaultButton == MessageBoxDefaultButton.Button1 ? DialogResult.OK : DialogResult.Cancel;
				case MessageBoxButtons.RetryCancel:
					return defaultButton == MessageBoxDefaultButton.Button1 ? DialogResult.Retry : DialogResult.Cancel;
				case MessageBoxButtons.YesNo:
					return defaultButton == MessageBoxDefaultButton.Button1 ? DialogResult.Yes : DialogResult.No;
				case MessageBoxButtons.YesNoCancel:
					switch (defaultButton)
					{
						case MessageBoxDefaultButton.Button1:
							return DialogResult.Yes;
						case MessageBoxDefaultButton.Button2:
							return DialogResult.No;
						default:
							return DialogResult.Cancel;
					}
				default:
					return DialogResult.OK;
			}
		}

		public override void ShellExecute(string url)
		{
			ShellExecuteInformation information = new ShellExecuteInformation();

			// Placeholders are expanded first, then project-relative paths are completed when a
			// project exists. This is the same sequence as HighLevelExpandParameters.
			url = ExpandCommonUrlParameters(url);
			if (this.Project != null)
			{
				url = this.Project.CompletePaths(url);
			}

			information.FileName = url;
			information.UseHttpPostIfApplicable = true;
			information.Execute();
		}

		/// <summary>
		/// The owner passed in is ignored; the box is owned by and invoked on the main form, or shown
		/// without an owner while no main form exists. In nonblocking GUI mode no box is shown and
		/// the first button's result is returned.
		/// </summary>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			DialogResult result = DialogResult.None;
			owner = ApplicationContext?.MainForm;

			Action show = () =>
			{
				// The splash screen is hidden in both branches, even when no box is shown.
				SplashScreenHider.HideSplashScreen();

				if (IsNonblockingGui)
				{
					result = calculateMessageBoxDialogResult(buttons, MessageBoxDefaultButton.Button1);
				}
				else
				{
					result = MyMessageBox.MessageBoxShow(new MyMessageBoxInformation { Owner = owner, Text = text, Caption = caption, Buttons = buttons, Icon = icon });
				}
			};

			// Without a main form the box is shown on this thread, without an owner.
			if (owner == null)
			{
				show();
			}
			else
			{
				((Control)owner).SyncOrAsyncInvoke(AsyncMode.Sync, show);
			}

			return result;
		}

		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			// Routes to the information overload, which, unlike the overload above, keeps the
			// given owner and uses the default button.
			return MessageBoxShow(new MyMessageBoxInformation { Owner = owner, Text = text, Caption = caption, Buttons = buttons, Icon = icon, DefaultButton = defaultButton });
		}

		public void ShowPdfManual()
		{
			ExecuteOnlineCommand("OnlineManual");
		}

		public DialogResult MessageBoxShow(MyMessageBoxInformation information)
		{
			DialogResult result = DialogResult.None;

			((Control)information.Owner).SyncOrAsyncInvoke(AsyncMode.Sync, () =>
			{
				SplashScreenHider.HideSplashScreen();

				result = IsNonblockingGui
					? calculateMessageBoxDialogResult(information.Buttons, information.DefaultButton)
					: MyMessageBox.MessageBoxShow(information);
			});

			return result;
		}

		public override void ExecuteOnlineCommand(string command, IDictionary<string, string> additionalParameters = null)
		{
			if (command == "RemoteSupport")
			{
				// For remote support, a local program in the applications folder is run when
				// present. Only when it is missing does the base online command run.
				ZlpFileInfo filePath = ((IGlobalFolderEnvironment)this).FolderStorageManager.ApplicationsFolder.CombineFile("tv_qs_de.exe");
				if (filePath.Exists)
				{
					ShellExecute(filePath.FullName);
					return;
				}
			}

			base.ExecuteOnlineCommand(command, additionalParameters);
		}

		public override string ExpandCommonUrlParameters(string url)
		{
			// Null or empty URLs, and calls made during an expansion already in progress, only get
			// file path macros expanded.
			if (string.IsNullOrEmpty(url) || _isInsideExpandCommonUrlParameters)
			{
				return LogCentral.ExpandFilePathMacros(url);
			}

			_isInsideExpandCommonUrlParameters = true;
			try
			{
				// Each placeholder is accepted in both $(Name) and {Name} form. For example,
				// "help?lang={UsedUILanguage2}" becomes "help?lang=de" when the language is "de".
				url = url.Replace("$(DispatchUrl)", BackendHelper.ExpandBackendUrlPlaceholder("{DispatchUrl}"));
				url = url.Replace("{DispatchUrl}", BackendHelper.ExpandBackendUrlPlaceholder("{DispatchUrl}"));

				url = url.Replace("$(UsedUILanguage2)", UsedUILanguage2);
				url = url.Replace("{UsedUILanguage2}", UsedUILanguage2);

				if (IsInitialized)
				{
					// License parameters are expanded only after initialization has finished, and
					// the call reads Project.
					url = url.Replace("{DefaultAppParams}", LicensingValuesUrlHelper.GetAsParameters(this.Project));
					url = url.Replace("$(DefaultAppParams)", LicensingValuesUrlHelper.GetAsParameters(this.Project));
				}

				url = LogCentral.ExpandFilePathMacros(url);
				return url;
			}
			finally
			{
				// Reset in finally, so an exception during expansion does not leave every later
				// call stuck on the reduced path.
				_isInsideExpandCommonUrlParameters = false;
			}
		}

		/// <summary>
		/// Same expansion steps as ShellExecute, but only returns the text and executes nothing.
		/// </summary>
		public override string HighLevelExpandParameters(string url)
		{
			url = ExpandCommonUrlParameters(url);
			if (this.Project != null) url = this.Project.CompletePaths(url);
			return url;
		}

		void IReadOnlyDescriptionDisplayer.ShowDescriptionMessageBox(string description, string title)
		{
			// Shown modally over the active form and disposed afterwards.
			using (TextBoxForm form = new TextBoxForm(description, title, 0, null))
			{
				form.ShowDialog(GetIntelligentActiveForm());
			}
		}

		public WebProject Project
		{
			get
			{
				// The project is built with this host as its environments and no locator at first.
				// Then its events are bound, a locator is attached and linked back to the project,
				// and the shop context is created. The getter never returns null.
				if (_project == null)
				{
					_project = new WebProject(
						new WebProjectContext
						{
							CachingEnvironment = this,
							GlobalFolderEnvironment = this,
							PersistanceEnvironment = this,
							PreviewOutputWebServerEnvironment = this,
							WebEnvironment = this,
							WebNotificationEnvironment = this,
							LayoutAndVariantLocator = null,
							WebFontsProvider = WebFontsGuiController.Instance,
							ProfilerInfos = LogFileManager.ProfilerInfos
						},
						ReadOnlyMode.None);

					bindWebEvents();

					_project.Context.LayoutAndVariantLocator = LayoutAndVariantLocator;
					LayoutAndVariantLocator.Project = _project;

					ShopContext = _project.CreateShopContext().SetShopImageNone(RuntimeBusinessLogicImageHelper.ShopImageNone);
				}

				return _project;
			}
		}

		public WebProject WebProject => Project;

		public ShopContext ShopContext { get; private set; }

		/// <summary>
		/// Each call builds a new context. Reading LayoutAndVariantLocator creates a new locator
		/// for the current Project, and creates that project if needed.
		/// </summary>
		internal WebProjectContext NewWebProjectContext()
		{
			WebProjectContext context = new WebProjectContext
			{
				CachingEnvironment = this,
				GlobalFolderEnvironment = this,
				PersistanceEnvironment = this,
				PreviewOutputWebServerEnvironment = this,
				WebEnvironment = this,
				LayoutAndVariantLocator = LayoutAndVariantLocator,
				WebFontsProvider = WebFontsGuiController.Instance,
				ProfilerInfos = LogFileManager.ProfilerInfos
			};

			return context;
		}

		internal WebProject NewWebProject(ReadOnlyMode mode = ReadOnlyMode.None, bool fullCloneContext = false)
		{
			WebProject project = new WebProject(NewWebProjectContext(), mode);

			// With fullCloneContext, the new project gets a locator and a web environment of its
			// own. Otherwise the locator created for the context is repointed to the new project.
			if (fullCloneContext)
			{
				project.Context.LayoutAndVariantLocator = new DefaultLayoutAndVariantLocator(project);
				project.Context.WebEnvironment = new SimpleWebEnvironment(project);
			}
			else
			{
				project.Context.LayoutAndVariantLocator.Project = project;
			}

			return project;
		}

		/// <summary>
		/// Closes the current project and replaces it with a fresh one. In the else branch, the
		/// event subscriptions are taken from the old project before Clear and Dispose, and
		/// assigned to the new one.
		/// </summary>
		public void ClearWebProject()
		{
			_project?.Close(WaitFinishedInfo.MainGroup, false);

			if (_project == null)
			{
				_project = NewWebProject();
				ShopContext = _project.CreateShopContext().SetShopImageNone(RuntimeBusinessLogicImageHelper.ShopImageNone);
			}
			else
			{
				WebProjectEvents events = _project.Events;

				_project.Clear();
				((IDisposable)_project).Dispose();
				_project = null;
				ShopContext = null;

				_project = NewWebProject();
				ShopContext = _project.CreateShopContext().SetShopImageNone(RuntimeBusinessLogicImageHelper.ShopImageNone);

				// The Loaded and Closed handlers from bindWebEvents read the _project field, so
				// after this they act on the new project.
				_project.Events.Assign(events);
			}
		}

		private void bindWebEvents()
		{
			// Loaded starts the preview server, and the Apache one only when WantRunApache is set.
			// Closed shuts down both.
			if (_project == null) return;

			_project.Events.Loaded.Add(
				(sender, args) =>
				{
					PreviewWebServer.Initialize(_project);

					if (ApacheWebServerProcessController.WantRunApache)
					{
						ApacheWebServer.Initialize(_project);
					}
				},
				true);

			_project.Events.Closed.Add(
				(sender, args) =>
				{
					PreviewWebServer.Uninitialize();
					ApacheWebServer.Uninitialize(string.Format("Webprojekt '{0}' wurde gescholossen.", _project?.BaseFolderPath));
				},
				true);
		}

		public PreviewWebServer PreviewWebServer
		{
			// Created on first use. Its constructor receives the label "Primär".
			get { return _previewWebServer ?? (_previewWebServer = new PreviewWebServer("Primär")); }
		}

		public ApacheWebServerProcessController ApacheWebServer
		{
			get { return _apacheWebServer ?? (_apacheWebServer = new ApacheWebServerProcessController()); }
		}

		public MruController MruController { get; private set; }

		public ZlpFileOrDirectoryInfo LastWebProjectFileOrFolderPath
		{
			get
			{
				String defaultPath = ZlpPathHelper.Combine(((IGlobalFolderEnvironment)this).FolderStorageManager.ProjectsFolder.FullName, "Standard");
				// Falls back to a folder named "Standard" below the projects folder when nothing
				// is stored.
				return new ZlpFileOrDirectoryInfo(ConvertHelper.ToString(PersistanceHelper.RestoreValue("LastWebProjectFileOrFolderPath", defaultPath)));
			}
			set { PersistanceHelper.SaveValue("LastWebProjectFileOrFolderPath", value.FullName); }
		}

		void IWebNotificationEnvironment.NotifyWebsitePublished(WebProject webProject)
		{
			// Only the published website's address is passed to the statistics.
			SeoReleatedStatistics.Instance.NotifyWebsitePublished(webProject.SettingsGeneral.WwwAddress);
		}

		public LayoutAndVariantLocatorBase LayoutAndVariantLocator
		{
			// Every read creates a new locator bound to Project, so two reads never return the
			// same object.
			get { return new DefaultLayoutAndVariantLocator(this.Project); }
		}

		public FolderScopeSearchContext FolderScopeSearchContext
		{
			get
			{
				// Built fresh on every read. The project itself is passed only when it is loaded,
				// while the layout and variant are always taken from it.
				return new FolderScopeSearchContext(
					this,
					this,
					this,
					this.Project.IsLoaded ? this.Project : null,
					this.Project.GetLayout(false),
					this.Project.GetVariant(true));
			}
		}

		public FolderScopeSearchHelper FolderScopeSearchHelper
		{
			get { return new FolderScopeSearchHelper(FolderScopeSearchContext); }
		}

		public ScopedTemplateContentReadController ScopedTemplateContentReadController
		{
			get { return new ScopedTemplateContentReadController(FolderScopeSearchContext); }
		}

		/// <summary>
		/// Has tells a configured key apart from a missing one, since both can carry a null Value.
		/// </summary>
		private sealed class AppCacheInfo
		{
			public string Value { get; set; }

			public bool Has { get; set; }
		}

	}

}
