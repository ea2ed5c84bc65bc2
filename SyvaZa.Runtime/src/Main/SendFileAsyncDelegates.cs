/*
 * Delegate and event-argument types that report the progress and completion of an asynchronous
 * send-file step. The completed arguments carry a SendFileResult with the error, cancellation flag
 * and user state kept by AsyncCompletedEventArgs; the progress arguments add nothing beyond
 * ProgressChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{

    public delegate void SendFileCompletedEventHandler(Object sender, SendFileCompletedEventArgs e);

    public delegate void SendFileProgressChangedEventHandler(Object sender, SendFileProgressChangedEventArgs e);

    public class SendFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Constructors - Public
        public SendFileCompletedEventArgs(SendFileResult result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            Result = result;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        /// Set only by the constructor. Because RaiseExceptionIfNecessary is never called, read
        /// Error and Cancelled before trusting this value.
        /// </summary>
        public SendFileResult Result { get; private set; }

        #endregion



    }

    public class SendFileProgressChangedEventArgs : ProgressChangedEventArgs
    {
        #region Constructors - Public

        public SendFileProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {

        }

        #endregion

    }
}
