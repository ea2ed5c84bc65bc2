/*
 * Keeps one shared holder for the upload, update-check, helper and online-module SOAP clients, and
 * for the proxy choice that configures them. The proxy usage, auth type and serialized proxy are
 * read from and written to PersistanceHelper on every access rather than held in fields. Each
 * client is built lazily on first access with a one-hour timeout and the current proxy, then
 * cached until a proxy change clears it. GuardWebServiceCall wraps calls so network failures are
 * logged and passed to an optional callback instead of thrown.
 */
using System;
using System.Net;
using NorvoFen.Main.ZetaUploader;
using NorvoFen.Main.CheckUpdate;
using NorvoFen.Main.MiscHelper;
using NorvoFen.RuntimeGui.Code;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.RuntimeBase.Http;
using NorvoFen.Main.NorvoFenOnlineModules;
using Zeta.EnterpriseLibrary.Logging;

namespace NorvoFen.Main.Code.App
{
	public sealed class WebServiceManager
	{
		public delegate void SimpleAction();
		public delegate void SimpleActionFailure(Exception x);
		public delegate void SimpleActionSuccess();

		#region variables

		/// <summary>
		/// Volatile so the unlocked null check in Current sees a fully built instance published by
		/// another thread.
		/// </summary>
		private static volatile WebServiceManager _current;
		private static readonly object TypeLock = new object();

		ZetaUploaderCommunication _zetaUploaderWS = null;
		CheckUpdate.CheckUpdate _checkUpdateWS = null;
		MiscHelper.MiscHelper _miscHelperWS = null;
		ProducerV8 _norvoFenOnlineModulesWS = null;

		#endregion

		#region singleton

		private WebServiceManager()
		{
		}

		public static WebServiceManager Current
		{
			get
			{
				if (_current == null)
				{
					lock (TypeLock)
					{
						// Checked again under the lock so two threads racing past the first check
						// still create only one instance.
						if (_current == null)
						{
							_current = new WebServiceManager();
						}
					}
				}

				return _current;
			}
		}

		#endregion

		#region proxy settings

		/// <summary>
		/// All three values are saved before the single Flush, so the stored settings are written
		/// together.
		/// </summary>
		public void SetProxySettings(WebProxyUsage proxyUsage, IWebProxy webProxy, string authType)
		{
			WebProxyUsage = proxyUsage;
			WebProxy = webProxy;
			WebProxyAuthType = authType;

			PersistanceHelper.Storage.Flush();
		}

		public WebProxyUsage WebProxyUsage
		{
			get
			{
				// A missing or empty stored value falls back to the system default proxy;
				// otherwise the name is parsed case-insensitively, and an unknown name makes
				// Enum.Parse throw.
				var value = PersistanceHelper.RestoreValue("WebProxyUsage") as string;

				if (string.IsNullOrEmpty(value))
					return WebProxyUsage.UseSystemDefaultProxy;
				else
					return (WebProxyUsage)Enum.Parse(typeof(WebProxyUsage), value, true);
			}

			private set
			{
				PersistanceHelper.SaveValue("WebProxyUsage", value.ToString());
			}
		}

		public string WebProxyAuthType
		{
			get
			{
				// Never returns null, so callers can test it with IsNullOrEmpty alone.
				return (PersistanceHelper.RestoreValue("WebProxyAuthType") as string) ?? string.Empty;
			}

			private set
			{
				PersistanceHelper.SaveValue("WebProxyAuthType", value);
			}
		}

		public IWebProxy WebProxy
		{
			get
			{
				// The proxy is rebuilt from the stored usage on every read, so a DoNotUseProxy
				// choice yields null and clients keep their own default.
				switch (WebProxyUsage)
				{
					case WebProxyUsage.DoNotUseProxy:
						return null;

					case WebProxyUsage.UseSystemDefaultProxy:
						return WebProxyHelper.SafeGetSystemWebProxy();

					// Any usage value not matched above also takes this branch and reads the
					// serialized proxy, giving null when nothing valid is stored.
					case WebProxyUsage.SpecifyProxy:
					default:
						{
							var ser = StringHelper.DeserializeFromString(
								PersistanceHelper.RestoreValue("WebServiceProxy") as string) as WebProxySerializator;

							if (ser != null)
								return ser.WebProxy;
							else
								return null;
						}
				}
			}

			private set
			{
				// Null and the system proxy object are both stored as an empty string, because the
				// getter recomputes those cases from the usage setting alone.
				if (value == null)
				{
					PersistanceHelper.SaveValue("WebServiceProxy", string.Empty);
				}
				else if (object.ReferenceEquals(value, WebProxyHelper.SafeGetSystemWebProxy()))
				{
					PersistanceHelper.SaveValue("WebServiceProxy", string.Empty);
				}
				else
				{
					PersistanceHelper.SaveValue("WebServiceProxy", StringHelper.SerializeToString(
						new WebProxySerializator((System.Net.WebProxy)value)));
				}

				// reset cached proxies etc.
				_zetaUploaderWS = null;
				_checkUpdateWS = null;
				_miscHelperWS = null;
				_norvoFenOnlineModulesWS = null;
			}
		}

