/*
 * Turns the InternetConnectionChecker checks into guard calls. Each returns true when its level
 * reports a connection; otherwise it throws MustHaveInternetConnectionException carrying the
 * caller's reason, or returns false when throwIfNoInternetConnection is false.
 * CheckOrThrowIfNotConnected asks only the lowest level. CheckOrThrowRalvenorWebServerNotAvailable
 * asks the whole chain up to the web service ping, always with proxy protection allowed.
 */
namespace NorvoFen.Main.WebAccess
{
    internal static class InternetConnectionCheckerHelper
    {
        public static bool CheckOrThrowIfNotConnected(string reason, bool throwIfNoInternetConnection = true, bool forceCheck = false)
        {
            if (InternetConnectionChecker.IsConnectedToInternet(forceCheck))
            {
                // OK - connected.
                return true;
            }

            // Not connected at all.
            if (throwIfNoInternetConnection)
            {
                throw new MustHaveInternetConnectionException(reason);
            }

            return false;
        }

        public static bool CheckOrThrowRalvenorWebServerNotAvailable(string reason, bool throwIfNoInternetConnection = true, bool forceCheck = false)
        {
            if (InternetConnectionChecker.IsRalvenorWebServerAvailable(forceCheck))
            {
                // OK - connected.
                return true;
            }

            // Web server not available.
            if (throwIfNoInternetConnection)
            {
                throw new MustHaveInternetConnectionException(reason);
            }

            return false;
        }
    }
}
