namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	using System.Text.RegularExpressions;

	/// <summary>The log-in at the program maker's online modules (e.g. its hosting): an e-mail address and a password.</summary>
	public interface INorvoFenOnlineModulesLoginInfo
	{
		string NorvoFenOnlineModulesUserName { get; }

		string NorvoFenOnlineModulesPassword { get; }
	}

	/// <summary>A log-in as entered in a dialog, not (yet) stored anywhere.</summary>
	public sealed class AdHocNorvoFenOnlineModulesLoginInfo : INorvoFenOnlineModulesLoginInfo
	{
		public AdHocNorvoFenOnlineModulesLoginInfo(string userName, string password)
		{
			NorvoFenOnlineModulesUserName = userName;
			NorvoFenOnlineModulesPassword = password;
		}

		public string NorvoFenOnlineModulesUserName { get; }

		public string NorvoFenOnlineModulesPassword { get; }
	}

	public static class NorvoFenOnlineModulesLoginController
	{
		private static readonly Regex EMailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		/// <summary>Whether the log-in has the form of one (an e-mail address and a password); no server is asked.</summary>
		public static bool IsSyntacticallyCorrect(INorvoFenOnlineModulesLoginInfo info)
		{
			return info != null
			       && !string.IsNullOrEmpty(info.NorvoFenOnlineModulesUserName)
			       && EMailPattern.IsMatch(info.NorvoFenOnlineModulesUserName.Trim())
			       && !string.IsNullOrEmpty(info.NorvoFenOnlineModulesPassword);
		}
	}
}
