/*
 * Gives the project its user, permission and access-control managers. Each is built with this
 * project on first access and then kept for the life of this object.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
	using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

	public partial class WebProject
	{
		private UserManager _userManager;
		private PermissionManager _permissionManager;
		private AccessControlCentral _accessControlCentral;

		/// <summary>
		/// The first read creates the manager, and every later read returns that same instance.
		/// </summary>
		public UserManager UserManager => _userManager ?? (_userManager = new UserManager(this));

		public PermissionManager PermissionManager => _permissionManager ?? (_permissionManager = new PermissionManager(this));

		public AccessControlCentral AccessControlCentral =>
			_accessControlCentral ?? (_accessControlCentral = new AccessControlCentral(this));
	}
}
