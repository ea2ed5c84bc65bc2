/*
 * Tests whether a URL answers by sending a HEAD request inside ProxyProtect2.DoProxyProtect, using
 * the configured web proxy when one is set. When the server rejects HEAD with a protocol violation
 * or status 405, that response is closed and the URL is requested again with GET in a second
 * protected call. The received status code is only logged. The method returns null when the
 * requests complete. A ProtocolViolationException or WebException reaching it is turned into the
 * returned text instead.
 */
using System.Net;
using EltaTor.Logging;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;


namespace NorvoFen.Main.Tools
{
  static class HyperLinkChecker
  {
    public static string Check(System.Windows.Forms.Form form, System.Uri absoluteUri)
    {
      LogCentral.Current.LogInfo(string.Format("Reading HEAD from URL '{0}'.", absoluteUri));
      try {
        string result=null;
        // The retry is decided inside the first delegate but runs as a separate protected call, so
        // this flag carries the decision out of the delegate.
        bool again=false;
        ProxyProtect2.DoProxyProtect(form, delegate() {
                                           HttpWebRequest request=(HttpWebRequest)WebRequest.Create(absoluteUri);
                                           request.Method="HEAD";
                                           IWebProxy webProxy=WebServiceManager.Current.WebProxy;
                                           if(webProxy!=null) {
                                             request.Proxy=webProxy;
                                           }
                                           try {
                                             // HttpWebRequest throws WebException for error
                                             // statuses, so any response obtained here counts as
                                             // reachable. For example, a 200 or a 301 that was
                                             // followed is logged and leaves result null.
                                             using(HttpWebResponse response=(HttpWebResponse)request.GetResponse()) {
                                               System.Net.HttpStatusCode statusCode=response.StatusCode;
                                               LogCentral.Current.LogInfo(statusCode.ToString());
                                               result=null;
                                             }
                                           }
                                           catch(System.Net.WebException webEx) {
                                             // Response is cast to HttpWebResponse because
                                             // requests created from an http or https URI return
                                             // that type. With no response, only the
                                             // ServerProtocolViolation status can trigger the
                                             // retry.
                                             if(webEx.Status==WebExceptionStatus.ServerProtocolViolation || (webEx.Response!=null && ((HttpWebResponse)webEx.Response).StatusCode==HttpStatusCode.MethodNotAllowed)) {
                                               // leider können manche Server bei HEAD nicht umgehen, daher GET:
                                               if(webEx.Response!=null) {
                                                 // The error response is closed before the GET so its
                                                 // connection is released.
                                                 webEx.Response.Close();
                                               }
                                               again=true;
                                             }
                                             else {
                                               // Every other failure, such as a 404 or a DNS error,
                                               // is rethrown with its original stack.
                                               throw;
                                             }
                                           }
                                         });

        if(again) {
          // The GET has no fallback of its own. Its WebException goes straight to the handlers at
          // the end of the method.
          ProxyProtect2.DoProxyProtect(form, delegate() {
                                             HttpWebRequest request=(HttpWebRequest)WebRequest.Create(absoluteUri);
                                             request.Method="GET";
                                             IWebProxy webProxy=WebServiceManager.Current.WebProxy;
                                             if(webProxy!=null) {
                                               request.Proxy=webProxy;
                                             }
                                             using(HttpWebResponse response=(HttpWebResponse)request.GetResponse()) {
                                               System.Net.HttpStatusCode statusCode=response.StatusCode;
                                               LogCentral.Current.LogInfo(statusCode.ToString());
                                               result=null;
                                             }
                                           });
        }
        return result;
      }
      catch(System.Net.ProtocolViolationException ex) {
        // The exception text is returned as is, without the URL.
        return ex.Message;
      }
      catch(System.Net.WebException wex) {
        if(wex.Response!=null) {
          // The error response is closed before returning, since no caller reads it.
          wex.Response.Close();
        }
        // The resource format receives the URI as the user wrote it as {0} and the exception
        // message as {1}.
        return string.Format(Resources.Str_UITools_URL, absoluteUri.OriginalString, wex.Message);
      }
    }
  }
}
