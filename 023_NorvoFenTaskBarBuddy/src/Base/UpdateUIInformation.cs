/*
 * Immutable record of one UI update request: the caller's optional state, a new random token and
 * the UTC creation time.
 */
using System;

namespace NorvoFen.TaskBarBuddy.Base
{
    public sealed class UpdateUIInformation
    {
        public UpdateUIInformation(object userState = null)
        {
            UserState = userState;
            Token = Guid.NewGuid();
            CreatedAt = DateTime.UtcNow;
        }

        public object UserState { get; }

        public Guid Token { get; }

        public DateTime CreatedAt { get; }
    }
}
