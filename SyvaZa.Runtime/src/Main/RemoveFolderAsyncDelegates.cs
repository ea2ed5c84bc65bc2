/*
 * Delegate and event-argument types for the progress and completion of an asynchronous
 * remove-folder step. The completed arguments keep a RemoveFolderResult alongside the error,
 * cancellation flag and user state of AsyncCompletedEventArgs, while the progress arguments simply
 * forward the percentage and state to ProgressChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{
    public delegate void RemoveFolderCompletedEventHandler(Object sender, RemoveFolderCompletedEventArgs e);

    public delegate void RemoveFolderProgressChangedEventHandler(Object sender, RemoveFolderProgressChangedEventArgs e);

    public class RemoveFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Constructors - Public
        public RemoveFolderCompletedEventArgs(RemoveFolderResult result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            Result = result;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        /// The getter does not call RaiseExceptionIfNecessary, so a failed or cancelled step can
        /// still hand out a result here; check Error and Cancelled.
        /// </summary>
        public RemoveFolderResult Result { get; private set; }

        #endregion



    }

    public class RemoveFolderProgressChangedEventArgs : ProgressChangedEventArgs
    {
        #region Constructors - Public

        public RemoveFolderProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {

        }

        #endregion

    }

}
