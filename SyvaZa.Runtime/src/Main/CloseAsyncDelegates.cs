/*
 * Delegate and event-argument types that report the progress and completion of an asynchronous
 * close step. The completed arguments wrap a CloseResult together with the error, cancellation
 * flag and user state kept by AsyncCompletedEventArgs; the progress arguments add nothing to
 * ProgressChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{
    public delegate void CloseCompletedEventHandler(Object sender, CloseCompletedEventArgs e);

    public delegate void CloseProgressChangedEventHandler(Object sender, CloseProgressChangedEventArgs e);

    public class CloseCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Constructors - Public
        public CloseCompletedEventArgs(CloseResult result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            Result = result;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        /// The getter does not call RaiseExceptionIfNecessary, so reading it after a failed or
        /// cancelled close raises nothing; check Error and Cancelled first.
        /// </summary>
        public CloseResult Result { get; private set; }

        #endregion

    }

    public class CloseProgressChangedEventArgs : ProgressChangedEventArgs
    {
        #region Constructors - Public

        public CloseProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {

        }

        #endregion

    }
}
