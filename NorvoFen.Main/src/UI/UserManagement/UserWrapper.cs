/*
 * Wraps a WebUser for list display, exposing its category, name, login name and e-mail as
 * read-only properties read from the user on each access.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.UI.UserManagement
{
    class UserWrapper
    {
        private readonly WebUser _user;
        
        public UserWrapper(WebUser user)
        {
            // No null check here: a null user only fails when a property other than User is read.
            _user = user;
        }

        public WebUser User
        {
            get { return _user; }
        }

        public string Category
        {
            get { return _user.CategoryName; }
        }

        public string Name
        {
            get { return _user.NameIntelli; }
        }

        public string LoginName
        {
            get { return _user.SamName; }
        }

        public string EMail
        {
            get { return _user.EMail; }
        }

    }
}
