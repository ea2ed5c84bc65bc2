/*
 * Decides whether the machine can reach the network, a public web server, the host in ZetaUrl and
 * the backend web service, and caches each answer for two minutes. The four checks form a chain.
 * The web-service check first asks the ZetaUrl check, which asks the public-server check, which
 * asks the basic connection check. When a check is due, a failure at a lower level short-circuits
 * every level above it. All levels share one lock and pass forceCheck down, so forcing the top
 * check re-runs every level. The helper class turns a false answer into a
 * MustHaveInternetConnectionException, whose message is built from the caller's reason.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using NorvoFen.TaskBarBuddy.AppHost;
using EltaTor.Common;
using EltaTor.Logging;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    public static class InternetConnectionChecker
    {
        #region Private constants & fields -------------------------------------

        /// <summary>
        /// Every check method takes this lock. The checks call each other while holding it, which
        /// works because a C# lock is re-entrant on the same thread. It also serializes concurrent
        /// callers, so only one of these probes runs at a time.
        /// </summary>
        private static readonly object TypeLock = new object();

        /// <summary>
        /// Lifetime of each cached result. A check stamped at t is reused for calls before t+120 s.
        /// At exactly t+120 s the &lt;= test makes the next call probe again.
        /// </summary>
        private const int CheckEverySeconds = 120;

        /// <summary>
        /// Time of the last probe at each level. DateTime.MinValue means never checked, so the
        /// first call that reaches the timing test probes. EnsureNextCheckForced resets the
        /// timestamps to this value.
        /// </summary>
        private static DateTime _lastInternetConnectionCheck = DateTime.MinValue;
        private static DateTime _lastZetaServerConnectionCheck = DateTime.MinValue;
        private static DateTime _lastWwwGoogleDeServerConnectionCheck = DateTime.MinValue;
        private static DateTime _lastWwwNorvoFenComServerConnectionCheck = DateTime.MinValue;

        /// <summary>
        /// Cached outcomes, returned while the matching timestamp is within CheckEverySeconds; each
        /// starts as false.
        /// </summary>
        private static bool _lastInternetConnectionCheckResult;
        private static bool _lastZetaServerConnectionCheckResult;
        private static bool _lastWwwGoogleDeServerConnectionCheckResult;
        private static bool _lastWwwNorvoFenComServerConnectionCheckResult;

        private const string GoogleUrl = "http://www.google.de";
        private const string ZetaUrl = "https://backend.vendor-site.example";
#endregion -----------------------------------------------------------------------

        #region PInvoke --------------------------------------------------------

        /// <summary>
        /// Win32 call that returns whether the system reports an internet connection. The flags
        /// written to description are not used here, and reservedValue is passed as 0.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

#endregion -----------------------------------------------------------------------

        /// <summary>
        /// Resets all four timestamps so the next call of each check probes regardless of the
        /// cache. The cached results stay in place until a probe overwrites them, and this method
        /// does not take TypeLock.
        /// </summary>
        public static void EnsureNextCheckForced()
        {
            _lastInternetConnectionCheck = DateTime.MinValue;
            _lastZetaServerConnectionCheck = DateTime.MinValue;
            _lastWwwGoogleDeServerConnectionCheck = DateTime.MinValue;
            _lastWwwNorvoFenComServerConnectionCheck = DateTime.MinValue;
        }

        /// <summary>
        /// Read from the simulateOffline app setting on every access and converted with
        /// ConvertHelper.ToBoolean.
        /// </summary>
        private static bool simulateOffline
        {
            get
            {
                return ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["simulateOffline"]);
            }
        }

        /// <summary>
        /// Lowest level of the chain. It first asks the Win32 connection state, and only when that
        /// reports offline does it try opening a web page. Callers higher up pass their forceCheck
        /// through to here.
        /// </summary>
        public static bool IsConnectedToInternet(bool forceCheck = false)
        {
            lock (TypeLock)
            {
                // A simulated offline state returns false at once without touching the cache or
                // the timestamp. Once the setting is cleared, the earlier cached state is used
                // again until it expires.
                if (simulateOffline)
                {
                    LogCentral.Current.Info(string.Format("IsConnectedToInternet: {0}.", false));

                    return false;
                }

                // Probes when forced or when the last probe is at least 120 seconds old; otherwise
                // the cached result below is returned.
                if (forceCheck || _lastInternetConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    // The timestamp is set before probing, so a failed or slow probe still counts
                    // as a check, and its result is reused for the next 120 seconds.
                    _lastInternetConnectionCheck = DateTime.Now;

                    int description;
                    // A true answer here is accepted as online without any HTTP request.
                    if (InternetGetConnectedState(out description, 0))
                    {
                        _lastInternetConnectionCheckResult = true;
                    }
                    else
                    {
                        // InternetGetConnectedState kann fehlschlagen, obwohl man online ist.
                        // Deshalb zusätzlich direkt per HTTP-GET prüfen.

                        try
                        {
                            // Merely opening the response stream counts as online; the content is
                            // never read, and the using blocks close the stream and the client.
                            // Any exception from creating the client or opening the stream goes to
                            // the catch and yields false.
                            using (var client = WebServiceManager.Current.NewWebClient())
                            {
                                using (var stream = client.OpenRead("http://www.vendor-site.example"))
                                {
                                    _lastInternetConnectionCheckResult = true;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // The failure is logged at Info level and stored as false, not
                            // rethrown.
                            LogCentral.Current.Info(exc, "Ignoriere Exception beim Prüfen auf Internet-Verbindung.");

                            _lastInternetConnectionCheckResult = false;
                        }
                    }
                }

                // The result is logged on every call, whether it is fresh or cached.
                LogCentral.Current.Info(string.Format("IsConnectedToInternet: {0}.", _lastInternetConnectionCheckResult));

                return _lastInternetConnectionCheckResult;
            }
        }

        /// <summary>
        /// Second level: true only when the basic connection check passes and a GET to GoogleUrl
        /// opens. With allowProxyProtect, the request runs inside ProxyProtect.DoProxyProtect
        /// together with the form from TaskBarBuddyHost.GetIntelligentActiveForm. Otherwise it is a
        /// plain request.
        /// </summary>
        public static bool IsAnyPublicHttpAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Enter.");

                if (forceCheck || _lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpAvailable] About to check.");

                    // The timestamp is set before the nested check runs, so when
                    // IsConnectedToInternet returns false this level also keeps false for the full
                    // interval.
                    _lastWwwGoogleDeServerConnectionCheck = DateTime.Now;

                    // That check has its own cache: with forceCheck false, a basic check less than
                    // 120 seconds old is reused rather than repeated.
                    if (IsConnectedToInternet(forceCheck))
                    {
                        try
                        {
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Proxy protect.");

                                using (var client = WebServiceManager.Current.NewWebClient())
                                {
                                    // The request is the callback handed to DoProxyProtect along
                                    // with the client and the active form. The flag below is set
                                    // only after that call returns.
                                    ProxyProtect.DoProxyProtect(client, TaskBarBuddyHost.GetIntelligentActiveForm(), () =>
                                    {
                                        LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Protected call.");

                                        using (var stream = client.OpenRead(GoogleUrl))
                                        {
                                            _lastInternetConnectionCheckResult = true;
                                        }
                                    });
                                }

                                // Reached only if DoProxyProtect returns without throwing. An
                                // exception from it or from the request goes to the catch and
                                // stores false.
                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Direct call.");

                                using (var client = WebServiceManager.Current.NewWebClient())
                                {
                                    using (var stream = client.OpenRead(GoogleUrl))
                                    {
                                        _lastInternetConnectionCheckResult = true;
                                    }
                                }

                                _lastWwwGoogleDeServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            // Every failure at this level, including one raised by ProxyProtect,
                            // is logged and turned into false.
                            LogCentral.Current.Info(exc, "[IsAnyPublicHttpAvailable] Ignoriere Exception beim Prüfen auf http://www.google.de-Webserver-Verbindung.");

                            _lastWwwGoogleDeServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsAnyPublicHttpAvailable] Nicht online verbunden.");

                        _lastWwwGoogleDeServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    // Cache hit: nothing is probed, and the previously stored result is returned
                    // below.
                    LogCentral.Current.Info(string.Format("[IsAnyPublicHttpAvailable] Not checking force check: „{0}“, " +
                                                          "_lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = „{1}“.",
                                                          forceCheck,
                                                          _lastWwwGoogleDeServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now));
                }

                LogCentral.Current.Info(string.Format("IsAnyPublicHttpAvailable: {0}.", _lastWwwGoogleDeServerConnectionCheckResult));

                return _lastWwwGoogleDeServerConnectionCheckResult;
            }
        }

        /// <summary>
        /// Third level: requires the public-server check with the same flags, then a successful GET
        /// to ZetaUrl. It follows the same proxy and direct branches as IsAnyPublicHttpAvailable.
        /// </summary>
        public static bool IsAnyPublicHttpZetaAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Enter.");

                if (forceCheck || _lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] About to check.");

                    // As in the lower levels, stamping first means a failed nested check also
                    // fixes this level at false for 120 seconds.
                    _lastWwwNorvoFenComServerConnectionCheck = DateTime.Now;

                    // allowProxyProtect is passed down, so a forced check with it true goes
                    // through DoProxyProtect twice, once for each host.
                    if (IsAnyPublicHttpAvailable(forceCheck, allowProxyProtect))
                    {
                        try
                        {
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Proxy protect.");

                                using (var client = WebServiceManager.Current.NewWebClient())
                                {
                                    ProxyProtect.DoProxyProtect(client, TaskBarBuddyHost.GetIntelligentActiveForm(), () =>
                                    {
                                        LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Protected call.");

                                        using (var stream = client.OpenRead(ZetaUrl))
                                        {
                                            _lastInternetConnectionCheckResult = true;
                                        }
                                    });
                                }

                                // Set only after DoProxyProtect returns normally.
                                _lastWwwNorvoFenComServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Direct call.");

                                using (var client = WebServiceManager.Current.NewWebClient())
                                {
                                    using (var stream = client.OpenRead(ZetaUrl))
                                    {
                                        _lastInternetConnectionCheckResult = true;
                                    }
                                }

                                _lastWwwNorvoFenComServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            LogCentral.Current.Info(exc, "[IsAnyPublicHttpZetaAvailable] Ignoriere Exception beim Prüfen auf https://backend.vendor-site.example-Webserver-Verbindung.");

                            _lastWwwNorvoFenComServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsAnyPublicHttpZetaAvailable] Nicht online verbunden.");

                        _lastWwwNorvoFenComServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(string.Format("[IsAnyPublicHttpZetaAvailable] Not checking force check: „{0}“, " +
                                                          "_lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = „{1}“.",
                                                          forceCheck,
                                                          _lastWwwNorvoFenComServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now));
                }

                LogCentral.Current.Info(string.Format("IsAnyPublicHttpZetaAvailable: {0}.", _lastWwwNorvoFenComServerConnectionCheckResult));

                return _lastWwwNorvoFenComServerConnectionCheckResult;
            }
        }

        /// <summary>
        /// Top level: after the host checks pass, it calls the backend web service's CallFunction
        /// with a single Function=Ping pair plus environment info. The reply is ignored, and the
        /// service counts as available whenever the call returns without an exception.
        /// </summary>
        public static bool IsZetaWebServerAvailable(bool forceCheck = false, bool allowProxyProtect = true)
        {
            lock (TypeLock)
            {
                LogCentral.Current.Info("[IsZetaWebServerAvailable] Enter.");

                if (forceCheck || _lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now)
                {
                    LogCentral.Current.Info("[IsZetaWebServerAvailable] About to check.");

                    _lastZetaServerConnectionCheck = DateTime.Now;

                    // Forcing this level forces every level below it, because forceCheck flows
                    // through the whole chain.
                    if (IsAnyPublicHttpZetaAvailable(forceCheck, allowProxyProtect))
                    {
                        // The web-service object is fetched only after the host checks have
                        // passed.
                        var ws = WebServiceManager.Current.BuddyCommunicationWS;

                        try
                        {
                            if (allowProxyProtect)
                            {
                                LogCentral.Current.Info("[IsZetaWebServerAvailable] Proxy protect.");
                                // Unlike the host checks, the service object itself is handed to
                                // DoProxyProtect rather than a fresh web client.
                                ProxyProtect.DoProxyProtect(ws, TaskBarBuddyHost.GetIntelligentActiveForm(), () =>
                                {
                                    LogCentral.Current.Info("[IsZetaWebServerAvailable] Protected call.");

                                    // The request body holds one name/value pair selecting the
                                    // Ping function, plus an environment snapshot from
                                    // SafeEnviornmentHelper that is built anew on each probe.
                                    ws.CallFunction(new BackendCommunication.NorvoFenBuddyFunctionCallInput
                                    {
                                        Data = new[] { new BackendCommunication.NorvoFenBuddyPair { Name = "Function", Value = "Ping" } },
                                        EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation()
                                    });
                                });

                                _lastZetaServerConnectionCheckResult = true;
                            }
                            else
                            {
                                LogCentral.Current.Info("[IsZetaWebServerAvailable] Direct call.");

                                ws.CallFunction(new BackendCommunication.NorvoFenBuddyFunctionCallInput
                                                {
                                                    Data = new[] {new BackendCommunication.NorvoFenBuddyPair {Name = "Function", Value = "Ping"}},
                                                    EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation()
                                                });

                                _lastZetaServerConnectionCheckResult = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            // Any exception from the ping is logged and stored as false.
                            LogCentral.Current.Info(exc, "[IsZetaWebServerAvailable] Ignoriere Exception beim Prüfen auf Backend-Webserver-Verbindung.");
                            _lastZetaServerConnectionCheckResult = false;
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info("[IsZetaWebServerAvailable] Nicht online verbunden.");
                        _lastZetaServerConnectionCheckResult = false;
                    }
                }
                else
                {
                    LogCentral.Current.Info(string.Format("[IsZetaWebServerAvailable] Not checking force check: „{0}“, " +
                                                          "_lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now = „{1}“.",
                                                          forceCheck,
                                                          _lastZetaServerConnectionCheck.AddSeconds(CheckEverySeconds) <= DateTime.Now));
                }

                LogCentral.Current.Info(string.Format("IsZetaWebServerAvailable: {0}.", _lastZetaServerConnectionCheckResult));

                return _lastZetaServerConnectionCheckResult;
            }
        }        
    }

    /// <summary>
    /// Turns the boolean checks into guard calls. Each returns true when the target is available.
    /// Otherwise it throws MustHaveInternetConnectionException with the given reason, or returns
    /// false when throwing is turned off.
    /// </summary>
    internal static class InternetConnectionCheckerHelper
    {
        public static bool CheckOrThrowIfNotConnected(string reason, bool throwIfNoInternetConnection = true, bool forceCheck = false)
        {
            // The || short-circuits, so the throw expression is evaluated only when the check
            // returned false. The ternary's false branch is what lets callers opt out of throwing.
            return InternetConnectionChecker.IsConnectedToInternet(forceCheck) ||
                   // ReSharper disable once SimplifyConditionalTernaryExpression
                   (throwIfNoInternetConnection ? throw new MustHaveInternetConnectionException(reason) : false);
        }

        /// <summary>
        /// Only forceCheck is forwarded, so allowProxyProtect keeps its default of true and any
        /// probe triggered here takes the proxy-protected branches.
        /// </summary>
        public static bool CheckOrThrowZetaWebServerNotAvailable(string reason, bool throwIfNoInternetConnection = true, bool forceCheck = false)
        {
            return InternetConnectionChecker.IsZetaWebServerAvailable(forceCheck) ||
                   // ReSharper disable once SimplifyConditionalTernaryExpression
                   (throwIfNoInternetConnection ? throw new MustHaveInternetConnectionException(reason) : false);
        }
    }

    /// <summary>
    /// Carries the caller's reason and builds the user-facing Message from it. Reason survives
    /// serialization through GetObjectData and the protected constructor.
    /// </summary>
    [Serializable]
    public class MustHaveInternetConnectionException : Exception
    {
        #region Construction & Destruction -------------------------------------

        /// <summary>
        /// Erzeugt die Exception mit einer Begründung.
        /// </summary>
        /// <param name="reason">Begründung, warum eine Internet-Verbindung benötigt wird.</param>
        public MustHaveInternetConnectionException(string reason)
        {
            // The base Exception gets no message; the Message override produces it from Reason.
            Reason = reason;
        }

        /// <summary>
        /// Initializes a new instance of the Exception class with serialized data.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        protected MustHaveInternetConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the value under the same key GetObjectData writes, so both must keep using
            // nameof(Reason).
            Reason = info.GetString(nameof(Reason));
        }

        #endregion -----------------------------------------------------------------------

        #region Public properties ----------------------------------------------

        public string Reason { get; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Added after the base data so the serialization constructor can restore it.
            info.AddValue(nameof(Reason), Reason);
        }

        /// <summary>
        /// When overridden in a derived class, gets a message that describes the current exception.
        /// </summary>
        /// <returns>
        /// The error message that explains the reason for the exception, or an empty string("").
        /// </returns>
        public override string Message
        {
            get
            {
                // A null or empty reason gives the generic default sentence. A whitespace-only
                // reason passes this test, and the message becomes the prefix followed by the
                // empty string from make.
                if (string.IsNullOrEmpty(Reason))
                {
                    return "Sie müssen mit dem Internet verbunden sein.";
                }

                // A reason that already reads as a sentence is shown alone; for example, "Zum
                // Laden der Daten wird Internet benötigt." has seven words and a final period, so
                // it is returned verbatim. Anything else is appended to the generic prefix.
                var fullSentence = isFullSentence(Reason);
                return fullSentence ? 
                    Reason :
                    "Sie müssen mit dem Internet verbunden sein: " + make(Reason);
            }
        }

        #endregion -----------------------------------------------------------------------

        #region Private helpers ------------------------------------------------

        /// <summary>
        /// A reason counts as a full sentence when it ends with a period and has at least five
        /// whitespace-separated words. Trailing whitespace after the period fails the EndsWith
        /// test, because the text is trimmed only for the word count.
        /// </summary>
        private static bool isFullSentence(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason))
                return false;

            if (!reason.EndsWith("."))
                return false;

            var words = Regex.Split(reason.Trim(), @"\s+");
            return words.Length >= 5;
        }

        private static string make(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason))
                return string.Empty;

            // Normalizes the ending to exactly one period: "Update laden..." is trimmed to "Update
            // laden", and the result is "Update laden.".
            reason = reason.Trim().TrimEnd('.').Trim();
            return reason + ".";
        }
        #endregion -----------------------------------------------------------------------        
    }
}
