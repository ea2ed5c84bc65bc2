/*
 * Runs a ping of the backend web service once per process, and only after the internet and server
 * checks succeed. A successful ping sets a static flag, so later calls return at once. The ping
 * runs through ProxyProtect.DoProxyProtect with the active form as owner. It sends a CallFunction
 * request whose single data pair names the function Ping and carries the environment information
 * from SafeEnviornmentHelper.
 */
using System;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.RuntimeTaskBarBuddy;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.Web_References;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal static class ProxyEnsurer
    {
        /// <summary>
        /// Set only after the ping returns without an exception. A failed or skipped attempt leaves
        /// it false, so the next call tries again.
        /// </summary>
        private static bool _ensured;

        /// <summary>
        ///     Stellt sicher, dass die Proxy-Konfiguration korrekt gesetzt wird.
        /// </summary>
        public static void EnsureProxyConnected(string reason, bool throwIfNoInternetConnection = true)
        {
            if (_ensured)
            {
                return;
            }

            // When throwing is disabled, a failed check returns quietly and leaves _ensured false.
            if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(reason, throwIfNoInternetConnection))
            {
                return;
            }

            if (!InternetConnectionCheckerHelper.CheckOrThrowZetaWebServerNotAvailable(reason, throwIfNoInternetConnection))
            {
                return;
            }

            try
            {
                NorvoFenBuddyCommunication ws = WebServiceManager.Current.BuddyCommunicationWS;
                ProxyProtect.DoProxyProtect(ws,
                    TaskBarBuddyHost.GetIntelligentActiveForm(),
                    delegate
                    {
                        ws.CallFunction(
                            new NorvoFenBuddyFunctionCallInput
                            {
                                Data =
                                    new[]
                                    {
                                        new NorvoFenBuddyPair
                                        {Name = @"Function", Value = "Ping"},
                                    },
                                EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation(),
                            });
                    });
                // Reached only when DoProxyProtect returns normally, so a ping that threw never
                // marks the proxy as ensured.
                _ensured = true;
            }
            catch (Exception ex)
            {
                // Logged at Info level. The bare throw rethrows with the original stack, but only
                // when the caller asked for exceptions.
                LogCentral.Current.Info(ex, @"Fehler beim PING auf Backend-Webserver.");

                if (throwIfNoInternetConnection)
                {
                    throw;
                }
            }
        }
    }
}
