/*
 * Checks whether one absolute URL answers, returning null if it does and a message text otherwise;
 * result is only ever set to null, so success is the null return. A HEAD request is sent through
 * ProxyProtect2, using the configured web proxy when there is one. If the server refuses HEAD with
 * 405 or breaks the protocol, the again flag makes a second pass send the same request as GET. A
 * WebException or ProtocolViolationException that reaches the outer handlers becomes the returned
 * message.
 */
using System;
using System.Net;
using System.Windows.Forms;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using EltaTor.Logging;

namespace NorvoFen.Main.Tools.HyperLinkChecking
{
	internal static class HyperLinkChecker
	{
		public static string Check(Form form, Uri absoluteUri)
		{
			LogCentral.Current.LogInfo(string.Format("Reading HEAD from URL '{0}'.", absoluteUri));
			try
			{
				string result = null;
				var again = false;
				ProxyProtect2.DoProxyProtect(form,
					delegate
						{
							var hwr = (HttpWebRequest)WebRequest.Create(absoluteUri);
							hwr.Method = "HEAD";
							var proxy = WebServiceManager.Current.WebProxy;
							if (proxy != null)
								hwr.Proxy = proxy;
							try
							{
								using (var hwrs = (HttpWebResponse)hwr.GetResponse())
								{
									var status = hwrs.StatusCode;
									LogCentral.Current.LogInfo(status.ToString());
									result = null;
								}
							}
							catch (WebException wex)
							{
								// Only these two cases count as HEAD being unsupported. The
								// response is closed to release its connection, and any other
								// error is rethrown to the outer handler.
								if (wex.Status == WebExceptionStatus.ServerProtocolViolation ||
									(wex.Response != null &&
										((HttpWebResponse)wex.Response)
											.StatusCode == HttpStatusCode.MethodNotAllowed))
								{
									again = true;
									if (wex.Response != null)
										wex.Response.Close();
								}
								else
									throw;
							}
						});
				if (again)
					ProxyProtect2.DoProxyProtect(form,
						delegate
							{
								var hwr = (HttpWebRequest)WebRequest.Create(absoluteUri);
								hwr.Method = "GET";
								var proxy = WebServiceManager.Current.WebProxy;
								if (proxy != null)
									hwr.Proxy = proxy;
								using (var hwrs = (HttpWebResponse)hwr.GetResponse())
								{
									var status = hwrs.StatusCode;
									LogCentral.Current.LogInfo(status.ToString());
									result = null;
								}
							});
				return result;
			}
			catch (ProtocolViolationException pve)
			{
				return pve.Message;
			}
			catch (WebException wex)
			{
				if (wex.Response != null)
					wex.Response.Close();
				return string.Format(Resources.Str_UITools_URL, absoluteUri.OriginalString, wex.Message);
			}
		}
	}
}
