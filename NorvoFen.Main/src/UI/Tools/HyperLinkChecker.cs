/*
 * Checks a hyperlink by sending it a HEAD request and returns null when the server answers, or an
 * error message otherwise. The request runs inside ProxyProtect2, so proxy failures bring up the
 * proxy dialog and are retried before any error text is produced.
 */
using System;
using System.Net;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using Ralvenor.EnterpriseLibrary.Logging;
using NorvoFen.Main.Properties;



namespace NorvoFen.Main.UI.Tools
{
    internal sealed class HyperLinkChecker
    {
        public string Check(Form form, Uri absoluteUri)
        {
			LogCentral.Current.LogInfo(string.Format("Reading HEAD from URL '{0}'.", absoluteUri.ToString()));

            try
            {
                // Stays null on success; the answer's status code is only logged.
                string retval = null;

                ProxyProtect2.DoProxyProtect(form,
                    delegate
                    {
                        // A fresh request is built on every attempt, so a retry after the proxy
                        // dialog reads the host's proxy again.
                        HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(absoluteUri);
                        httpWebRequest.Method = "HEAD";

                        IWebProxy wp = MainHost.Current.HttpProxy;
                        if (wp != null)
                            httpWebRequest.Proxy = wp;

                        // GetResponse throws WebException for error statuses such as 404.
                        // ProxyProtect2 rethrows it unless it looks like a proxy failure, and the
                        // catch below turns it into the formatted message.
                        using (HttpWebResponse httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse())
                        {
                            HttpStatusCode statusCode = httpWebResponse.StatusCode;
                            
                            LogCentral.Current.LogInfo(statusCode.ToString());
                            
                            retval = null;

                        }                       
                    }
                );
                return retval;
            }
            catch (ProtocolViolationException ex)
            {
                return ex.Message;
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                    ex.Response.Close();
                return string.Format(Resources.Str_UITools_URL, absoluteUri.OriginalString, ex.Message);
            }
        }


    }
}
