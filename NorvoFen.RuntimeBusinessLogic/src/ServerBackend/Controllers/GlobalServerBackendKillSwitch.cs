namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System.Configuration;
	using EltaTor.Common;

	/// <summary>
	/// Switches the server backend (and its project sync) off for the whole program: the application
	/// settings "serverBackend.enabled" and "serverSync.enabled" ("false" switches off; on when not set).
	/// </summary>
	public static class GlobalServerBackendKillSwitch
	{
		public static bool IsAllowedToUseServerBackend => ConvertHelper.ToBoolean(ConfigurationManager.AppSettings[@"serverBackend.enabled"], true);

		public static bool IsAllowedToUseServerSync => IsAllowedToUseServerBackend && ConvertHelper.ToBoolean(ConfigurationManager.AppSettings[@"serverSync.enabled"], true);
	}
}
