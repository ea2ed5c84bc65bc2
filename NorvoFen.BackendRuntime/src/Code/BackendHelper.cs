namespace NorvoFen.BackendRuntime.Code
{
	using System;
	using EltaTor.Common;
	using EltaTor.Tools.Storage;

	/// <summary>
	/// The address of the maker's backend web services: the setting "backendUrl" (the command line
	/// "-backendUrl=...", the app.config or the user's settings) puts its scheme, host, port and
	/// base path in place of those of a service's built-in address; without it, this machine
	/// (<see cref="DefaultBackendUrl"/>) stands in its place.
	/// </summary>
	public static class BackendHelper
	{
		public const string BackendUrlSettingName = "backendUrl";

		/// <summary>Where the backend is taken to be when no "backendUrl" setting names it.</summary>
		public const string DefaultBackendUrl = "http://127.0.0.1/";

		private const string ActivationServicePath = "WebServices/LicensingAndActivationService.asmx";

		/// <summary>The backend's base address, ending in "/".</summary>
		public static string BackendUrl
		{
			get
			{
				var backendUrl = ConvertHelper.ToString(PersistanceHelper.RestoreValue(BackendUrlSettingName, null), null);
				if (string.IsNullOrEmpty(backendUrl))
				{
					backendUrl = DefaultBackendUrl;
				}
				return backendUrl.EndsWith("/") ? backendUrl : backendUrl + "/";
			}
		}

		/// <summary>The licence activation service on the backend.</summary>
		public static string BackendActivationServiceUrl
		{
			get { return new Uri(new Uri(BackendUrl), ActivationServicePath).AbsoluteUri; }
		}

		public static string ReplaceDefaultBackendUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return url;
			}
			var original = new Uri(url);
			var backend = new Uri(BackendUrl);
			return new Uri(backend, original.AbsolutePath.TrimStart('/')).AbsoluteUri;
		}

		/// <summary>Puts the backend's address in place of "{DispatchUrl}" and "{BackendUrl}" in a text (a URL or HTML).</summary>
		public static string ExpandBackendUrlPlaceholder(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			return text.Replace("{DispatchUrl}", BackendUrl).Replace("{BackendUrl}", BackendUrl);
		}
	}
}
