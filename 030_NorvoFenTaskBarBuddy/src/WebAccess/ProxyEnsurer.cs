/*
 * Makes sure a backend ping has succeeded once. It runs the connection guard, then the backend
 * availability guard, then pings the backend web service through DoProxyProtect. On success it
 * sets a static flag, so later calls return at once. Failures are logged and rethrown only when
 * throwIfNoInternetConnection is true.
 */
using System;
using EltaTor.Logging;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.BackendCommunication;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal static class ProxyEnsurer
    {
        /// <summary>
        /// Set only after a successful ping and never reset here, so a failed attempt leaves it
        /// false and the next call tries again.
        /// </summary>
        private static bool _ensured;

        public static void EnsureProxyConnected(string reason, bool throwIfNoInternetConnection = true)
        {
            if (_ensured)
                return;

            if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(reason, throwIfNoInternetConnection))
                return;

            // This guard may already have pinged as part of its own cached check; the explicit
            // ping below runs either way.
            if (!InternetConnectionCheckerHelper.CheckOrThrowZetaWebServerNotAvailable(reason, throwIfNoInternetConnection))
                return;

            try
            {
                var ws = WebServiceManager.Current.BuddyCommunicationWS;

                ProxyProtect.DoProxyProtect(ws, 
                                            TaskBarBuddyHost.GetIntelligentActiveForm(), 
                                            () => ws.CallFunction(new NorvoFenBuddyFunctionCallInput
                                                                  {
                                                                      Data = new[] { new NorvoFenBuddyPair { Name = "Function", Value = "Ping" } },
                                                                      EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation()
                                                                  }));

                _ensured = true;
            }
            catch (Exception exc)
            {
                LogCentral.Current.Info(exc, "Fehler beim PING auf Backend-Webserver.");

                if (throwIfNoInternetConnection)
                    throw;
            }
        }
    }
}
