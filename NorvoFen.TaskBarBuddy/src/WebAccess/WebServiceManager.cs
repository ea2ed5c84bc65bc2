/*
 * Holds one process-wide instance that builds SOAP service clients and web clients using the
 * system proxy plus saved credentials. Proxy settings are persisted as a serialized string under
 * the "proxy" settings key. Storing new settings drops the cached service clients, so the next
 * access rebuilds them with the new proxy. The class also offers a wrapper that routes
 * WebExceptions from a call to a failure callback, and a download into a temporary file.
 */
using System;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Services.Protocols;
using EltaTor.Common.IO;
using EltaTor.Tools;
using EltaTor.Tools.Text;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.RuntimeApp.Code;
using NorvoFen.RuntimeBase.Http;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeTaskBarBuddy;
using EltaTor.Logging;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal sealed class WebServiceManager
    {
        private Web_References.MiscHelper.MiscHelper _miscHelperWS;
        private Web_References.BackendCommunication.NorvoFenBuddyCommunication _communicationWS;

        public const string ZulUserUniqueID = "<USER-UNIQUE-ID>";
        public const string ZulPassword = "<PASSWORD>";
        public delegate void SimpleAction();
        public delegate void SimpleActionFailure(Exception x);
        public delegate void SimpleActionSuccess();

        /// <summary>
        /// The instance is created on first access to Current; in its default mode Lazy lets only
        /// one thread run the factory.
        /// </summary>
        private static readonly Lazy<WebServiceManager> CurrentInstance =
                                      new Lazy<WebServiceManager>(() => new WebServiceManager());

        public static readonly Uri ZulServiceUrl = new Uri("https://ft.example/WebServices/WindowsClientCommunicationService.asmx");

        private WebServiceManager()
        {
        }

        public static WebServiceManager Current
        {
            get { return CurrentInstance.Value; }
        }

        /// <summary>
        /// Only credentials are taken from the stored setting: a NetworkCredential found there is
        /// copied onto the current system proxy, and no other saved field is applied. With no
        /// stored value, a value of another type, or credentials of another type, the system proxy
        /// is returned unchanged. Each read builds the proxy anew.
        /// </summary>
        public IWebProxy WebProxy
        {
            get
            {
                var webProxy = WebProxyHelper.SafeGetSystemWebProxy();

                var str = TbbSettings.GetValue("proxy", null);
                var stored = StringHelper.DeserializeFromString(str, true) as WebProxySerializator;
                if (stored?.WebProxy?.Credentials is NetworkCredential credential)
                {
                    // Builds a new credential, so the returned proxy does not hold the
                    // deserialized object.
                    webProxy.Credentials = new NetworkCredential(credential.UserName, credential.Password, credential.Domain);
                }
                return webProxy;
            }
            private set
            {
                var str = StringHelper.SerializeToString(new WebProxySerializator(value));
                TbbSettings.SetValue("proxy", str);

                // Both fields are cleared because each cached client keeps the proxy it was given
                // at creation; they are rebuilt on next access.
                _communicationWS = null;
                _miscHelperWS = null;
            }
        }

        public Web_References.BackendCommunication.NorvoFenBuddyCommunication BuddyCommunicationWS
        {
            get
            {
                // Built once and reused until the proxy setter clears the field.
                if (_communicationWS == null)
                {
                    _communicationWS = new Web_References.BackendCommunication.NorvoFenBuddyCommunication();
                    // The URL passes through BackendHelper before the proxy is applied, and the
                    // rewritten URL is the one logged.
                    _communicationWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_communicationWS.Url);
                    var webProxy = WebProxy;
                    if (webProxy != null)
                    {
                        _communicationWS.Proxy = webProxy;
                    }
                    LogCentral.Current.Info("Using WebService at URL '{0}'.", _communicationWS.Url);
                }
                return _communicationWS;
            }
        }

        public Web_References.MiscHelper.MiscHelper MiscHelperWS
        {
            get
            {
                if (_miscHelperWS == null)
                {
                    // The timeout of one hour equals 3,600,000 milliseconds.
                    _miscHelperWS = new Web_References.MiscHelper.MiscHelper
                                    {
                                        Timeout = (int)TimeSpan.FromHours(1).TotalMilliseconds
                                    };

                    _miscHelperWS.Url = BackendHelper.ReplaceDefaultBackendUrl(_miscHelperWS.Url);
                    var webProxy = WebProxy;
                    if (webProxy != null)
                    {
                        _miscHelperWS.Proxy = webProxy;
                    }
                    LogCentral.Current.Info("Using WebService at URL '{0}'.", _miscHelperWS.Url);
                }
                return _miscHelperWS;
            }
        }

        /// <summary>
        /// Public route to the private setter: it persists the proxy and resets both service
        /// clients.
        /// </summary>
        public void SetProxySettings(IWebProxy webProxy)
        {
            WebProxy = webProxy;
        }

        /// <summary>
        /// Only WebException is caught; it is logged, passed to onFailure if one is given, and
        /// onSuccess is skipped. Any other exception propagates without either callback running. A
        /// null action runs nothing.
        /// </summary>
        public static void GuardWebServiceCall(SimpleAction action, SimpleActionFailure onFailure, SimpleActionSuccess onSuccess)
        {
            if (action != null)
            {
                try
                {
                    action();
                }
                catch (WebException x)
                {
                    LogCentral.Current.LogError("Silently caught WebException during guarded web service call. Possibly forwarding.", x);
                    if (onFailure != null)
                    {
                        onFailure(x);
                    }
                    return;
                }
                if (onSuccess != null)
                {
                    onSuccess();
                }
            }
        }

        /// <summary>
        /// The caller owns the returned object and must dispose it. On any failure the creator is
        /// disposed before the exception is rethrown, so a failed download hands nothing back.
        /// </summary>
        public ZetaTemporaryFileCreator DownloadTemporaryFile(string url, Cancelable cancelable = null)
        {
            var retVal = new ZetaTemporaryFileCreator();
            try
            {
                FromUrlDownloader.DownloadToFile(url, retVal.FilePath, cancelable, WebProxy);
            }
            catch (Exception)
            {
                retVal.Dispose();
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Each call creates a new client carrying the current proxy; the caller owns and disposes
        /// it.
        /// </summary>
        public WebClientEnhanced NewWebClient()
        {
            var client = new WebClientEnhanced();
            var webProxy = WebProxy;
            if (webProxy != null)
            {
                client.Proxy = webProxy;
            }
            return client;
        }
    }
}
