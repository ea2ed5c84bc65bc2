/*
 * Answers four questions, each cached for 120 seconds: whether the machine is online, whether a
 * public web address answers, whether the backend's web address answers, and whether the backend
 * service answers a Ping call. The checks form a chain, from the service check down to the
 * connection check, and a level probes only when the level beneath it reports true. They share one
 * lock and keep their own last-check time and last result in static fields. A probe that throws is
 * logged and stored as false rather than passed on.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    /// <summary>
    /// Static and process-wide: every caller sees the same cached results, and a forced check by
    /// one caller refreshes them for all.
    /// </summary>
    public static class InternetConnectionChecker
    {
        /// <summary>
        ///     Überprüft das aktuell definierte Backend-Webservice auf Erreichbarkeit.
        /// </summary>
        public static bool IsZetaWebServerAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            // The nested checks take the same lock again on the same thread, which C# monitors
            // allow. The whole chain therefore runs as one unit, and concurrent callers wait until
            // it ends.
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsZetaWebServerAvailable] Enter.");
                // Worked timing: a check at second 0 stores that time. A call at second 90
                // compares 120 <= 90, which is false, and returns the stored result; from second
                // 120 on it probes again. MinValue as the start time makes the first call probe.
                if (forceCheck || _lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsZetaWebServerAvailable] About to check.");

                    // The time is stored before probing, so a failed or slow probe still counts as
                    // a check and is not repeated within 120 seconds unless forced.
                    _lastZetaServerConnectionCheck = DateTime.Now;

                    // forceCheck and allowProxyProtect are passed down the chain, so a forced
                    // service check also forces the address and connection checks beneath it.
                    if (IsAnyPublicHttpZetaAvailable(forceCheck, allowProxyProtect))
                    {
                        NorvoFenBuddyCommunication ws =
                            WebServiceManager.Current.BuddyCommunicationWS;
                        try
                        {
                            // With allowProxyProtect the Ping runs inside
                            // ProxyProtect.DoProxyProtect, which is given the currently active
                            // form. The result becomes true once that call returns without
                            // throwing.
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsZetaWebServerAvailable] Proxy protect.");
                                ProxyProtect.DoProxyProtect(ws,
                                    TaskBarBuddyHost.GetIntelligentActiveForm(),
                                    delegate
                                    {
                                        LogCentral.Current.Info("[IsZetaWebServerAvailable] Protected call.");
                                        // The service is sent one name/value pair, Function=Ping,
                                        // with the environment information. Its answer is not
                                        // read; only whether the call throws decides the result.
                                        ws.CallFunction(
                                            new NorvoFenBuddyFunctionCallInput
                                            {
                                                Data =
                                                    new[]
                                                    {
                                                        new NorvoFenBuddyPair
                                                        {Name = @"Function", Value = "Ping"}
                                                        ,
                                                    },
                                                EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation(),
                                            });
                                    });
                                _lastZetaServerConnectionCheckResult = true;
                            }
                            else
                            {
                                // The same Ping as above, sent with no form and no ProxyProtect
                                // involved.
                                LogCentral.Current.Info("[IsZetaWebServerAvailable] Direct call.");
                                ws.CallFunction(
                                    new NorvoFenBuddyFunctionCallInput
                                    {
                                        Data =
                                            new[]
                                            {
                                                new NorvoFenBuddyPair
                                                {Name = @"Function", Value = "Ping"}
                                                ,
                                            },
                                        EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation(),
                                    });
                                _lastZetaServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the Ping, whether network or service, is logged
                            // at Info level and gives false until the next probe.
                            LogCentral.Current.Info(ex,
                                @"[IsZetaWebServerAvailable] Ignoriere Exception beim Prüfen auf Backend-Webserver-Verbindung.");
                            _lastZetaServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsZetaWebServerAvailable] Nicht online verbunden.");
                        // Without a reachable backend address the service call is not attempted.
                        _lastZetaServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    // Cached path: nothing is probed, only the reason is logged, and the stored
                    // result is returned, even one set by another caller's forced check.
                    LogCentral.Current.Info(
                        $"[IsZetaWebServerAvailable] Not checking force check: '{forceCheck}', _lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = '{_lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now}'.");
                }

                LogCentral.Current.Info($"IsZetaWebServerAvailable: {_lastZetaServerConnectionCheckResult}.");
                return _lastZetaServerConnectionCheckResult;
            }
        }

        /// <summary>
        ///     Forcir für next Check
        /// </summary>
        public static void EnsureNextCheckForced()
        {
            // Resets all four times to MinValue, so the next call of each check probes. The stored
            // results stay and are still reported by any level that a later chain does not reach.
            _lastInternetConnectionCheck = DateTime.MinValue;
            _lastZetaServerConnectionCheck = DateTime.MinValue;
            _lastWwwGoogleDeServerConnectionCheck = DateTime.MinValue;
            _lastWwwNorvoFenComServerConnectionCheck = DateTime.MinValue;
        }

        /// <summary>
        ///     Soll ein Offline-Betrieb simuliert werden?
        /// </summary>
        private static bool simulateOffline => ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["simulateOffline"]);

        /// <summary>
        ///     Überprüft, ob das System online mit dem Internet verbunden ist.
        /// </summary>
        public static bool IsConnectedToInternet(bool forceCheck = false)
        {
            lock (TypeLock)
            {
                // When the simulateOffline app setting converts to true, this returns false
                // without probing or touching its cache. The upper checks call this one when they
                // probe, so they then store false too.
                if (simulateOffline)
                {
                    LogCentral.Current.Info($"IsConnectedToInternet: {false}.");
                    return false;
                }

                // Same 120-second rule as the other checks, on its own time field.
                if (forceCheck || _lastInternetConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    _lastInternetConnectionCheck = DateTime.Now;
                    // WinINet's state is tried first. Only when it reports no connection, or is
                    // missing, is a real request sent to the connection check address.
                    if (winInetConnectedState())
                    {
                        _lastInternetConnectionCheckResult = true;
                    }
                    else
                    {
                        try
                        {
                            // Opening the response stream is the whole test, and the using closes
                            // it unread. DNS failures, timeouts and HTTP error statuses throw and
                            // end in the catch.
                            using (var wc = WebServiceManager.Current.NewWebClient())
                            using (wc.OpenRead(ConnectionCheckUrl))
                            {
                                _lastInternetConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Info(ex,
                                @"Ignoriere Exception beim Prüfen auf Internet-Verbindung.");
                            _lastInternetConnectionCheckResult = false;
                        }
                    }
                }

                LogCentral.Current.Info($"IsConnectedToInternet: {_lastInternetConnectionCheckResult}.");
                return _lastInternetConnectionCheckResult;
            }
        }

        /// <summary>
        ///     Überprüft auf Verbindung mit irgendeiner Web-Adresse (weil manchmal Proxy den Zugriff einschränkt).
        /// </summary>
        public static bool IsAnyPublicHttpAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            // Shares the lock with the other checks, so the nested IsConnectedToInternet call
            // re-enters it on the same thread.
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Enter.");
                // This window is separate from the connection check's. While this result is
                // cached, the connection check beneath it is not called at all.
                if (forceCheck || _lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpAvailable] About to check.");

                    _lastWwwGoogleDeServerConnectionCheck = DateTime.Now;

                    // A forced call probes the connection too; a non-forced call may get the
                    // connection check's cached answer.
                    if (IsConnectedToInternet(forceCheck))
                    {
                        try
                        {
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Proxy protect.");
                                // The client is created outside the delegate and disposed only
                                // after DoProxyProtect returns, so the delegate's request uses the
                                // same client that DoProxyProtect was given.
                                using (var webClient = WebServiceManager.Current.NewWebClient())
                                {
                                    ProxyProtect.DoProxyProtect(webClient,
                                        TaskBarBuddyHost.GetIntelligentActiveForm(), delegate
                                        {
                                            LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Protected call.");
                                            // Opening the public check address is the whole test;
                                            // the body is never read.
                                            using (webClient.OpenRead(GoogleUrl))
                                            {
                                                _lastInternetConnectionCheckResult = true;
                                            }
                                        });
                                }
                                // Reached only when DoProxyProtect returns normally. An exception
                                // from it or from the request goes to the catch and gives false.
                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Direct call.");
                                using (var wc = WebServiceManager.Current.NewWebClient())
                                using (wc.OpenRead(GoogleUrl))
                                {
                                    _lastInternetConnectionCheckResult = true;
                                }
                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The address is included in the log text, so the log shows which URL
                            // the setting resolved to.
                            LogCentral.Current.Info(ex,
                                $"[IsAnyPublicHttpAvailable] Ignoriere Exception beim Prüfen auf {GoogleUrl}-Webserver-Verbindung.");
                            _lastWwwGoogleDeServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Nicht online verbunden.");
                        // With no connection the public address is not requested.
                        _lastWwwGoogleDeServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(
                        $"[IsAnyPublicHttpAvailable] Not checking force check: '{forceCheck}', " +
                        $"_lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = '{_lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now}'.");
                }

                LogCentral.Current.Info($"IsAnyPublicHttpAvailable: {_lastWwwGoogleDeServerConnectionCheckResult}.");
                return _lastWwwGoogleDeServerConnectionCheckResult;
            }
        }

        /// <summary>
        ///     Überprüft auf Verbindung mit der Backend-Web-Adresse (weil manchmal Proxy den Zugriff einschränkt).
        /// </summary>
        public static bool IsAnyPublicHttpZetaAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Enter.");
                // One level up from the public-address check: that check runs first, then the
                // backend address is opened. A true result therefore means both a public site and
                // the backend host answered an HTTP request.
                if (forceCheck ||
                    _lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] About to check.");

                    _lastWwwNorvoFenComServerConnectionCheck = DateTime.Now;

                    if (IsAnyPublicHttpAvailable(forceCheck, allowProxyProtect))
                    {
                        try
                        {
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Proxy protect.");
                                using (var webClient = WebServiceManager.Current.NewWebClient())
                                {
                                    ProxyProtect.DoProxyProtect(webClient,
                                        TaskBarBuddyHost.GetIntelligentActiveForm(), delegate
                                        {
                                            LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Protected call.");
                                            // Opening the backend address tests only its web
                                            // server. The SOAP service itself is tested by the
                                            // Ping in IsZetaWebServerAvailable.
                                            using (webClient.OpenRead(ZetaUrl))
                                            {
                                                _lastInternetConnectionCheckResult = true;
                                            }
                                        });
                                }
                                // Set only after the protected request returned without an
                                // exception.
                                _lastWwwNorvoFenComServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Direct call.");
                                using (var wc = WebServiceManager.Current.NewWebClient())
                                using (wc.OpenRead(ZetaUrl))
                                {
                                    _lastInternetConnectionCheckResult = true;
                                }
                                _lastWwwNorvoFenComServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogCentral.Current.Info(ex,
                                $"[IsAnyPublicHttpZetaAvailable] Ignoriere Exception beim Prüfen auf {ZetaUrl}-Webserver-Verbindung.");
                            // A failed backend request is stored as false for the next 120 seconds
                            // and makes a non-forced IsZetaWebServerAvailable skip its Ping until
                            // then.
                            _lastWwwNorvoFenComServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Nicht online verbunden.");
                        // Reached when the public-address check is false, so the backend host is
                        // not contacted.
                        _lastWwwNorvoFenComServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(
                        $"[IsAnyPublicHttpZetaAvailable] Not checking force check: '{forceCheck}', " +
                        $"_lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = '{_lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now}'.");
                }

                LogCentral.Current.Info($"IsAnyPublicHttpZetaAvailable: {_lastWwwNorvoFenComServerConnectionCheckResult}.");
                return _lastWwwNorvoFenComServerConnectionCheckResult;
            }
        }

        // Each address is a setting of the same name (app.config, command line) where one names it.
        private static string ConnectionCheckUrl => checkUrl("connectionCheckUrl", @"http://www.product-site.example");
        /// <summary>
        /// Evaluated anew on every use through checkUrl, as are the other two addresses.
        /// </summary>
        private static string GoogleUrl => checkUrl("publicHttpCheckUrl", @"http://www.google.de");
        private static string ZetaUrl => checkUrl("makerHttpCheckUrl", @"https://backend.product-site.example");
        /// <summary>
        /// The 120 seconds apply to each of the four checks separately; forceCheck or
        /// EnsureNextCheckForced bypasses them.
        /// </summary>
        private const int CheckEverySeconds = 120;
        /// <summary>
        /// A single lock for all four checks, so the nested calls need no second lock and cannot
        /// deadlock against each other.
        /// </summary>
        private static readonly object TypeLock = new object();
        /// <summary>
        /// MinValue start times make the first call of each check probe; the bool result fields
        /// start as false.
        /// </summary>
        private static DateTime _lastInternetConnectionCheck = DateTime.MinValue;
        private static bool _lastInternetConnectionCheckResult;
        private static DateTime _lastZetaServerConnectionCheck = DateTime.MinValue;
        private static bool _lastZetaServerConnectionCheckResult;
        private static DateTime _lastWwwGoogleDeServerConnectionCheck = DateTime.MinValue;
        private static bool _lastWwwGoogleDeServerConnectionCheckResult;
        private static DateTime _lastWwwNorvoFenComServerConnectionCheck = DateTime.MinValue;
        private static bool _lastWwwNorvoFenComServerConnectionCheckResult;

        /// <summary>
        /// Win32 call: description receives connection flags, which are unused here, and the
        /// reserved value must be 0.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        private static string checkUrl(string settingName, string defaultUrl)
        {
            // The stored setting is converted to a string, with null when it is missing.
            var url = ConvertHelper.ToString(PersistanceHelper.RestoreValue(settingName, null), null);
            // A null or empty setting falls back to the built-in default address.
            return string.IsNullOrEmpty(url) ? defaultUrl : url;
        }

        /// <summary>Where there is no WinINet (mono), the HTTP request decides.</summary>
        private static bool winInetConnectedState()
        {
            try
            {
                // The flags are discarded; only the returned bool is used.
                return InternetGetConnectedState(out _, 0);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }
    }
}
