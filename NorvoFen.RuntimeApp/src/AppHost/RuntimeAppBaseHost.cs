namespace NorvoFen.RuntimeApp.AppHost
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Web;
	using EltaTor.Common;
	using EltaTor.Tools.Storage;
	using NorvoFen.BackendRuntime.Code;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBase.AppHost;
	using NorvoFen.RuntimeBase.Configuration;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using ZetaLongPaths;

	/// <summary>
	/// The base of the hosts of the programs (main program, tray companion, scheduler): the
	/// settings of the machine and of the user, the user interface language, online commands,
	/// and the start and end of the program.
	/// </summary>
	/// <remarks>
	/// A host calls <see cref="InitializeInstance"/> when the program starts and
	/// <see cref="ExitInstance"/> when it ends. The settings live in
	/// "&lt;common application data&gt;/&lt;title&gt;/global-settings.xml" (for all users of the machine) and
	/// "&lt;application data&gt;/&lt;title&gt;/user-settings.xml"; they are written when the program ends.
	/// The folders of the user's things (<see cref="IGlobalFolderEnvironment.FolderStorageManager"/>)
	/// are below "&lt;application data&gt;/&lt;title&gt;", unless the host names another folder for a kind
	/// (<see cref="GetAlternativeFolderPath"/>).
	/// </remarks>
	public abstract partial class RuntimeAppBaseHost : RuntimeBaseHost, IGlobalFolderEnvironment
	{
		private const string UILanguageKey = "UILanguage";
		private const string DefaultUILanguage = "de";

		private readonly Dictionary<int, Exception> _storedExceptions = new Dictionary<int, Exception>();
		private int _lastStoredExceptionID;
		private FolderStorageManager _folderStorageManager;

		protected RuntimeAppBaseHost()
		{
			Current = this;
		}

		/// <summary>
		/// The host of the running program.
		/// </summary>
		public new static RuntimeAppBaseHost Current { get; private set; }

		/// <summary>
		/// The settings that hold for every user of the machine (e.g. licence values).
		/// </summary>
		public PersistentXmlFilePairStorage GlobalPersistentStorage { get; private set; }

		/// <summary>
		/// The settings of the user; also <see cref="PersistanceHelper.Storage"/>.
		/// </summary>
		public PersistentXmlFilePairStorage UserPersistentStorage { get; private set; }

		FolderStorageManager IGlobalFolderEnvironment.FolderStorageManager
		{
			get
			{
				if (_folderStorageManager == null)
				{
					var folder = getSettingsFolderPath(Environment.SpecialFolder.ApplicationData, RuntimeBaseConfiguration.ApplicationTitle);
					_folderStorageManager = new FolderStorageManager(new ZlpDirectoryInfo(folder), GetAlternativeFolderPath);
					// The log folders name it as ${CurrentUserStorageBaseFolderPath}, which LogCentral expands from the environment.
					Environment.SetEnvironmentVariable(@"CurrentUserStorageBaseFolderPath", folder);
				}
				return _folderStorageManager;
			}
		}

		/// <summary>
		/// The folder the host wants for a kind of the user's folders; null for the usual one.
		/// </summary>
		public abstract ZlpDirectoryInfo GetAlternativeFolderPath(FolderStorageKind kind);

		/// <summary>
		/// True once <see cref="InitializeInstance"/> is done.
		/// </summary>
		public bool IsInitialized { get; private set; }

		/// <summary>
		/// The program shows no dialog that waits for the user (unattended runs).
		/// </summary>
		public bool IsNonblockingGui { get; set; }

		/// <summary>
		/// The program is being ended without asking the user (e.g. by the licensing).
		/// </summary>
		public bool ForcedApplicationExit { get; set; }

		/// <summary>
		/// The program ends to start again.
		/// </summary>
		public bool IsRestarting { get; set; }

		/// <summary>
		/// The two-letter language of the user interface ("de", "en"), the user's setting
		/// "UILanguage", German when not set.
		/// </summary>
		public string UsedUILanguage2
		{
			get
			{
				var language = ConvertHelper.ToString(PersistanceHelper.RestoreValue(UILanguageKey, null), null);
				return string.IsNullOrEmpty(language) ? DefaultUILanguage : language.Substring(0, Math.Min(2, language.Length)).ToLowerInvariant();
			}
		}

		/// <summary>
		/// Sets the culture of the calling thread to the user interface language
		/// (pool threads call it before they produce texts).
		/// </summary>
		public void ApplyCulture()
		{
			var culture = CultureInfo.GetCultureInfo(UsedUILanguage2);
			Thread.CurrentThread.CurrentUICulture = culture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture.Name);
		}

		/// <summary>
		/// Keeps an exception under a number that a link in a page can name ("app:ShowExceptionContextMenu(id)").
		/// </summary>
		public int StoreExceptionForLink(Exception exception)
		{
			lock (_storedExceptions)
			{
				_storedExceptions[++_lastStoredExceptionID] = exception;
				return _lastStoredExceptionID;
			}
		}

		/// <summary>
		/// The exception kept under the number, null when none is.
		/// </summary>
		public Exception GetExceptionForStoredLinkID(int id)
		{
			lock (_storedExceptions)
			{
				return _storedExceptions.TryGetValue(id, out var exception) ? exception : null;
			}
		}

		/// <summary>
		/// The address of an online command (help pages, support, buying) on the maker's
		/// dispatch server; the host expands its placeholders (<see cref="ExpandCommonUrlParameters"/>).
		/// </summary>
		public static string GetOnlineCommandUrl(string command)
		{
			return "{DispatchUrl}?command=" + HttpUtility.UrlEncode(command) + "&lang={UsedUILanguage2}&{DefaultAppParams}";
		}

		/// <summary>
		/// Opens the online command in the browser, with the additional parameters added to its address;
		/// the dispatch server and the language are filled in here, as not every host expands them.
		/// </summary>
		public virtual void ExecuteOnlineCommand(string command, IDictionary<string, string> additionalParameters = null)
		{
			var url = BackendHelper.ExpandBackendUrlPlaceholder(GetOnlineCommandUrl(command)).Replace("{UsedUILanguage2}", UsedUILanguage2);
			if (additionalParameters != null)
			{
				url += string.Concat(additionalParameters.Select(p => "&" + HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value)));
			}
			ShellExecute(HighLevelExpandParameters(url));
		}

		/// <summary>
		/// Opens a file or an address with the program the system has for it.
		/// </summary>
		public abstract void ShellExecute(string url);

		/// <summary>
		/// Expands the placeholders of an address that every host knows.
		/// </summary>
		public abstract string ExpandCommonUrlParameters(string url);

		/// <summary>
		/// Expands the placeholders of an address, including those of the open project.
		/// </summary>
		public abstract string HighLevelExpandParameters(string url);

		protected abstract void InitializeLicensing();

		protected abstract void InitializeThreadPool();

		/// <summary>
		/// Starts the program: settings, language, thread pool, licensing.
		/// </summary>
		protected virtual void InitializeInstance()
		{
			var title = RuntimeBaseConfiguration.ApplicationTitle;
			GlobalPersistentStorage = new PersistentXmlFilePairStorage(Path.Combine(getSettingsFolderPath(Environment.SpecialFolder.CommonApplicationData, title), "global-settings.xml"));
			UserPersistentStorage = new PersistentXmlFilePairStorage(Path.Combine(((IGlobalFolderEnvironment)this).FolderStorageManager.CurrentUserStorageBaseFolderPath.FullName, "user-settings.xml"));
			PersistanceHelper.Storage = UserPersistentStorage;

			ApplyCulture();
			InitializeThreadPool();
			InitializeLicensing();
			IsInitialized = true;
		}

		/// <summary>
		/// Ends the program: writes the settings.
		/// </summary>
		protected virtual void ExitInstance()
		{
			IsExiting = true;
			GlobalPersistentStorage?.Flush();
			UserPersistentStorage?.Flush();
		}

		/// <summary>
		/// The folder for the settings below the given system folder; the user's local
		/// application data when the system folder cannot be written (e.g. the common one for a
		/// user without rights).
		/// </summary>
		private static string getSettingsFolderPath(Environment.SpecialFolder folder, string title)
		{
			var path = Path.Combine(Environment.GetFolderPath(folder), title);
			try
			{
				Directory.CreateDirectory(path);
				var probe = Path.Combine(path, ".write-test");
				File.WriteAllText(probe, string.Empty);
				File.Delete(probe);
				return path;
			}
			catch (Exception x) when (x is IOException || x is UnauthorizedAccessException)
			{
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), title);
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}
}
