/*
 * Answers, at four levels, whether the program can go online: the system's connection state, a
 * public HTTP address, the maker's HTTP backend, and a ping of the MiscHelperWS web service. Each
 * level first asks the one below it (IsRalvenorWebServerAvailable, then
 * IsAnyPublicHttpRalvenorAvailable, then IsAnyPublicHttpAvailable, then IsConnectedToInternet). A
 * level that probes while the one below answers false records false without making a request of
 * its own. Each level keeps its own timestamp and result in static fields and reuses that result
 * for CheckEverySeconds unless forceCheck is set, and forceCheck is passed down the chain. All
 * levels lock the one TypeLock; C# locks are re-entrant on the same thread, so the nested calls do
 * not block each other, but a probe holds the lock against all other threads for as long as its
 * network request takes.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;
using NorvoFen.RuntimeBase.Http;

namespace NorvoFen.Main.WebAccess
{
    public static class InternetConnectionChecker
    {

        #region Constants

        /// <summary>
        /// Each level's result is cached for this many seconds. Because the timestamps start at
        /// DateTime.MinValue, and MinValue plus 120 s lies before now, the first call of each level
        /// always probes.
        /// </summary>
        private const int CheckEverySeconds = 120;

        // Each address is a setting of the same name (app.config, command line) where one names it.
        private static string ConnectionCheckUrl => checkUrl("connectionCheckUrl", "http://www.vendor-site.example");
        private static string GoogleUrl => checkUrl("publicHttpCheckUrl", "http://www.google.de");
        private static string RalvenorUrl => checkUrl("makerHttpCheckUrl", "https://backend.vendor-site.example");

        /// <summary>
        /// Reads the named setting through PersistanceHelper and falls back to the given address
        /// when the converted value is null or empty. The properties above call this on every
        /// access, so a changed setting takes effect at the next probe.
        /// </summary>
        private static string checkUrl(string settingName, string defaultUrl)
        {
            var url = ConvertHelper.ToString(PersistanceHelper.RestoreValue(settingName, null), null);
            return string.IsNullOrEmpty(url) ? defaultUrl : url;
        }

        #endregion

        #region Lock

        /// <summary>
        /// One lock guards all four levels and their cache fields, so only one thread probes at a
        /// time. A thread that waited then compares against the timestamp the other thread just
        /// set, and normally gets the fresh cached result.
        /// </summary>
        private static readonly object TypeLock = new object();

        #endregion

        #region Static fields
        /// <summary>
        /// Each level's timestamp is set to DateTime.Now before its probe starts, so a failed or
        /// slow probe also counts and is not repeated until CheckEverySeconds have passed.
        /// </summary>
        private static DateTime _lastInternetConnectionCheck = DateTime.MinValue;
        private static DateTime _lastRalvenorServerConnectionCheck = DateTime.MinValue;
        private static DateTime _lastWwwGoogleDeServerConnectionCheck = DateTime.MinValue;
        private static DateTime _lastWwwNorvoFenComServerConnectionCheck = DateTime.MinValue;

        /// <summary>
        /// Each level's result stays false until that level first probes. It is returned unchanged
        /// while the matching timestamp is fresh.
        /// </summary>
        private static bool _lastInternetConnectionCheckResult;
        private static bool _lastRalvenorServerConnectionCheckResult;
        private static bool _lastWwwGoogleDeServerConnectionCheckResult;
        private static bool _lastWwwNorvoFenComServerConnectionCheckResult;

        /// <summary>
        /// Resets every level, so the next call of each probes again.
        /// </summary>
        public static void EnsureNextCheckForced()
        {
            // Only the timestamps are reset; the old results stay in place until each level's next
            // probe overwrites them.
            _lastInternetConnectionCheck = DateTime.MinValue;
            _lastRalvenorServerConnectionCheck = DateTime.MinValue;
            _lastWwwGoogleDeServerConnectionCheck = DateTime.MinValue;
            _lastWwwNorvoFenComServerConnectionCheck = DateTime.MinValue;
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// The simulateOffline entry in appSettings is read on every call. Only
        /// IsConnectedToInternet looks at it, so a higher level whose cached result is still fresh
        /// goes on returning that result.
        /// </summary>
        private static bool simulateOffline
        {
            get
            {
                return ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["simulateOffline"]);
            }
        }

        #endregion

        #region WinINet

        /// <summary>
        /// Binds WinINet's InternetGetConnectedState. The only caller passes 0 as the reserved
        /// value and discards the flags returned in description.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>Where there is no WinINet (mono), the HTTP request decides.</summary>
        private static bool winInetConnectedState()
        {
            try
            {
                // A true answer settles the lowest level without any request. A false answer, or a
                // missing DLL, makes IsConnectedToInternet try an HTTP request instead.
                return InternetGetConnectedState(out _, 0);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        #endregion

        #region Public Core static methods

        /// <summary>
        /// Prüft, ob aktuell eine Verbindung zum Internet besteht.
        /// </summary>
        /// <param name="forceCheck">Ist dieser Wert true, wird die Funktion einen neuen Check durchführen, ungeachtet 
        /// vom letzten Check. Ignoriert nicht ``simulateOffline``.</param>
        /// <returns>True , wenn eine Online-Zugriff verfügbar ist.</returns>
        public static bool IsConnectedToInternet(bool forceCheck = false)
        {
            lock (TypeLock)
            {
                // This is checked before the cache, so it wins even over a fresh true result. It
                // leaves the cached timestamp and result untouched, so they are still there when
                // simulation is switched off.
                if (simulateOffline)
                {
                    LogCentral.Current.Info(string.Format("IsConnectedToInternet: {0}.", false));
                    return false;
                }


                // Probes when forced or when the last probe is at least CheckEverySeconds old.
                // With a probe at t = 0 s, calls up to t = 119 s return the cached result, and the
                // call at t = 120 s probes again because the comparison is inclusive.
                if (forceCheck || _lastInternetConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    _lastInternetConnectionCheck = DateTime.Now;

                    if (winInetConnectedState())
                    {
                        _lastInternetConnectionCheckResult = true;
                    }
                    else
                    {
                        try
                        {
                            // Opening the stream is enough: it is disposed unread, so any response
                            // that raises no exception counts as connected. Any exception from
                            // creating the client or opening the stream counts as offline.
                            using (var c = WebServiceManager.Current.NewWebClient())
                            using (c.OpenRead(ConnectionCheckUrl))
                            {
                                _lastInternetConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Info(ex, "Ignoriere Exception beim Prüfen auf Internet-Verbindung.");
                            _lastInternetConnectionCheckResult = false;
                        }
                    }
                }

                LogCentral.Current.Info(string.Format("IsConnectedToInternet: {0}.", _lastInternetConnectionCheckResult));
                return _lastInternetConnectionCheckResult;
            }
        }

        /// <summary>
        /// Prüft, ob http-Verbindungen möglich sind (wird-Webservice erreichbar).
        /// http://www.google.de ist Ziel der Prüfung.
        /// Setzt vorher den frischen Status IsConnectedToInternet voraus.
        /// </summary>
        /// <param name="forceCheck">Ist dieser Wert true, wird die Funktion einen neuen Check durchführen, ungeachtet 
        /// vom letzten Check. Ignoriert nicht ``simulateOffline``, nicht ``IsConnectedToInternet``.</param>
        /// <returns>True , wenn eine Online-Zugriff verfügbar ist.</returns>
        public static bool IsAnyPublicHttpAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Enter.");


                // This level has its own cache; while it is fresh, the lower levels are not
                // consulted and the last result of this level is returned.
                if (forceCheck || _lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpAvailable] About to check.");

                    _lastWwwGoogleDeServerConnectionCheck = DateTime.Now;

                    // forceCheck is handed down, so a forced call probes every level beneath it.
                    // An unforced call lets the lower level answer from its own cache.
                    if (IsConnectedToInternet(forceCheck))
                    {
                        // Online-Verbindung.
                        try
                        {
                            // With allowProxyProtect, the request runs inside the callback given
                            // to ProxyProtect.DoProxyProtect, together with the client and the
                            // active form from MainHost. This level counts as reachable once that
                            // call returns, and as unreachable if it throws.
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Proxy protect.");
                                using (var c = WebServiceManager.Current.NewWebClient())
                                {
                                    // The callback uses the same client c that is handed to
                                    // DoProxyProtect, so the using block must enclose the whole
                                    // call and not only the request.
                                    ProxyProtect.DoProxyProtect(c, MainHost.GetIntelligentActiveForm(), () =>
                                    {
                                        LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Protected call.");
                                        using (c.OpenRead(GoogleUrl))
                                            _lastInternetConnectionCheckResult = true;
                                    });
                                }
                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                            else
                            {
                                // Without proxy protection the same request is made directly, and
                                // again only whether OpenRead throws matters.
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Direct call.");
                                using (var c = WebServiceManager.Current.NewWebClient())
                                using (c.OpenRead(GoogleUrl))
                                {
                                    _lastInternetConnectionCheckResult = true;
                                }
                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception marks this level unreachable until its timestamp
                            // expires. Nothing is rethrown to the caller.
                            LogCentral.Current.Info(ex, "[IsAnyPublicHttpAvailable] Ignoriere Exception beim Prüfen auf http://www.google.de-Webserver-Verbindung.");
                            _lastWwwGoogleDeServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        // No request is made here when the lower level reports no connection.
                        LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Nicht online verbunden.");
                        _lastWwwGoogleDeServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(string.Format(@"[IsAnyPublicHttpAvailable] Not checking force check: „{0}“, " + 
                        "_lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = „{1}“.",
                        forceCheck, (_lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)));
                }

                LogCentral.Current.Info(string.Format("IsAnyPublicHttpAvailable: {0}.", _lastWwwGoogleDeServerConnectionCheckResult));
                return _lastWwwGoogleDeServerConnectionCheckResult;
            }
        }

        /// <summary>
        /// Prüft, ob http-Verbindungen möglich sind (wird-Webservice erreichbar).
        /// Setzt vorher den frischen Status IsAnyPublicHttpAvailable voraus.
        /// </summary>
        /// <param name="forceCheck">Ist dieser Wert true, wird die Funktion einen neuen Check durchführen, ungeachtet 
        /// vom letzten Check. Ignoriert nicht ``simulateOffline``, nicht ``IsConnectedToInternet``.</param>
        /// <returns>True , wenn eine Online-Zugriff verfügbar ist.</returns>
        public static bool IsAnyPublicHttpRalvenorAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpRalvenorAvailable] Enter.");

                // The backend level caches on its own timestamp, which is independent of the
                // public level's, so the two can expire at different times.
                if (forceCheck || _lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpRalvenorAvailable] About to check.");

                    _lastWwwNorvoFenComServerConnectionCheck = DateTime.Now;

                    // Asks the public HTTP level first, with the same forceCheck and
                    // allowProxyProtect, so the backend is contacted only when the public address
                    // was reachable.
                    if (IsAnyPublicHttpAvailable(forceCheck, allowProxyProtect))
                    {
                        // Online-Verbindung.
                        try
                        {
                            // This follows the same pattern as the public level but targets
                            // RalvenorUrl. Success means the proxy-protected or direct OpenRead
                            // finished without an exception.
                            if (allowProxyProtect)
                            {

                                LogCentral.Current.Info("[IsAnyPublicHttpRalvenorAvailable] Proxy protect.");
                                using (var c = WebServiceManager.Current.NewWebClient())
                                {
                                    ProxyProtect.DoProxyProtect(c, MainHost.GetIntelligentActiveForm(), () =>
                                    {
                                        LogCentral.Current.Info("[IsAnyPublicHttpRalvenorAvailable] Protected call.");
                                        using (c.OpenRead(RalvenorUrl))
                                            _lastInternetConnectionCheckResult = true;
                                    });
                                }
                                _lastWwwNorvoFenComServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpRalvenorAvailable] Direct call.");
                                using (var c = WebServiceManager.Current.NewWebClient())
                                using (c.OpenRead(RalvenorUrl))
                                {
                                    _lastInternetConnectionCheckResult = true;
                                }

                                _lastWwwNorvoFenComServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is logged and recorded as false for this level only; the
                            // lower levels keep their own results.
                            LogCentral.Current.Info(ex, "[IsAnyPublicHttpRalvenorAvailable] Ignoriere Exception beim Prüfen auf https://backend.vendor-site.example-Webserver-Verbindung.");
                            _lastWwwNorvoFenComServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsAnyPublicHttpRalvenorAvailable] Nicht online verbunden.");
                        _lastWwwNorvoFenComServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(string.Format(@"[IsAnyPublicHttpRalvenorAvailable] Not checking force check: „{0}“, " +
                        "_lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = „{1}“.",
                        forceCheck, (_lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)));
                }
                LogCentral.Current.Info(string.Format("IsAnyPublicHttpRalvenorAvailable: {0}.", _lastWwwNorvoFenComServerConnectionCheckResult));
                return _lastWwwNorvoFenComServerConnectionCheckResult;
            }
        }

        /// <summary>
        /// Prüft, ob aktuell eine Verbindung zum Ralvenor-Webserver-Service besteht.
        /// </summary>
        /// <param name="forceCheck">Ist dieser Wert true, wird die Funktion einen neuen Check durchführen, ungeachtet 
        /// vom letzten Check. Ignoriert nicht ``simulateOffline``.</param>
        /// <returns>True , wenn eine Online-Zugriff verfügbar ist.</returns>
        public static bool IsRalvenorWebServerAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsRalvenorWebServerAvailable] Enter.");

                // This is the top of the chain, and the guard and proxy helpers call it. A fresh
                // cached result here skips all three lower levels.
                if (forceCheck || _lastRalvenorServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {

                    LogCentral.Current.Info("[IsRalvenorWebServerAvailable] About to check.");

                    _lastRalvenorServerConnectionCheck = DateTime.Now;

                    // The MiscHelperWS web service is pinged only after the backend's HTTP address
                    // has answered.
                    if (IsAnyPublicHttpRalvenorAvailable(forceCheck, allowProxyProtect))
                    {
                        // Online-Verbindung.
                        var ws = WebServiceManager.Current.MiscHelperWS;
                        try
                        {
                            // Here the proxy protection wraps the web service object itself
                            // instead of a WebClient. Reachable means Ping with a new
                            // MiscPingInformation returned without an exception.
                            if (allowProxyProtect)
                            {

                                LogCentral.Current.Info("[IsRalvenorWebServerAvailable] Proxy protect.");
                                ProxyProtect.DoProxyProtect(ws, MainHost.GetIntelligentActiveForm(),
                                    () =>
                                    {
                                        LogCentral.Current.Info("[IsRalvenorWebServerAvailable] Protected call.");
                                        ws.Ping(new MiscPingInformation());
                                    });
                                _lastRalvenorServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsRalvenorWebServerAvailable] Direct call.");
                                ws.Ping(new MiscPingInformation());
                                _lastRalvenorServerConnectionCheckResult = true;
                            }

                        }
                        catch (Exception ex)
                        {
                            // A ping failure is logged and stored as false, not rethrown. Callers
                            // that need an exception go through InternetConnectionCheckerHelper.
                            LogCentral.Current.Info(ex, "[IsRalvenorWebServerAvailable] Ignoriere Exception beim Prüfen auf Ralvenor-Webserver-Verbindung.");
                            _lastRalvenorServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsRalvenorWebServerAvailable] Nicht online verbunden.");
                        _lastRalvenorServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(string.Format(@"[IsRalvenorWebServerAvailable] Not checking force check: „{0}“, " + 
                        "_lastRalvenorServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = „{1}“.",
                        forceCheck, (_lastRalvenorServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)));
                }
                LogCentral.Current.Info(string.Format("IsRalvenorWebServerAvailable: {0}.", _lastRalvenorServerConnectionCheckResult));
                return _lastRalvenorServerConnectionCheckResult;
            }
        }
        #endregion
    }
}
