/*
 * Central access point for the scheduler's backend web service clients and HTTP downloads. One
 * shared instance builds each service client on first access, points it at the backend URL and the
 * current proxy, and caches it. Changing the proxy settings stores them and drops the cached
 * clients, so the next access rebuilds them with the new proxy. It also offers a guard for calls
 * that may fail with WebException, a download to a temporary file, and a factory for a WebClient
 * that uses the proxy.
 */
#region Using Directives

using System;
using System.Configuration;
using System.Net;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.RuntimeApp.Code;
using NorvoFen.RuntimeBase.Http;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.Scheduler.DynamicCodeLoader;
using NorvoFen.Scheduler.MiscHelper;
using NorvoFen.Scheduler.OnlineLayoutLibrary;
using NorvoFen.Scheduler.OnlineWidgetLibrary;

#endregion

namespace NorvoFen.Scheduler.Logic
{
	public sealed class WebServiceManager
	{
		private static readonly Lazy<WebServiceManager> CurrentInstance = new Lazy<WebServiceManager>(() => new WebServiceManager());
		public static WebServiceManager Current => CurrentInstance.Value;

		private WebServiceManager()
		{
		}

		public IWebProxy WebProxy
		{
			get
			{
				var result = WebProxyHelper.SafeGetSystemWebProxy();

				// The system proxy is always the base, and only the network credentials are taken
				// from the persisted WebServiceProxy value. If no value is stored, or it does not
				// deserialize to a WebProxySerializator holding a NetworkCredential, the proxy is
				// returned unchanged.
				var wpst = StringHelper.DeserializeFromString(PersistanceHelper.RestoreValue("WebServiceProxy") as string, true) as WebProxySerializator;
				var credentials = wpst?.WebProxy?.Credentials as NetworkCredential;
				if (credentials != null)
				{
					var cred = new NetworkCredential(credentials.UserName, credentials.Password, credentials.Domain);
					result.Credentials = cred;
				}

				return result;
			}
			private set
			{
				PersistanceHelper.SaveValue("WebServiceProxy", StringHelper.SerializeToString(new WebProxySerializator(value)));

				// Clearing the cached clients makes each getter build a new client that picks up
				// the new proxy.
				_dynamicCodeLoaderWS = null;
				_onlineLayoutLibraryWS = null;
				_onlineWidgetLibraryWS = null;
				_miscHelperWS = null;
			}
		}

		private DynamicCodeLoader.DynamicCodeLoader _dynamicCodeLoaderWS;
		public DynamicCodeLoader.DynamicCodeLoader DynamicCodeLoaderWS
		{
			get
			{
				if (_dynamicCodeLoaderWS == null)
				{
					// 60 * 60 * 1000 is 3,600,000 milliseconds, one hour; the generated default
					// URL is then mapped through BackendHelper.
					_dynamicCodeLoaderWS = new DynamicCodeLoader.DynamicCodeLoader { Timeout = 60 * 60 * 1000 };
					_dynamicCodeLoaderWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_dynamicCodeLoaderWS.Url);

					var webProxy = WebProxy;
					if (webProxy != null)
					{
						_dynamicCodeLoaderWS.Proxy = webProxy;
					}

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _dynamicCodeLoaderWS.Url);
				}

