using System;

namespace NorvoFen.TaskBarBuddy.Base
{
    public sealed class UpdateUIInformation
    {
        public UpdateUIInformation(object userState = null)
        {
            UserState = userState;
        }

        public object UserState { get; }

        public Guid Token { get; }

        public DateTime CreatedAt { get; }
    }
}
