/*
 * Wraps a WebUser and exposes some of its values as read-only string properties, each read from
 * the wrapped object on every get.
 */
using System;

using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.UserManagement {
    class UserWrapper {
        private readonly WebUser _user;

        /// <summary>
        /// The reference is stored without a null check, so a null user fails only when a property
        /// is read.
        /// </summary>
        public UserWrapper(WebUser user) {
            _user = user;
        }

        public WebUser User {
            get { return _user; }
        }

        public String Category {
            get {
                return _user.CategoryName;
            }
        }

        /// <summary>
        /// Name and LoginName map to NameIntelli and SamName, not to fields of the same name.
        /// </summary>
        public String Name {
            get {
                return _user.NameIntelli;
            }
        }

        public String LoginName {
            get {
                return _user.SamName;
            }
        }

        public String EMail {
            get {
                return _user.EMail;
            }
        }

    }
}
