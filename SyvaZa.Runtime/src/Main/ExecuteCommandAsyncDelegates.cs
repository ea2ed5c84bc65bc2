/*
 * Delegate and event-argument types for the progress and completion of an asynchronous
 * execute-command step. The completed arguments pair an ExecuteCommandResult with the error,
 * cancellation flag and user state held by AsyncCompletedEventArgs, while the progress arguments
 * only pass the percentage and state to their base.
 */
using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{
    public delegate void ExecuteCommandCompletedEventHandler(Object sender, ExecuteCommandCompletedEventArgs e);

    public delegate void ExecuteCommandProgressChangedEventHandler(Object sender, ExecuteCommandProgressChangedEventArgs e);

    public class ExecuteCommandCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Constructors - Public
        public ExecuteCommandCompletedEventArgs(ExecuteCommandResult result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            Result = result;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        /// Readable without any check of Error or Cancelled, because the getter never calls
        /// RaiseExceptionIfNecessary.
        /// </summary>
        public ExecuteCommandResult Result { get; private set; }

        #endregion



    }

    public class ExecuteCommandProgressChangedEventArgs : ProgressChangedEventArgs
    {
        #region Constructors - Public

        public ExecuteCommandProgressChangedEventArgs(int progressPercentage, object userState) : base(progressPercentage, userState)
        {
        }

        #endregion

    }
}