		#endregion

		#region web services

		public ZetaUploaderCommunication ZetaUploaderWS
		{
			get
			{
				// Built once and reused; later reads skip proxy lookup and logging.
				if (_zetaUploaderWS == null)
				{
					_zetaUploaderWS = new ZetaUploaderCommunication();
					// Timeout is in milliseconds, so 3600000 allows a call to run for one hour.
					_zetaUploaderWS.Timeout = 3600000;
					
					IWebProxy proxy = WebProxy;
					
					if (proxy != null)
					{
						// Credentials are adjusted on the proxy object itself before it is
						// assigned, using the client's URL as the target URI.
						checkApplyProxyCredentials(proxy, _zetaUploaderWS.Url);
						_zetaUploaderWS.Proxy = proxy;
					}

					LogCentral.Current.LogInfo(string.Format("Using WebService at URL '{0}'.", _zetaUploaderWS.Url));
				}

				return _zetaUploaderWS;
			}
		}

		private void checkApplyProxyCredentials(IWebProxy proxy, string url)
		{
			// Nothing changes unless an auth type is stored and the proxy already carries a
			// NetworkCredential; other credential types are left as they are.
			if (proxy != null && !string.IsNullOrEmpty(WebProxyAuthType))
			{
				if (proxy.Credentials is NetworkCredential)
				{
					var proxyCredentials = (NetworkCredential)proxy.Credentials;
					proxy.Credentials = proxyCredentials.GetCredential(new Uri(url), WebProxyAuthType);
				}
			}
		}

		public CheckUpdate.CheckUpdate CheckUpdateWS
		{
			get
			{
				// Same lazy build as the uploader client: one-hour timeout, stored proxy with
				// credentials applied, URL logged.
				if (_checkUpdateWS == null)
				{
					_checkUpdateWS = new CheckUpdate.CheckUpdate();
					_checkUpdateWS.Timeout = 3600000;

					IWebProxy proxy = WebProxy;
					
					if (proxy != null)
					{
						checkApplyProxyCredentials(proxy, _checkUpdateWS.Url);
						_checkUpdateWS.Proxy = proxy;
					}

					LogCentral.Current.LogInfo(string.Format("Using WebService at URL '{0}'.", _checkUpdateWS.Url));
				}

				return _checkUpdateWS;
			}
		}

		public MiscHelper.MiscHelper MiscHelperWS
		{
			get
			{
				if (_miscHelperWS == null)
				{
					_miscHelperWS = new MiscHelper.MiscHelper();
					_miscHelperWS.Timeout = 3600000;

					IWebProxy proxy = WebProxy;

					if (proxy != null)
					{
						checkApplyProxyCredentials(proxy, _miscHelperWS.Url);
						_miscHelperWS.Proxy = proxy;
					}

					LogCentral.Current.LogInfo(string.Format("Using WebService at URL '{0}'.", _miscHelperWS.Url));
				}

				return _miscHelperWS;
			}
		}

		public ProducerV8 NorvoFenOnlineModulesWS
		{
			get
			{
				// Built like the other clients and cached in its own field.
				if (this._norvoFenOnlineModulesWS == null)
				{
					this._norvoFenOnlineModulesWS = new ProducerV8();
					this._norvoFenOnlineModulesWS.Timeout = 3600000;

					IWebProxy proxy = WebProxy;

					if (proxy != null)
					{
						checkApplyProxyCredentials(proxy, this._norvoFenOnlineModulesWS.Url);
						this._norvoFenOnlineModulesWS.Proxy = proxy;
					}

					LogCentral.Current.LogInfo(string.Format("Using WebService at URL '{0}'.", this._norvoFenOnlineModulesWS.Url));
				}

				return this._norvoFenOnlineModulesWS;
			}
		}

		#endregion

		#region guarded webservice calls

		public void GuardWebServiceCall(SimpleAction action)
		{
			GuardWebServiceCall(action, null, null);
		}

		public void GuardWebServiceCall(SimpleAction action, SimpleActionFailure onFailure)
		{
			GuardWebServiceCall(action, onFailure, null);
		}

		public void GuardWebServiceCall(SimpleAction action, SimpleActionFailure onFailure, SimpleActionSuccess onSuccess)
		{
			// A null action does nothing, and neither callback runs.
			if (action != null)
			{
				try
				{
					action();
				}
				catch (WebException wx)
				{
					LogCentral.Current.LogError(
						string.Format("Silently caught WebException during guarded web service call."), wx);

					if (onFailure != null)
						onFailure(wx);

					// Returning here makes failure and success exclusive, so onSuccess never
					// follows a caught WebException.
					return;
				}

				// Runs outside the try block, so an exception thrown by onSuccess itself is not
				// caught or logged here.
				if (onSuccess != null)
					onSuccess();
			}
		}

		#endregion
	}
}
