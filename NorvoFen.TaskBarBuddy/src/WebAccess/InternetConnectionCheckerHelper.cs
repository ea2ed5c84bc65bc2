/*
 * Wraps the two InternetConnectionChecker probes so that a failed check either returns false or
 * throws MustHaveInternetConnectionException carrying the caller's reason.
 */
namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal static class InternetConnectionCheckerHelper
    {
        public static bool CheckOrThrowIfNotConnected(string reason, bool throwIfNoInternetConnection = true, bool forceCheck = false)
        {
            if (InternetConnectionChecker.IsConnectedToInternet(forceCheck))
            {
                return true;
            }

            // With throwIfNoInternetConnection at its default of true, a failed check never
            // returns false, because the throw expression ends the call.
            return throwIfNoInternetConnection ? throw new MustHaveInternetConnectionException(reason) : false;
        }

        public static bool CheckOrThrowZetaWebServerNotAvailable(string reason, bool throwIfNoInternetConnection = true, bool forceCheck = false)
        {
            if (InternetConnectionChecker.IsZetaWebServerAvailable(forceCheck))
            {
                return true;
            }

            // A server failure throws the same exception type as a lost connection, so callers
            // cannot tell the two apart by type.
            return throwIfNoInternetConnection ? throw new MustHaveInternetConnectionException(reason) : false;
        }
    }
}
