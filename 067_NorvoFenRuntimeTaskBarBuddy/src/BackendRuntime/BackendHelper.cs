namespace NorvoFen.BackendRuntime.Code
{
	using System;
	using EltaTor.Common;
	using EltaTor.Tools.Storage;

	/// <summary>
	/// The address of the maker's backend web services: the setting "backendUrl" (the command line
	/// "-backendUrl=...", the app.config or the user's settings) puts its scheme, host, port and
	/// base path in place of those of a service's built-in address; without it the address stays.
	/// </summary>
	public static class BackendHelper
	{
		public const string BackendUrlSettingName = "backendUrl";

		public static string ReplaceDefaultBackendUrl(string url)
		{
			var backendUrl = ConvertHelper.ToString(PersistanceHelper.RestoreValue(BackendUrlSettingName, null), null);
			if (string.IsNullOrEmpty(backendUrl) || string.IsNullOrEmpty(url))
			{
				return url;
			}
			var original = new Uri(url);
			var backend = new Uri(backendUrl.EndsWith("/") ? backendUrl : backendUrl + "/");
			return new Uri(backend, original.AbsolutePath.TrimStart('/')).AbsoluteUri;
		}
	}
}
