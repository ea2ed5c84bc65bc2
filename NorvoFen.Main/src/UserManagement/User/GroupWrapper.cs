using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.UserManagement.User
{
    /// <summary>
    /// Wraps a WebUserGroup so the group lists can show its name and description as columns.
    /// </summary>
    internal class GroupWrapper
    {
        public GroupWrapper(WebUserGroup group)
        {
            Group = group;
        }

        public WebUserGroup Group { get; }

        public string Name => Group.Name;

        public string Description => Group.Description;
    }
}
