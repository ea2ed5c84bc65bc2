/*
 * Delegate and event-argument types for the progress and completion of an asynchronous send-folder
 * step. The completed arguments hold a SendFolderResult together with the error, cancellation flag
 * and user state of AsyncCompletedEventArgs, and the progress arguments pass their percentage and
 * state straight to ProgressChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{
    public delegate void SendFolderCompletedEventHandler(Object sender, SendFolderCompletedEventArgs e);

    public delegate void SendFolderProgressChangedEventHandler(Object sender, SendFolderProgressChangedEventArgs e);
    public class SendFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Constructors - Public
        public SendFolderCompletedEventArgs(SendFolderResult result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            Result = result;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        /// The getter skips RaiseExceptionIfNecessary, so a failed or cancelled send can still be
        /// read here; test Error and Cancelled first.
        /// </summary>
        public SendFolderResult Result { get; private set; }

        #endregion



    }

    public class SendFolderProgressChangedEventArgs : ProgressChangedEventArgs
    {
        #region Constructors - Public

        public SendFolderProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {

        }

        #endregion

    }
}
