/*
 * Carries the outcome of the finished IsUpdateAvailable call to the asynchronous caller.
 */
namespace NorvoFen.Main.ZetaUploader
{
    using System;
    using System.ComponentModel;

    /// <summary>The result of the asynchronous IsUpdateAvailable call of the upload web service.</summary>
    public class IsUpdateAvailableCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal IsUpdateAvailableCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                // Throws when the call failed or was cancelled, before the first result is cast to
                // bool.
                RaiseExceptionIfNecessary();
                return (bool)results[0];
            }
        }
    }
}
