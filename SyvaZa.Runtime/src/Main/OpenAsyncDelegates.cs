/*
 * Delegate and event-argument types that report the progress and completion of an asynchronous
 * open step. The completed arguments hold an OpenResult next to the error, cancellation flag and
 * user state of AsyncCompletedEventArgs; the progress arguments add nothing to
 * ProgressChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{
    public delegate void OpenCompletedEventHandler(Object sender, OpenCompletedEventArgs e);

    public delegate void OpenProgressChangedEventHandler(Object sender, OpenProgressChangedEventArgs e);

    public class OpenCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Constructors - Public
        public OpenCompletedEventArgs(OpenResult result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            Result = result;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        /// Set once in the constructor. The getter skips RaiseExceptionIfNecessary, so callers must
        /// test Error and Cancelled themselves.
        /// </summary>
        public OpenResult Result { get; private set; }

        #endregion

    }

    public class OpenProgressChangedEventArgs : ProgressChangedEventArgs
    {
        #region Constructors - Public

        public OpenProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {

        }

        #endregion

    }
}
