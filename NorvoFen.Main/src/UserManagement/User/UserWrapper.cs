/*
 * Wraps a WebUser and exposes four of its values as read-only string properties, for callers that
 * need only these fields.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.UserManagement.User
{
    internal class UserWrapper
    {
        #region Construction

        public UserWrapper(WebUser user)
        {
            User = user;
        }

        #endregion

        #region Public Properties

        public WebUser User { get; }

        /// <summary>
        /// These expression-bodied properties read the wrapped user on every access, so they
        /// reflect its current values.
        /// </summary>
        public string Category => User.CategoryName;

        public string Name => User.NameIntelli;

        public string LoginName => User.SamName;

        public string EMail => User.EMail;
        #endregion
    }
}
