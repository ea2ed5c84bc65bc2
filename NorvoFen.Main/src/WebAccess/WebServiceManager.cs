/*
 * Hands out one lazily built client per backend web service and caches it in a field until the
 * proxy changes. Each client is pointed at the backend URL and gets the proxy that is current when
 * it is built. The WebProxy getter joins the system proxy with credentials stored under
 * "WebServiceProxy". SetProxySettings stores a new proxy, passes its serialized form to
 * TbbGlobalHelper, clears every cached client and flushes storage, so the next property access
 * rebuilds each client with the new proxy. Shop and server-backend web API calls each use a fresh
 * WebClientEnhanced, run inside ProxyProtect.DoProxyProtect and then GuardWebServiceCall, which
 * turns a remaining WebException into a WebAccessException.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;

using NorvoFen.BackendRuntime.Code;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeApp.Code;
using NorvoFen.Main.CheckUpdate;
using NorvoFen.Main.CumulatedComponentsUpgrader;
using NorvoFen.Main.DynamicCodeLoader;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.OnlineArticleGroupLibrary;
using NorvoFen.Main.OnlineImageLibrary;
using NorvoFen.Main.OnlineLayoutLibrary;
using NorvoFen.Main.OnlineProjectTemplateLibrary;
using NorvoFen.Main.OnlineWidgetLibrary;
using NorvoFen.Main.NorvoFenOnlineModules;
using NorvoFen.Main.ZetaUploaderPinger;
using NorvoFen.RuntimeBase.Http;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Shop.RemoteWebApi;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
using NorvoFen.RuntimeTaskBarBuddy;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;





// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.WebAccess
	{
	/// <summary>
	/// Single shared instance behind Current, with a private constructor. The two executor
	/// interfaces let shop and server-backend API code run their calls through the proxy handling
	/// in this class.
	/// </summary>
	public sealed class WebServiceManager : IShopWebApiCallingExecutor, IServerBackendWebApiCallingExecutor
		{
		/// <summary>
		/// Cached clients: null means "build on next access". Each field is set only by its own
		/// property getter and cleared only by the WebProxy setter.
		/// </summary>
		private OnlineImageLibrary.OnlineImageLibrary _onlineImageLibraryWS;
		private OnlineLayoutLibrary.OnlineLayoutLibrary _onlineLayoutLibraryWS;
		private OnlineArticleGroupLibrary.OnlineArticleGroupLibrary _onlineArticleGroupLibraryWS;
		private OnlineWidgetLibrary.OnlineWidgetLibrary _onlineWidgetLibraryWS;
		private OnlineProjectTemplateLibrary.OnlineProjectTemplateLibrary _onlineProjectTemplateLibraryWS;
		private CumulatedComponentsUpgrader.CumulatedComponentsUpgrader _cumulatedComponentsUpgraderWS;
		private DynamicCodeLoader.DynamicCodeLoader _dynamicCodeLoaderWS;
		private CheckUpdate.CheckUpdate _checkUpdateWS;
		private MiscHelper.MiscHelper _miscHelperWS;
		private ProducerV8 _norvoFenOnlineModulesWS;
		private Pinger _zetaUploaderPingWS;


		/// <summary>
		/// Lazy&lt;T&gt; with its default mode creates the instance once, even if several threads
		/// read Current at the same time.
		/// </summary>
		private static readonly Lazy<WebServiceManager> CurrentInstance = new Lazy<WebServiceManager>(() => new WebServiceManager());

		private WebServiceManager()
			{
			}

        public static WebServiceManager Current
			{
			get { return CurrentInstance.Value; }
			}

		public IWebProxy WebProxy
			{
			// Builds a new proxy object on every read, so each caller gets its own copy. Only the
			// stored credentials are used; the proxy itself always comes from the system.
			get
				{
				// Hole aktuell im System eingestellten Proxy
				IWebProxy wp = WebProxyHelper.SafeGetSystemWebProxy();

				// Hole die lokale Einstellung
				string webProxySerializedValue = PersistanceHelper.RestoreValue("WebServiceProxy") as string;

				// Both as-casts give null when nothing is stored or the stored value has another
				// type. In that case no credentials are copied and the system proxy is returned
				// with its own credentials.
				var previousProxy = StringHelper.DeserializeFromString(webProxySerializedValue, true) as WebProxySerializator;
				var nc = previousProxy?.WebProxy?.Credentials as NetworkCredential;
				if (nc != null)
					{
					// Copies user name, password and domain into a new NetworkCredential, so the
					// deserialized object is not shared with the returned proxy.
					wp.Credentials = new NetworkCredential(nc.UserName, nc.Password, nc.Domain);
					}

				return wp;
				}
			// Persists the proxy and drops the cached clients so each is rebuilt on its next use
			// with the new proxy.
			private set
				{
				// häng die neue local Einstellung an
				string serializedProxy = StringHelper.SerializeToString(new WebProxySerializator(value));
				// Saved under the same key the getter reads, so the next read of WebProxy already
				// carries these credentials.
				PersistanceHelper.SaveValue("WebServiceProxy", serializedProxy);

				// Gib den seriallisierten Wert dem TaskbarBuddy weiter, wird an diesen von Norvofen durchgereicht
				TbbGlobalHelper.SerializedProxy = serializedProxy;


				// Wenn was schiefgeht, wird's neu gemacht
				_zetaUploaderPingWS = null;

				// Each client keeps the proxy it was built with. Nulling the fields is what lets
				// the getters below rebuild them with the new proxy.
				_checkUpdateWS = null;
				_onlineImageLibraryWS = null;
				_onlineLayoutLibraryWS = null;
				_onlineArticleGroupLibraryWS = null;
				_onlineWidgetLibraryWS = null;
				_onlineProjectTemplateLibraryWS = null;
				_cumulatedComponentsUpgraderWS = null;
				_dynamicCodeLoaderWS = null;
				_miscHelperWS = null;
				_norvoFenOnlineModulesWS = null;
				}
			}

		public Pinger ZetaUploaderPingWS
			{
			get
				{
				// Build steps for a client: create it, pass its default Url through
				// ReplaceDefaultBackendUrl, attach the current proxy, then log the final URL. No
				// Timeout is set here, so this client keeps the default timeout of its class.
				if (_zetaUploaderPingWS == null)
					{
					_zetaUploaderPingWS = new Pinger();
					_zetaUploaderPingWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_zetaUploaderPingWS.Url);

					// The proxy is read once, at creation. A later proxy change reaches this
					// client only through the setter clearing the field.
					IWebProxy wp = WebProxy;
					if (wp != null) _zetaUploaderPingWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _zetaUploaderPingWS.Url);
					}
				return _zetaUploaderPingWS;
				}
			}

		public CheckUpdate.CheckUpdate CheckUpdateWS
			{
			get
				{
				if (_checkUpdateWS == null)
					{
					// Timeout is in milliseconds: 1000 * 3600 = 3,600,000 ms.
					_checkUpdateWS = new CheckUpdate.CheckUpdate
						{
						Timeout = 1000 * 3600 // 60 Minuten Timeout
						};
					_checkUpdateWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_checkUpdateWS.Url);

					IWebProxy wp = WebProxy;
					if (wp != null) _checkUpdateWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _checkUpdateWS.Url);
					}
				return _checkUpdateWS;
				}
			}

		public OnlineImageLibrary.OnlineImageLibrary OnlineImageLibraryWS
			{
			get
				{
				if (_onlineImageLibraryWS == null)
					{
					_onlineImageLibraryWS = new OnlineImageLibrary.OnlineImageLibrary
					{
						Timeout = 1000 * 3600 // 60 Minuten Timeout
					};
					_onlineImageLibraryWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_onlineImageLibraryWS.Url);

					IWebProxy wp = WebProxy;
					if (wp != null) _onlineImageLibraryWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _onlineImageLibraryWS.Url);
					}
				return _onlineImageLibraryWS;
				}
			}

		public OnlineLayoutLibrary.OnlineLayoutLibrary OnlineLayoutLibraryWS
			{
			get
				{
				if (_onlineLayoutLibraryWS == null)
					{
					_onlineLayoutLibraryWS = new OnlineLayoutLibrary.OnlineLayoutLibrary
						{
						Timeout = 1000*3600 // 60 Minuten Timeout
						};
					_onlineLayoutLibraryWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_onlineLayoutLibraryWS.Url);

					IWebProxy wp = WebProxy;
					if (wp != null) _onlineLayoutLibraryWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _onlineLayoutLibraryWS.Url);
					}
				return _onlineLayoutLibraryWS;
				}
			}

		public OnlineArticleGroupLibrary.OnlineArticleGroupLibrary OnlineArticleGroupLibraryWS
			{
			get
				{
				if (_onlineArticleGroupLibraryWS == null)
					{
					_onlineArticleGroupLibraryWS = new OnlineArticleGroupLibrary.OnlineArticleGroupLibrary
						{
						Timeout = 1000*3600 // 60 Minuten Timeout
						};
					_onlineArticleGroupLibraryWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_onlineArticleGroupLibraryWS.Url);

					IWebProxy wp = WebProxy;
					if (wp != null) _onlineArticleGroupLibraryWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _onlineArticleGroupLibraryWS.Url);
					}
				return _onlineArticleGroupLibraryWS;
				}
			}

		public OnlineProjectTemplateLibrary.OnlineProjectTemplateLibrary OnlineProjectTemplateLibraryWS
			{
			get
				{
				if (_onlineProjectTemplateLibraryWS == null)
					{
					_onlineProjectTemplateLibraryWS = new OnlineProjectTemplateLibrary.OnlineProjectTemplateLibrary
					{
						Timeout = 1000 * 3600 // 60 Minuten Timeout
					};
					_onlineProjectTemplateLibraryWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_onlineProjectTemplateLibraryWS.Url);

					IWebProxy wp = WebProxy;
					if (wp != null) _onlineProjectTemplateLibraryWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _onlineProjectTemplateLibraryWS.Url);
					}
				return _onlineProjectTemplateLibraryWS;
				}
			}

		public OnlineWidgetLibrary.OnlineWidgetLibrary OnlineWidgetLibraryWS
			{
			get
				{
				if (_onlineWidgetLibraryWS == null)
					{
					_onlineWidgetLibraryWS = new OnlineWidgetLibrary.OnlineWidgetLibrary
						{
						Timeout = 1000*3600 // 60 Minuten Timeout
						};
					_onlineWidgetLibraryWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_onlineWidgetLibraryWS.Url);

					// Hole den Wert aus der ConfigurationSection, falls er hier schon vorhanden ist
					string url = ConfigurationManager.AppSettings["ws.url.onlineWidgetLibrary"];
					// The order matters: a non-empty "ws.url.onlineWidgetLibrary" app setting
					// replaces the URL after the backend replacement, so the config value wins. A
					// missing or empty setting keeps the replaced URL.
					if (!string.IsNullOrEmpty(url))
						_onlineWidgetLibraryWS.Url = url;

					IWebProxy wp = WebProxy;
					if (wp != null) _onlineWidgetLibraryWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _onlineWidgetLibraryWS.Url);
					}
				return _onlineWidgetLibraryWS;
				}
			}

		public CumulatedComponentsUpgrader.CumulatedComponentsUpgrader CumulatedComponentsUpgraderWS
			{
			get
				{
				if (_cumulatedComponentsUpgraderWS == null)
					{
					_cumulatedComponentsUpgraderWS = new CumulatedComponentsUpgrader.CumulatedComponentsUpgrader
						{
						Timeout = 1000 * 3600 // 60 Minuten Timeout
						};
					_cumulatedComponentsUpgraderWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_cumulatedComponentsUpgraderWS.Url);

					// Hole den Wert aus der ConfigurationSection, falls er hier schon vorhanden ist
					string url = ConfigurationManager.AppSettings["ws.url.CumulatedComponentsUpgrader"];
					// Same override as for the widget library, using the
					// "ws.url.CumulatedComponentsUpgrader" setting after the backend URL
					// replacement.
					if (!string.IsNullOrEmpty(url))
						_cumulatedComponentsUpgraderWS.Url = url;

					IWebProxy wp = WebProxy;
					if (wp != null) _cumulatedComponentsUpgraderWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _cumulatedComponentsUpgraderWS.Url);
					}
				return _cumulatedComponentsUpgraderWS;
				}
			}

		public DynamicCodeLoader.DynamicCodeLoader DynamicCodeLoaderWS
			{
			get
				{
				if (_dynamicCodeLoaderWS == null)
					{
					_dynamicCodeLoaderWS = new DynamicCodeLoader.DynamicCodeLoader
						{
						Timeout = 1000 * 3600 // 60 Minuten Timeout
						};
					_dynamicCodeLoaderWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_dynamicCodeLoaderWS.Url);

					IWebProxy wp = WebProxy;
					if (wp != null) _dynamicCodeLoaderWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _dynamicCodeLoaderWS.Url);
					}
				return _dynamicCodeLoaderWS;
				}
			}

		public MiscHelper.MiscHelper MiscHelperWS
			{
			get
				{
				if (_miscHelperWS == null)
					{
					_miscHelperWS = new MiscHelper.MiscHelper
						{
						Timeout = 1000 * 3600 // 60 Minuten Timeout
						};
					_miscHelperWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_miscHelperWS.Url);

					IWebProxy wp = WebProxy;
					if (wp != null) _miscHelperWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _miscHelperWS.Url);
					}
				return _miscHelperWS;
				}
			}

		public ProducerV8 NorvoFenOnlineModulesWS
			{
			get
				{
				if (_norvoFenOnlineModulesWS == null)
					{
					// Unlike the other clients, this one skips ReplaceDefaultBackendUrl and keeps
					// the Url its class sets, which is the URL the log line shows.
					_norvoFenOnlineModulesWS = new ProducerV8
						{
						Timeout = 1000 * 3600 // 60 Minuten Timeout
						};

					IWebProxy wp = WebProxy;
					if (wp != null) _norvoFenOnlineModulesWS.Proxy = wp;

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _norvoFenOnlineModulesWS.Url);
					}
				return _norvoFenOnlineModulesWS;
				}
			}



		/// <summary>
		/// The private WebProxy setter persists the value and clears all cached clients. Flush then
		/// writes storage to disk, so it must come after the assignment to include the new value.
		/// </summary>
		public void SetProxySettings(IWebProxy webProxy)
			{
			// Speichert den Wert ab
			WebProxy = webProxy;
			
			// Schreibt den Wert auf die Platte
			PersistanceHelper.Storage.Flush();
			}

		// ReSharper disable once MemberCanBePrivate.Global
		/// <summary>
		/// Executes guarded web service calls without caring about a retry file,
		/// and tries to handle 407 web-exceptions.
		/// Remember to pass null instead of handler(s) if unnecessary.
		/// </summary>
		/// <param name="action">This part contains the web service call.</param>
		/// <param name="onFailure">Optional part contains information what to do in case of a resolvable http exception.
		/// It must control the delay/retry cycle including decision to give up.</param>
		/// <param name="onSuccess">Optional part contains calls after successful method invocation.</param>
		public static void GuardWebServiceCall(SimpleAction action, SimpleActionFailure onFailure, SimpleActionSuccess onSuccess)
			{
			// A null action returns at once, and neither handler is called.
			if (action == null) return;

			try
				{
				// Only WebException is caught. Any other exception propagates, and onSuccess is
				// not called.
				action();
				}
			catch (WebException webException)
				{
				LogCentral.Current.Error(webException, "Silently caught WebException during guarded web service call. Possibly forwarding.");
				// With a null onFailure the WebException is swallowed after logging. An exception
				// thrown by onFailure leaves this method, which the API executors below use.
				if (onFailure != null) onFailure(webException);
				return;
				}

			// Reached only when action finished without throwing.
			if (onSuccess != null) onSuccess();
			}

		public delegate void SimpleAction();
		public delegate void SimpleActionFailure(Exception x);
		public delegate void SimpleActionSuccess();



		// Für den DownloadTemporaryFile(...)
		public ZetaTemporaryFileCreator DownloadTemporaryFile(string url, Cancelable cancelable = null)
			{
			// The temporary file creator is returned to the caller, who then owns it and must
			// dispose it.
			var ret = new ZetaTemporaryFileCreator();
			try
				{
				FromUrlDownloader.DownloadToFile(url, ret.FilePath, cancelable, WebProxy);
				}
			catch (Exception)
				{
				// On any download failure the temporary file creator is disposed before the
				// exception is rethrown, so no file is left to the caller.
				ret.Dispose();
				throw;
				}
			return ret;
			}

		// für den Zul-Dienst
		static public readonly Uri ZulServiceUrl = new Uri("https://ft.vendor-services.example/WebServices/WindowsClientCommunicationService.asmx");
		public const string ZulUserUniqueID = "00000000-0000-0000-0000-000000000000";
		public static string ZulPassword { get { return "ZUL_PASSWORD_PLACEHOLDER"; } }

		public WebClientEnhanced NewWebClient()
			{
			// Creates a new client on each call with the proxy current at that moment. The caller
			// owns the client and disposes it.
			var ret = new WebClientEnhanced();
			IWebProxy wp = WebProxy;
			if (wp != null) ret.Proxy = wp;

			return ret;
			}


		void IShopWebApiCallingExecutor.DoCallShopWebApi(ShopWebApiCalleeDelegate del)
			{
			// The client lives for the whole call and is disposed when it ends, including when the
			// call throws.
			using (var myWebClient = NewWebClient())
				{
				var wc = myWebClient as WebClient;
				// Checks, in debug builds only, that NewWebClient still returns a WebClient, since
				// ProxyProtect.DoProxyProtect takes the client as a WebClient.
				Debug.Assert(wc != null, "Du willst doch hoffentlich nicht den WebClient austauschen, liebe Petra!");

				GuardWebServiceCall(delegate
					{
					// Flow: ProxyProtect.DoProxyProtect runs del with the client against the
					// active form and handles proxy problems. A WebException that still escapes
					// reaches GuardWebServiceCall's onFailure below.
					ProxyProtect.DoProxyProtect(wc, MainHost.GetIntelligentActiveForm(), delegate
						{
						del(myWebClient);
						});
					}, delegate(Exception x)
						{
						// Wraps the exception's message and the exception itself in a
						// WebAccessException. It is thrown from onFailure, so it reaches the
						// caller instead of being swallowed.
						throw new WebAccessException(x.Message, x);
						}, delegate { });
				}
			}

		/// <summary>
		/// Same flow as the shop executor above: a new client, proxy handling, then a WebException
		/// wrapped in WebAccessException.
		/// </summary>
		void IServerBackendWebApiCallingExecutor.DoCallServerBackendWebApi(ServerBackendWebApiCalleeDelegate del)
			{
			using (var myWebClient = NewWebClient())
				{
				var wc = myWebClient as WebClient;
				Debug.Assert(wc != null, "Du willst doch hoffentlich nicht den WebClient austauschen, liebe Petra!");

				GuardWebServiceCall(delegate
					{
					ProxyProtect.DoProxyProtect(wc, MainHost.GetIntelligentActiveForm(), delegate
						{
						del(myWebClient);
						});
					}, delegate(Exception x)
						{
						throw new WebAccessException(x.Message, x);
						}, delegate { });
				}
			}
		}
	}