				return _dynamicCodeLoaderWS;
			}
		}

		private OnlineWidgetLibrary.OnlineWidgetLibrary _onlineWidgetLibraryWS;
		public OnlineWidgetLibrary.OnlineWidgetLibrary OnlineWidgetLibraryWS
		{
			get
			{
				if (_onlineWidgetLibraryWS == null)
				{
					_onlineWidgetLibraryWS = new OnlineWidgetLibrary.OnlineWidgetLibrary { Timeout = 60 * 60 * 1000 };
					_onlineWidgetLibraryWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_onlineWidgetLibraryWS.Url);

					// Only this client has a config override, ws.url.onlineWidgetLibrary; it is
					// applied after the backend replacement, so a non-empty value wins.
					var soapUrlString = ConfigurationManager.AppSettings["ws.url.onlineWidgetLibrary"];
					if (!string.IsNullOrEmpty(soapUrlString))
					{
						_onlineWidgetLibraryWS.Url = soapUrlString;
					}

					var webProxy = WebProxy;
					if (webProxy != null)
					{
						_onlineWidgetLibraryWS.Proxy = webProxy;
					}

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _onlineWidgetLibraryWS.Url);
				}

				return _onlineWidgetLibraryWS;
			}
		}

		private OnlineLayoutLibrary.OnlineLayoutLibrary _onlineLayoutLibraryWS;
		public OnlineLayoutLibrary.OnlineLayoutLibrary OnlineLayoutLibraryWS
		{
			get
			{
				if (_onlineLayoutLibraryWS == null)
				{
					_onlineLayoutLibraryWS = new OnlineLayoutLibrary.OnlineLayoutLibrary { Timeout = 60 * 60 * 1000 };
					_onlineLayoutLibraryWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_onlineLayoutLibraryWS.Url);

					var webProxy = WebProxy;
					if (webProxy != null)
					{
						_onlineLayoutLibraryWS.Proxy = webProxy;
					}

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _onlineLayoutLibraryWS.Url);
				}

				return _onlineLayoutLibraryWS;
			}
		}

		private MiscHelper.MiscHelper _miscHelperWS;
		public MiscHelper.MiscHelper MiscHelperWS
		{
			get
			{
				if (_miscHelperWS == null)
				{
					_miscHelperWS = new MiscHelper.MiscHelper { Timeout = 60 * 60 * 1000 };
					_miscHelperWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_miscHelperWS.Url);

					var webProxy = WebProxy;
					if (webProxy != null)
					{
						_miscHelperWS.Proxy = webProxy;
					}

					LogCentral.Current.Info("Using WebService at URL „{0}“.", _miscHelperWS.Url);
				}

				return _miscHelperWS;
			}
		}

		/// <summary>
		/// Persists the proxy through the private setter, which also resets the cached clients,
		/// then flushes the storage.
		/// </summary>
		public void SetProxySettings(IWebProxy webProxy)
		{
			WebProxy = webProxy;
			PersistanceHelper.Storage.Flush();
		}

		#region GuardWebServiceCall

		public delegate void SimpleAction();
		public delegate void SimpleActionFailure(Exception x);
		public delegate void SimpleActionSuccess();

		/// <summary>
		/// Runs action and catches only WebException, which is logged and passed to onFailure, and
		/// onSuccess is then skipped. Any other exception propagates. A null action runs neither
		/// callback.
		/// </summary>
		public static void GuardWebServiceCall(SimpleAction action, SimpleActionFailure onFailure, SimpleActionSuccess onSuccess)
		{
			if (action != null)
			{
				try
				{
					action();
				}
				catch (WebException ex)
				{
					LogCentral.Current.Error(ex, "Silently caught WebException during guarded web service call.");
					if (onFailure != null)
					{
						onFailure(ex);
					}

					return;
				}

				if (onSuccess != null)
				{
					onSuccess();
				}
			}
		}

		#endregion

		/// <summary>
		/// Downloads url into a new temporary file through the current proxy. On any failure the
		/// wrapper is disposed before the exception is rethrown; on success the caller owns it and
		/// must dispose it.
		/// </summary>
		public ZetaTemporaryFileCreator DownloadTemporaryFile(string url, Cancelable cancelable = null)
		{
			var result = new ZetaTemporaryFileCreator();
			try
			{
				FromUrlDownloader.DownloadToFile(url, result.FilePath, cancelable, WebProxy);
			}
			catch (Exception)
			{
				result.Dispose();
				throw;
			}

			return result;
		}

		/// <summary>
		/// Returns a WebClientEnhanced with the current proxy set; the caller disposes it.
		/// </summary>
		public WebClient NewWebClient()
		{
			var result = new WebClientEnhanced();
			var webProxy = WebProxy;
			if (webProxy != null)
			{
				result.Proxy = webProxy;
			}

			return result;
		}
	}
}
