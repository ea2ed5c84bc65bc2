namespace NorvoFen.RuntimeBusinessLogic.Publishing.Testing
{
	using System.Net;

	public delegate void ProxyProtecteeDelegate();

	/// <summary>
	/// How the tests reach the website over HTTP: the proxy to use and a guard that asks the user
	/// for proxy credentials when the proxy refuses a request.
	/// </summary>
	public interface IWebRequestAbstractor
	{
		IWebProxy WebProxy { get; }

		void DoProxyProtect(ProxyProtecteeDelegate protectee);
	}
}
