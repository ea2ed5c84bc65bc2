/*
 * Wraps the finished asynchronous call's response array and hands out its first element, typed as
 * FormMailerScriptUrlInformation[], only once the call is known to have succeeded.
 */
using System;
using System.ComponentModel;

namespace NorvoFen.Main.MiscHelper
{
    /// <summary>The result of the asynchronous GetAllFormMailerScriptUrlInformations call of the misc web service.</summary>
    public class GetAllFormMailerScriptUrlInformationsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetAllFormMailerScriptUrlInformationsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public FormMailerScriptUrlInformation[] Result
        {
            get
            {
                // Throws if the call failed or was cancelled, so results is read only after
                // success.
                RaiseExceptionIfNecessary();
                return (FormMailerScriptUrlInformation[])results[0];
            }
        }
    }
}
