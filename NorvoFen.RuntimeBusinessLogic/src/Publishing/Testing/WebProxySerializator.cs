namespace NorvoFen.RuntimeBusinessLogic.Publishing.Testing
{
	using System;
	using System.Net;
	using System.Runtime.Serialization;

	/// <summary>
	/// A proxy as the settings keep it (serialized to a string): its address and, for network
	/// credentials, user name, password and domain.
	/// </summary>
	[Serializable]
	public sealed class WebProxySerializator : ISerializable
	{
		public WebProxySerializator(IWebProxy webProxy)
		{
			WebProxy = webProxy;
		}

		private WebProxySerializator(SerializationInfo info, StreamingContext context)
		{
			var address = info.GetString("Address");
			var proxy = string.IsNullOrEmpty(address) ? new WebProxy() : new WebProxy(address);
			var userName = info.GetString("UserName");
			if (userName != null)
			{
				proxy.Credentials = new NetworkCredential(userName, info.GetString("Password"), info.GetString("Domain"));
			}
			WebProxy = proxy;
		}

		public IWebProxy WebProxy { get; }

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Address", (WebProxy as WebProxy)?.Address?.AbsoluteUri);
			var credential = WebProxy?.Credentials as NetworkCredential;
			info.AddValue("UserName", credential?.UserName);
			info.AddValue("Password", credential?.Password);
			info.AddValue("Domain", credential?.Domain);
		}
	}
}
