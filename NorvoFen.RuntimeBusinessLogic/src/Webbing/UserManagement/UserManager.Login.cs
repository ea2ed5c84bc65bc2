namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System.Collections.Generic;
	using System.Linq;

	public partial class UserManager
	{
		/// <summary>The user with the given log-on name; null when there is none.</summary>
		public WebUser GetUserBySamName(string samName, UserRetrieveActiveMode activeMode)
		{
			return readUsers(
				@"SELECT * FROM [WebUser] WHERE [SamName]=@SamName" + (activeMode == UserRetrieveActiveMode.OnlyActive ? @" AND [Active]=1" : string.Empty),
				new Dictionary<string, object> { { @"@SamName", samName ?? string.Empty } })
				.FirstOrDefault();
		}
	}

	/// <summary>Logging on to a project as one of its users.</summary>
	public static class WebUserLoginExtensions
	{
		public static bool CanLogin(this WebUser user, string password)
		{
			return CanLogin(user, password, out _);
		}

		/// <summary>An active user whose password matches may log on; the hint tells why not.</summary>
		public static bool CanLogin(this WebUser user, string password, out string additionalHint)
		{
			additionalHint = string.Empty;
			if (user == null || user.IsEmpty)
			{
				return false;
			}

			if (!user.IsActive)
			{
				additionalHint = @"Das Benutzerkonto ist deaktiviert.";
				return false;
			}

			return string.Equals(user.Password ?? string.Empty, password ?? string.Empty);
		}
	}
}
