/*
 * Wraps the finished asynchronous call's response array and hands out its first element as a
 * string array, only once the call is known to have succeeded.
 */
using System;
using System.ComponentModel;

namespace NorvoFen.Main.MiscHelper
{
    /// <summary>The result of the asynchronous GetAllFormMailerScriptUrls call of the misc web service.</summary>
    public class GetAllFormMailerScriptUrlsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetAllFormMailerScriptUrlsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string[] Result
        {
            get
            {
                // Throws when the call failed or was cancelled, before results is touched.
                RaiseExceptionIfNecessary();
                return (string[])results[0];
            }
        }
    }
}
