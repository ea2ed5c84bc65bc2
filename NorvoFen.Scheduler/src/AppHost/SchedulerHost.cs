/*
 * Hosts the console scheduler process. Main registers a lookup for the logging configuration and
 * creates the single instance kept in Current; process() installs exception handlers, initializes,
 * prints a banner, runs a Runner, shuts down and turns the outcome into an exit code. The host
 * stands in for every GUI-facing service without showing anything: message boxes are answered from
 * their default button, exceptions and log calls go to LogCentral, and preview URLs are fixed
 * loopback addresses. It also owns the lazily created cache managers and the current WebProject
 * with its ShopContext. It resolves persistent settings from command-line client settings first
 * and app.config second, caching the app.config answers per key.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaTor.Common.InMemoryCaching;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using EltaTor.Data.Caching;
using NorvoFen.LicensingV16;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.App.CommandLineClientSettings;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Persistance;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
using NorvoFen.Scheduler.App;
using NorvoFen.Scheduler.Logic;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
using DialogResult = System.Windows.Forms.DialogResult;
using WebServiceManager = NorvoFen.Scheduler.Logic.WebServiceManager;

namespace NorvoFen.Scheduler.AppHost
{
	public sealed class SchedulerHost : RuntimeAppBaseHost,
		IMessageBoxProvider, IGuiServices, ILogTarget, IExceptionHandler,
		ICachingEnvironment,
		IPersistanceEnvironment,
		IWebEnvironment,
		IPreviewOutputWebServerEnvironment,
		ILicensingAppHostConnector,
		IBackupEnvironment,
		IFreewareVersionNoticeFetcher
	{
		/// <summary>
		/// Both cache managers stay null until their ICachingEnvironment getter first runs, which
		/// creates and initializes them.
		/// </summary>
		private MemCacheManager _memCacheManager;
		private DataCacheManager _sqlCacheManager;
		private CommandLineClientSettingsController _commandLineClientSettingsController;

		private const int SuccessExitCode = 0;
		private const int ExceptionExitCode = 1;
		/// <summary>
		/// Null means no failure was recorded, and process then returns SuccessExitCode; the catch
		/// in process and the AppDomain handler both set it to ExceptionExitCode.
		/// </summary>
		private static int? MyExitCode;

		public static SchedulerHost Current { get; private set; }

		public override ProfilerInfos UseProfiler
		{
			// Each read returns a new default ProfilerInfos, and assigned values are dropped.
			get { return new ProfilerInfos(); }
			set { }
		}

		public FolderScopeSearchContext FolderScopeSearchContext
		{
			get
			{
				// A new context is built on every read. The project is passed only when loaded,
				// but GetLayout and GetVariant are called on Project either way, so Project must
				// already be non-null.
				return new FolderScopeSearchContext(
					this, this, this,
					Project.IsLoaded ? Project : null,
					Project.GetLayout(false), Project.GetVariant(true));
			}
		}

		public FolderScopeSearchHelper FolderScopeSearchHelper
		{
			get { return new FolderScopeSearchHelper(FolderScopeSearchContext); }
		}

		public ScopedTemplateContentReadController ScopedTemplateContentReadController
		{
			get
			{
				return new ScopedTemplateContentReadController(
					FolderScopeSearchContext);
			}
		}

		protected override void InitializeThreadPool()
		{
			// The environment is set before the pool starts; ExitInstance resets it to null.
			ThreadPoolManager.Instance.SetEnvironment(this);
			ThreadPoolManager.Instance.Start();
		}

		DataCacheManager ICachingEnvironment.SqlCacheManager
		{
			get
			{
				// Created and initialized on first access; InitializeInstance forces this by
				// calling StartScavenge through the interface.
				if (_sqlCacheManager == null)
				{
					_sqlCacheManager = new DataCacheManager();
					_sqlCacheManager.Initialize(new DataCacheManagerConfiguration());
				}
				return _sqlCacheManager;
			}
		}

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
		/// Memoizes appConfigRetrieve by the key exactly as requested. The dictionary uses the
		/// default case-sensitive comparer while the config lookup ignores case, so asking for
		/// "Timeout" and then "timeout" adds two entries holding the same answer.
		/// </summary>
		private readonly Dictionary<string, AppCacheInfo> _appSettingsCache = new Dictionary<string, AppCacheInfo>();

		private sealed class AppCacheInfo
		{
			/// <summary>
			/// Has is true only when a matching app.config key was found; a cached miss has Has
			/// false and Value null.
			/// </summary>
			public string Value { get; set; }

			public bool Has { get; set; }
		}

		void IExceptionHandler.ShowException(Exception exception)
		{
			// Exceptions are only logged, never displayed.
			LogCentral.Current.Error(exception);
		}

		IExceptionHandler IGuiServices.ExceptionHandler
		{
			get { return this; }
		}

		void IGuiServices.CheckAsyncStopProcessing()
		{
		}

		public void Log(string text)
		{
			LogCentral.Current.Info(text);
		}

		public void LogWarning(string text)
		{
			LogCentral.Current.Warn(text);
		}

		public void LogError(string text)
		{
			LogCentral.Current.Error(text);
		}

		void ILogTarget.Log(LogLevel level, string text)
		{
			LogCentral.Current.Info(text);
		}

		void ILogTarget.LogError(LogLevel level, string text)
		{
			LogCentral.Current.Error(text);
		}

		void ILogTarget.LogWarning(LogLevel level, string text)
		{
			LogCentral.Current.Warn(text);
		}

		void ILogTarget.WriteLogToFile()
		{
		}

		string ILogTarget.GetPrevLogMessage(LogLevel level)
		{
			return null;
		}

		bool ILogTarget.AutoBreak { set { } }

		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// No dialog is shown; the answer is the result of the button that would be the
			// default, here the first one.
			return CalculateMessageBoxDialogResult(buttons, MessageBoxDefaultButton.Button1);
		}

		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return CalculateMessageBoxDialogResult(buttons, defaultButton);
		}

		[STAThread]
		private static int Main(string[] args)
		{
			new ForceLoad();
			// The handler picks the first candidate file that exists, or null when none does, and
			// tells LogCentral to stop searching even then. It reads Current through
			// LogConfigurationFilePath, so it relies on being invoked only after Current is
			// assigned below.
			LogCentral.FindConfigurationFilePath += (sender) => new LogCentralFindConfigurationFilePathResult
			{
				LogFileConfigurationPath = LogConfigurationFilePath.FirstOrDefault(f => f.Exists)?.FullName,
				FinishSearchingEvenIfConfigurationFileDoesNotExists = true
			};

			Current = new SchedulerHost();
			// The value returned by process becomes the process exit code.
			return Current.process(args);
		}

		private static ZlpFileInfo[] LogConfigurationFilePath
		{
			get
			{
				// Order is precedence: when both files exist, the one in the misc settings folder
				// wins over the one beside the entry assembly.
				return new[]
				{
					new ZlpFileInfo(ZlpPathHelper.Combine(((IGlobalFolderEnvironment) Current).FolderStorageManager.MiscSettingsFolderPath.FullName,
						ApplicationBaseName + ".logging.config")),
					new ZlpFileInfo(ZlpPathHelper.Combine(
						new ZlpFileInfo(Assembly.GetEntryAssembly()?.Location ?? string.Empty).Directory.FullName,
						ApplicationBaseName + ".logging.config"))
				};
			}
		}

		private static string ApplicationBaseName
		{
			// For an entry assembly named scheduler.exe this yields scheduler, so the candidate
			// file name becomes scheduler.logging.config.
			get { return ZlpPathHelper.GetFileNameWithoutExtension(ProducerAssemblyInformation.EntryAssemblyLocation); }
		}

		public override void ShellExecute(string url)
		{
			throw new System.NotImplementedException($"{nameof(ShellExecute)} is unavailable in the Scheduler Host.");
		}

		public override string HighLevelExpandParameters(string url)
		{
			return ExpandCommonUrlParameters(url);
		}

		protected override void InitializeLicensing()
		{
			LicenseManager.Instance.Initialize(this);
			LicenseManager.Instance.RestoreLicenseFromPersistentStorage();
		}

		protected override void InitializeInstance()
		{
			base.InitializeInstance();

			IsNonblockingGui = true;
			// Must exist before the retrievers are attached below, since externalValueRetriever
			// reads it on every call.
			_commandLineClientSettingsController = new CommandLineClientSettingsController();

			GlobalPersistentStorage.ExternalValueRetriever = externalValueRetriever;
			UserPersistentStorage.ExternalValueRetriever = externalValueRetriever;

			LayoutConfigurationItem.ResolveEditorType += (_, _) => { };
			((ICachingEnvironment) this).SqlCacheManager.StartScavenge();
		}

		protected override void ExitInstance()
		{
			ThreadPoolManager.Instance.SetEnvironment(null);
			base.ExitInstance();
		}

		private WebProjectContext NewWebProjectContext()
		{
			return new WebProjectContext
			{
				CachingEnvironment = this,
				GlobalFolderEnvironment = this,
				PersistanceEnvironment = this,
				PreviewOutputWebServerEnvironment = this,
				WebEnvironment = this,
				LayoutAndVariantLocator = LayoutAndVariantLocator,
				WebFontsProvider = WebFontsGuiController.Instance,
				ProfilerInfos = UseProfiler
			};
		}

		internal WebProject NewWebProject(ReadOnlyMode mode = ReadOnlyMode.None)
		{
			var p = new WebProject(NewWebProjectContext(), mode);
			// NewWebProjectContext read the LayoutAndVariantLocator property while Project still
			// held the previous project or null, so the new locator is pointed at the new project
			// here.
			p.Context.LayoutAndVariantLocator.Project = p;
			return p;
		}

		/// <summary>
		/// Replaces the current project with an empty one. On the first call there is nothing to
		/// keep. Otherwise the old project's Events object is captured before Clear and Dispose,
		/// and is passed to Assign on the new project's Events.
		/// </summary>
		public void ClearWebProject()
		{
			if (Project == null)
			{
				Project = NewWebProject();
				ShopContext = Project.CreateShopContext();
			}
			else
			{
				WebProjectEvents events = Project.Events;
				Project.Clear();
				((IDisposable) Project).Dispose();
				Project = null;
				ShopContext = null;
				Project = NewWebProject();
				ShopContext = Project.CreateShopContext();
				Project.Events.Assign(events);
			}
		}

		public WebProject Project { get; private set; }
		public ShopContext ShopContext { get; private set; }
		/// <summary>
		/// A new locator, bound to whatever Project holds at the moment of each read.
		/// </summary>
		public LayoutAndVariantLocatorBase LayoutAndVariantLocator => new DefaultLayoutAndVariantLocator(Project);

		public override string ExpandCommonUrlParameters(string url)
		{
			return LogCentral.ExpandFilePathMacros(url);
		}

		public override ZlpDirectoryInfo GetAlternativeFolderPath(FolderStorageKind kind)
		{
			return null;
		}

		public override void NotifyAboutException(Exception x)
		{
			// Exceptions reported by the host share the handling used for unhandled ones.
			doHandleException(x, true);
		}

		private int process(string[] args)
		{
			// The handlers are installed before initialization so exceptions escaping through
			// Windows Forms or the AppDomain during the whole run reach doHandleException;
			// CatchException makes Windows Forms raise ThreadException instead of its default
			// handling.
			Application.ThreadException += applicationThreadException;
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			AppDomain.CurrentDomain.UnhandledException += currentDomainUnhandledException;

			try
			{
				InitializeInstance();
				Thread.CurrentThread.Name = RuntimeBaseConfiguration.ApplicationTitle + " scheduler thread";

				logCopyright();

				var runner = new Runner();
				runner.Run();

				// Reached only when Run returns normally; an exception skips shutdown and goes to
				// the catch.
				ExitInstance();
			}
			catch (Exception x)
			{
				// ??= keeps a code the AppDomain handler already stored; either way the value is
				// ExceptionExitCode.
				MyExitCode ??= ExceptionExitCode;
				doHandleException(x, false);
			}

			// Worked through: a clean run leaves MyExitCode null and returns 0, and any caught
			// exception returns 1.
			return MyExitCode ?? SuccessExitCode;
		}

		private static void logCopyright()
		{
			Console.WriteLine();
			Console.WriteLine("Producer Scheduler. www.sitebuilder.example");
			Console.WriteLine();
			Console.WriteLine("For parameters, see http://links.example/scheduler-params");
			Console.WriteLine();
			// The codes are printed from the same constants that process returns, so the banner
			// and the exit code agree.
			Console.WriteLine(string.Format("Returns {0} on success, {1} on failure.", SuccessExitCode, ExceptionExitCode));
			Console.WriteLine();
			Console.WriteLine("Use \"producer-scheduler.logging.config\" for configuring logging.");
			Console.WriteLine();
			Console.WriteLine();
			Console.WriteLine("(If you see no more output beyond this line, the logging might not be configured)");
			Console.WriteLine();
		}

		/// <summary>
		/// Licensing exceptions are logged at Info and swallowed. DB concurrency exceptions are
		/// logged as warnings and swallowed. Anything else is printed to the console and logged as
		/// an error. OperationCanceledException is rethrown: when it comes from the catch in
		/// process, MyExitCode is already 1, but the exception leaves process and Main instead of a
		/// code being returned.
		/// </summary>
		private static void doHandleException(Exception e, bool canForward)
		{
			switch (e)
			{
				case LicensingException _:
					LogCentral.Current.Info(e, "Ignoring licensing exception.");
					return;
				case OperationCanceledException _:
					throw e;
				case DBConcurrencyException _:
					LogCentral.Current.Warn(e, "DBConcurrencyException occurred.");
					return;
				default:
					Console.WriteLine("Exception occurred:");
					Console.WriteLine(e.Message);
					LogCentral.Current.Error(e, "Exception occurred during exception handling.");
					break;
			}
		}

		private static void currentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// An unhandled exception marks the run as failed, and the ??= in process keeps that
			// mark.
			MyExitCode = ExceptionExitCode;
			doHandleException(e.ExceptionObject as Exception, true);
		}

		private static void applicationThreadException(object sender, ThreadExceptionEventArgs e)
		{
			doHandleException(e.Exception, true);
		}

		private static DialogResult CalculateMessageBoxDialogResult(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
		{
			// Answers with the result of the default button. Worked: YesNoCancel with Button2
			// gives No, OKCancel with Button3 gives Cancel, OK always gives OK, and any other
			// button set gives OK.
			return buttons switch
			{
				MessageBoxButtons.AbortRetryIgnore => defaultButton switch
				{
					MessageBoxDefaultButton.Button1 => DialogResult.Abort,
					MessageBoxDefaultButton.Button2 => DialogResult.Retry,
					MessageBoxDefaultButton.Button3 => DialogResult.Ignore,
					_ => DialogResult.Abort
				},
				MessageBoxButtons.OK => DialogResult.OK,
				MessageBoxButtons.OKCancel => defaultButton switch
				{
					MessageBoxDefaultButton.Button1 => DialogResult.OK,
					_ => DialogResult.Cancel
				},
				MessageBoxButtons.RetryCancel => defaultButton switch
				{
					MessageBoxDefaultButton.Button1 => DialogResult.Retry,
					_ => DialogResult.Cancel
				},
				MessageBoxButtons.YesNo => defaultButton switch
				{
					MessageBoxDefaultButton.Button1 => DialogResult.Yes,
					_ => DialogResult.No
				},
				MessageBoxButtons.YesNoCancel => defaultButton switch
				{
					MessageBoxDefaultButton.Button1 => DialogResult.Yes,
					MessageBoxDefaultButton.Button2 => DialogResult.No,
					_ => DialogResult.Cancel
				},
				_ => DialogResult.OK
			};
		}

		string IPreviewOutputWebServerEnvironment.InternalPreviewBaseFullAbsoluteUrl
		{
			get
			{
				// Every preview URL of this host is the same fixed loopback base; only the
				// inline-editing entry below is a relative path.
				return "http://127.0.0.1:12345/";
			}
		}

		string IPreviewOutputWebServerEnvironment.ExternalPreviewBaseFullAbsoluteUrl
		{
			get
			{
				return "http://127.0.0.1:12345/";
			}
		}

		string IPreviewOutputWebServerEnvironment.ExternalPreviewBaseFullRootAbsoluteUrl
		{
			get
			{
				return "http://127.0.0.1:12345/";
			}
		}

		string IPreviewOutputWebServerEnvironment.ApacheInternalPreviewBaseFullAbsoluteUrl
		{
			get
			{
				return "http://127.0.0.1:12345/";
			}
		}

		string IPreviewOutputWebServerEnvironment.ApacheExternalPreviewBaseFullAbsoluteUrl
		{
			get
			{
				return "http://127.0.0.1:12345/";
			}
		}

		string IPreviewOutputWebServerEnvironment.PreviewWebServerGetFileUrl
		{
			get { return "http://127.0.0.1:12345/"; }
		}

		string IPreviewOutputWebServerEnvironment.PreviewWebServerInlineEditingBaseUrl
		{
			get { return "/_inline-editing"; }
		}

		bool IBackupEnvironment.ReloadWebProjectOnFolderPathChange { get => false; set { } }

		/// <summary>
		/// Resolved through the static Current rather than this instance.
		/// </summary>
		FolderStorageManager IBackupEnvironment.FolderStorageManager => ((IGlobalFolderEnvironment) Current).FolderStorageManager;

		ISystemCache IPersistanceEnvironment.SystemCache
		{
			// A new SystemCache wrapping this host on every read.
			get { return new SystemCache(this); }
		}

		int ILicensingAppHostConnector.GetCurrentFeatureValue(FeatureTypes featureType)
		{
			// Every feature is reported at int.MaxValue, whatever its type.
			return int.MaxValue;
		}

		object ILicensingAppHostConnector.RestoreLicenseValue(string name)
		{
			// Both license accessors go through decideStorage, so a name is always read from the
			// same storage it was written to.
			return PersistanceHelper.RestoreValue(decideStorage(name), name, null);
		}

		void ILicensingAppHostConnector.StoreLicenseValue(string name, object value)
		{
			PersistanceHelper.SaveValue(decideStorage(name), name, value);
		}

		void ILicensingAppHostConnector.TerminateApplicationImmediately()
		{
			ForcedApplicationExit = true;
			Application.Exit();
		}

		private IPersistentPairStorage decideStorage(string name)
		{
			// Case-insensitive substring test: a name such as UserActivationCode lands in user
			// storage, while LicenseKey lands in global storage.
			return name.ContainsNoCase("activation") ? UserPersistentStorage : GlobalPersistentStorage;
		}

		private bool externalValueRetriever(string key, out object value)
		{
			// Command-line client settings take precedence over app.config; when neither has the
			// key, value is null and false is returned.
			if (_commandLineClientSettingsController.GetValue(key, out var val))
			{
				value = val;
				return true;
			}

			if (appConfigRetrieve(key, out val))
			{
				value = val;
				return true;
			}

			value = null;
			return false;
		}

		/// <summary>
		/// Null keys return false and are not cached. Otherwise the first call for a key searches
		/// AppSettings.AllKeys case-insensitively, reads the value under the matching key's own
		/// spelling, and caches either a hit or a miss. Worked: with app.config key RetryCount, a
		/// request for retrycount finds RetryCount, reads its value, stores it under retrycount
		/// with Has true and returns true. Later requests for retrycount are answered from the
		/// cache.
		/// </summary>
		private bool appConfigRetrieve(string key, out string value)
		{
			bool has;
			if (key == null)
			{
				value = null;
				has = false;
			}
			else if (_appSettingsCache.TryGetValue(key, out AppCacheInfo info))
			{
				value = info.Value;
				has = info.Has;
			}
			else
			{
				info = new AppCacheInfo();

				string[] keys = ConfigurationManager.AppSettings.AllKeys;
				if (keys.Any(k => k.EqualsNoCase(key)))
				{
					string ckey = keys.FirstOrDefault(lk => lk.EqualsNoCase(key));
					if (string.IsNullOrEmpty(ckey))
					{
						info.Value = null;
						info.Has = false;
					}
					else
					{
						info.Value = ConfigurationManager.AppSettings[ckey];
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
					catch (System.NullReferenceException)
					{
					}
				}

				value = info.Value;
				has = info.Has;
			}

			return has;
		}

		FetchedVersionNotice IFreewareVersionNoticeFetcher.Fetch()
		{
			Scheduler.MiscHelper.FreewareVersionNotifyResult result = null;
			var ws = Scheduler.Logic.WebServiceManager.Current.MiscHelperWS;
			WebServiceManager.GuardWebServiceCall(() => { result = ws.GetFreewareVersionNotify(new()); }, (_) => { result = null; }, () => { });
			// When result is still null or was reset to null by the second callback, Fetch returns
			// null. Otherwise the anchor texts and link destinations are copied into new objects,
			// and a missing list stays null.
			return result != null ? new()
			{
				AnchorTemplate = result.AnchorTemplate,
				AnchorTexts = result.AnchorTexts?.Select(m => new AnchorText {Text = m.Text, NoFollow = m.NoFollow, Count = m.Count}).ToArray(),
				LinkDestinations = result.LinkDestinations?.Select(m => new LinkDestination{Url = m.Url, Count = m.Count }).ToArray(),
			} : null;
		}
	}
}
