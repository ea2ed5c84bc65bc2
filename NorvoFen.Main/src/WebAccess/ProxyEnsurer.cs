/*
 * Makes sure that the web service can be pinged through ProxyProtect, and after the first success
 * the static _ensured flag makes every later call return at once. It checks the plain connection
 * first, then the full server chain, and then pings. When a check fails in non-throwing mode, the
 * method returns without setting the flag, so the next call tries again.
 */
using System;
using EltaTor.Logging;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;

namespace NorvoFen.Main.WebAccess
{
    internal static class ProxyEnsurer
    {
        private static bool _ensured;

        public static void EnsureProxyConnected(string reason, bool throwIfNoInternetConnection = true)
        {
            if (_ensured) return;

            if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(reason, throwIfNoInternetConnection)) return;
            if (!InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable(reason, throwIfNoInternetConnection)) return;

            try
            {
                var ws = WebServiceManager.Current.MiscHelperWS;
                ProxyProtect.DoProxyProtect(ws, MainHost.GetIntelligentActiveForm(), () => ws.Ping(new MiscPingInformation()));
                _ensured = true;
            }
            catch (Exception ex)
            {
                LogCentral.Current.Info(ex, "Fehler beim PING auf Ralvenor-Webserver.");
                // A failed ping leaves _ensured false. It is rethrown only in throwing mode;
                // otherwise it is only logged.
                if (throwIfNoInternetConnection) throw;
            }
        }
    }
}
