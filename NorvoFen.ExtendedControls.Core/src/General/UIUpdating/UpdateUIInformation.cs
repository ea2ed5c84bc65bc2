/*
 * Describes one UI-refresh request: a Guid token and a local creation time, both fixed when the
 * object is created, plus an optional state object from the caller.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.General.UIUpdating
{
    public class UpdateUIInformation
    {
        public Guid Token { get; } = Guid.NewGuid();

        public DateTime CreatedAt { get; } = DateTime.Now;

        public UpdateUIInformation(object userState = null)
        {
            UserState = userState;
        }

        public object UserState { get; }
    }
}
