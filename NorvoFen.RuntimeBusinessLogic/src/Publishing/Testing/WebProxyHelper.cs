namespace NorvoFen.RuntimeBusinessLogic.Publishing.Testing
{
	using System;
	using System.Net;
	using EltaTor.Logging;

	/// <summary>
	/// The proxy of the system (as the user's browser uses it), with the user's default credentials.
	/// </summary>
	public static class WebProxyHelper
	{
		/// <summary>The system's proxy; null when it cannot be read.</summary>
		public static IWebProxy SafeGetSystemWebProxy()
		{
			try
			{
				var proxy = WebRequest.GetSystemWebProxy();
				proxy.Credentials = CredentialCache.DefaultCredentials;
				return proxy;
			}
			catch (Exception x)
			{
				LogCentral.Current.LogWarn("Cannot read the system's web proxy.", x);
				return null;
			}
		}
	}
}
