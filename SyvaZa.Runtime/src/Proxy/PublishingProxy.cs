/*
 * Describes a proxy for publishing connections and turns it into the proxy objects Rebex expects
 * for FTP and for SFTP. Each conversion property builds a new object on every read, maps ProxyType
 * case by case and applies the same port rule. They differ in how the user name and password are
 * passed.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SyvaZa.Runtime.Proxy
{
	public class PublishingProxy
	{
		/// <summary>
		/// A new instance has an empty bypass list, the system default encoding and no proxy type,
		/// so IsEmpty starts out true.
		/// </summary>
		public PublishingProxy()
		{
			BypassList = new List<string>();
			Encoding = Encoding.Default;
			Type = ProxyType.None;
		}

		/// <summary>
		/// True when no type is chosen or Host is null or empty. For example, Socks5 with Host ""
		/// counts as empty. The conversion properties below do not check this flag.
		/// </summary>
		public bool IsEmpty => Type == ProxyType.None || string.IsNullOrEmpty(Host);
		public ProxyType Type { get; set; }
		public string Host { get; set; }
		public int Port { get; set; }
		public string DomainName { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public bool BypassProxyOnLocal { get; set; }
		public Encoding Encoding { get; set; }
		public List<string> BypassList { get; private set; }

		public Rebex.Net.FtpProxy RebexFtpProxy
		{
			get
			{
				var proxy = new Rebex.Net.FtpProxy
				{
					Host = Host,
					BypassProxyOnLocal = BypassProxyOnLocal,
					UserName = UserName,
					Password = Password
				};

				switch (Type)
				{
					case ProxyType.None:
						proxy.ProxyType = Rebex.Net.FtpProxyType.None;
						break;
					case ProxyType.Socks4:
						proxy.ProxyType = Rebex.Net.FtpProxyType.Socks4;
						break;
					case ProxyType.Socks5:
						proxy.ProxyType = Rebex.Net.FtpProxyType.Socks5;
						break;
					case ProxyType.Http:
						// Http maps to the HTTP CONNECT tunnelling type.
						proxy.ProxyType = Rebex.Net.FtpProxyType.HttpConnect;
						break;
					case ProxyType.Socks4A:
						proxy.ProxyType = Rebex.Net.FtpProxyType.Socks4a;
						break;
					default:
						// Any value outside the five mapped members, such as an integer cast to
						// ProxyType, throws here.
						throw new ArgumentOutOfRangeException();
				}


				// A Port of 0, 21 or 22 leaves proxy.Port unassigned, so Rebex keeps its own
				// default. For example, 1080 is copied but 22 is not.
				if (Port != 0 && Port != 21 && Port != 22)
					proxy.Port = Port;

				return proxy;
			}
		}

		public Rebex.Net.Proxy RebexSftpProxy
		{
			get
			{
				var proxy = new Rebex.Net.Proxy
				{
					Host = Host,
					BypassProxyOnLocal = BypassProxyOnLocal,
					AuthenticationMethod = Rebex.Net.ProxyAuthentication.Basic,
					Credentials = new System.Net.NetworkCredential(UserName, Password)
				};

				switch (Type)
				{
					case ProxyType.None:
						proxy.ProxyType = Rebex.Net.ProxyType.None;
						break;
					case ProxyType.Socks4:
						proxy.ProxyType = Rebex.Net.ProxyType.Socks4;
						break;
					case ProxyType.Socks5:
						proxy.ProxyType = Rebex.Net.ProxyType.Socks5;
						break;
					case ProxyType.Http:
						proxy.ProxyType = Rebex.Net.ProxyType.HttpConnect;
						break;
					case ProxyType.Socks4A:
						proxy.ProxyType = Rebex.Net.ProxyType.Socks4a;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}


				if (Port != 0 && Port != 21 && Port != 22)
					proxy.Port = Port;

				return proxy;
			}
		}
	}
}
