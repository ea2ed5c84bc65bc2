/*
 * Event data for file removal. Completion carries the removal result along with the error,
 * cancelled flag and user state from AsyncCompletedEventArgs, and progress passes percentage and
 * user state straight to ProgressChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{
    public class RemoveFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        public RemoveFileResult Result
        {
            get;
            // The private setter fixes the result at construction.
            private set;
        }

        public RemoveFileCompletedEventArgs(RemoveFileResult result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            Result = result;
        }
    }

    public class RemoveFileProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public RemoveFileProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
        }
    }
}
