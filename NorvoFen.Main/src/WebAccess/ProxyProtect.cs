/*
 * Runs a web-service call through a retry loop that reacts to WebException. A first-attempt
 * receive failure or protocol violation is retried once, an HTTP 407 response opens a proxy
 * configuration dialog and retries with the chosen proxy, and anything else is rethrown. The two
 * public entry points, one for SOAP proxies and one for WebClient, build the dialog callback and
 * hand it to the matching private loop. The dialog is marshalled onto the given control's UI
 * thread, and the chosen proxy is stored in WebServiceManager.Current, where the client then reads
 * it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using ZetaLongPaths;
using EltaTor.Logging;
using EltaTor.Tools;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.WebAccess
{
  internal static class ProxyProtect
  {
    /// <summary>
    /// Caps the loop: once a WebException arrives with the retry count above this value, it is
    /// rethrown without being classified.
    /// </summary>
    internal const int MaxRetryCount = 10;

    /// <summary>
    /// Runs del on the control's thread when called from another thread, otherwise inline; a null
    /// control also runs inline. Invoke blocks until del finishes, which is what lets callers read
    /// a result set inside del right after this returns.
    /// </summary>
    private static void syncInvoke(ISynchronizeInvoke control, MethodInvoker del)
    {
      if (control != null && control.InvokeRequired)
        control.Invoke(del, null);
      else
        del();
    }

    /// <summary>
    /// Extension entry point for SOAP clients. Its callback returns true only when the user
    /// confirms the dialog, and that true tells the loop to call methodToProtect again.
    /// </summary>
    public static void DoProxyProtect(
      this HttpWebClientProtocol client,
      Control currentForm,
      ProxyProtect.ProxyMethodToProtectDelegate methodToProtect)
    {
      ProxyProtect.DoProxyProtect(client, methodToProtect, client1 =>
      {
        bool result = false;
        syncInvoke(currentForm, () =>
        {
          using (ConfigureWebServiceProxyServerForm proxyServerForm = new ConfigureWebServiceProxyServerForm())
          {
            // Prefilled with the currently stored proxy, so the user edits the existing settings
            // rather than starting from empty fields.
            proxyServerForm.SetProxySettings(WebServiceManager.Current.WebProxy);
            if (proxyServerForm.ShowDialog(currentForm) == DialogResult.OK)
            {
              WebServiceManager.Current.SetProxySettings(proxyServerForm.WebProxy);
              // The client gets the proxy read back from the manager after it is stored, so the
              // client and later readers of WebServiceManager.Current.WebProxy see the same
              // settings.
              client1.Proxy = WebServiceManager.Current.WebProxy;
              result = true;
            }
            else
              result = false;
          }
        });
        return result;
      });
    }

    /// <summary>
    /// Same dialog callback as the extension overload, but for WebClient, and called as a plain
    /// static method rather than an extension.
    /// </summary>
    public static void DoProxyProtect(WebClient client, Control currentForm, ProxyProtect.ProxyMethodToProtectDelegate methodToProtect)
    {
      ProxyProtect.DoProxyProtect(client, methodToProtect, client1 =>
      {
        bool result = false;
        syncInvoke(currentForm, () =>
        {
          using (ConfigureWebServiceProxyServerForm proxyServerForm = new ConfigureWebServiceProxyServerForm())
          {
            proxyServerForm.SetProxySettings(WebServiceManager.Current.WebProxy);
            if (proxyServerForm.ShowDialog(currentForm) == DialogResult.OK)
            {
              WebServiceManager.Current.SetProxySettings(proxyServerForm.WebProxy);
              client1.Proxy = WebServiceManager.Current.WebProxy;
              result = true;
            }
            else
              result = false;
          }
        });
        return result;
      });
    }

    /// <summary>
    /// Calls methodToProtect until it returns, handling only WebException; any other exception escapes on the
    /// first throw.
    /// </summary>
    private static void DoProxyProtect(
      HttpWebClientProtocol client,
      ProxyProtect.ProxyMethodToProtectDelegate methodToProtect,
      ProxyProtect.ConfigureProxyDelegate configureProxy)
    {
      // A null methodToProtect returns without calling anything and without an error.
      if (methodToProtect == null)
        return;
      int retryCount = 0;
      while (true)
      {
        ++retryCount;
        try
        {
          methodToProtect();
          break;
        }
        catch (WebException ex)
        {
          LogCentral.Current.Warn("{0}. time caught web exception „{1}“ (Status {2}).", retryCount, ex.Message, ex.Status);
          // retryCount runs 1..11 here, so methodToProtect can run up to eleven times before the exception is
          // rethrown.
          if (retryCount > MaxRetryCount)
          {
            LogCentral.Current.Warn("Caught 407 for the {0}th time. canceling.", retryCount);
            throw;
          }
          else
          {
            ProxyProtect.WantShowTestResult res = ProxyProtect.WantShowProxyDialog(ex, retryCount);
            switch (res)
            {
              case ProxyProtect.WantShowTestResult.ShowProxyDialog:
                LogCentral.Current.Warn("HTTP 407 returned. Showing proxy dialog now.");
                // A false result from configureProxy (dialog cancelled) or no configureProxy at all rethrows the original
                // WebException with its stack intact; true loops back to call methodToProtect again with the
                // new proxy.
                if (configureProxy == null || !configureProxy(client))
                {
                  Trace.TraceInformation("Proxy dialog canceled. Finish.");
                  throw;
                }
                else
                  break;
              case ProxyProtect.WantShowTestResult.Throw:
                LogCentral.Current.Info("Proxy should not be shown. Throwing.");
                throw;
              case ProxyProtect.WantShowTestResult.TryAgain:
                LogCentral.Current.Info("Proxy should not be shown. Sleeping and trying again.");
                ProxyProtect.SleepAndCleanup();
                break;
              default:
                throw new ArgumentOutOfRangeException("res", res, null);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same loop as the SOAP overload, differing only in the client type and the callback delegate
    /// type, so any change to the retry rules has to be made in both.
    /// </summary>
    private static void DoProxyProtect(
      WebClient client,
      ProxyProtect.ProxyMethodToProtectDelegate methodToProtect,
      ProxyProtect.ConfigureProxyDelegate2 configureProxy)
    {
      if (methodToProtect == null)
        return;
      int retryCount = 0;
      while (true)
      {
        ++retryCount;
        try
        {
          methodToProtect();
          break;
        }
        catch (WebException ex)
        {
          LogCentral.Current.Warn("{0}. time caught web exception {1} (Status {2}).", retryCount, ex.Message, ex.Status);
          if (retryCount > MaxRetryCount)
          {
            LogCentral.Current.Warn("Caught 407 for the {0}th time. canceling.", retryCount);
            throw;
          }
          else
          {
            ProxyProtect.WantShowTestResult res = ProxyProtect.WantShowProxyDialog(ex, retryCount);
            switch (res)
            {
              case ProxyProtect.WantShowTestResult.ShowProxyDialog:
                LogCentral.Current.Warn("HTTP 407 returned. Showing proxy dialog now.");
                if (configureProxy == null || !configureProxy(client))
                {
                  Trace.TraceInformation("Proxy dialog canceled. Finish.");
                  throw;
                }
                else
                  break;
              case ProxyProtect.WantShowTestResult.Throw:
                LogCentral.Current.Info("Proxy should not be shown. Throwing.");
                throw;
              case ProxyProtect.WantShowTestResult.TryAgain:
                LogCentral.Current.Info("Proxy should not be shown. Sleeping and trying again.");
                ProxyProtect.SleepAndCleanup();
                break;
              default:
                throw new ArgumentOutOfRangeException("res", res, null);
            }
          }
        }
      }
    }

    /// <summary>
    /// Only calls the ZetaLongPaths garbage-collect helper with true; any pause before the next
    /// attempt comes from that call.
    /// </summary>
    internal static void SleepAndCleanup()
    {
      ZlpSimpleFileAccessProtector.DoGarbageCollect(true);
    }

    /// <summary>
    /// Classifies a caught WebException. ReceiveFailure with retryCount 1 gives TryAgain, but with
    /// retryCount 2 it falls through, and without a 407 response it gives Throw, so transient
    /// failures get a single retry. Outside that first-attempt transient case, a 407
    /// HttpWebResponse gives ShowProxyDialog, and a missing or non-HTTP response gives Throw.
    /// </summary>
    internal static ProxyProtect.WantShowTestResult WantShowProxyDialog(
      WebException x,
      int retryCount)
    {
      switch (x.Status)
      {
        case WebExceptionStatus.ReceiveFailure:
        case WebExceptionStatus.ServerProtocolViolation:
          if (retryCount <= 1)
            return ProxyProtect.WantShowTestResult.TryAgain;
          break;
      }
      return x.Response is HttpWebResponse response && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired ? ProxyProtect.WantShowTestResult.ShowProxyDialog : ProxyProtect.WantShowTestResult.Throw;
    }

    /// <summary>
    /// Decision returned by WantShowProxyDialog and switched on by both loops.
    /// </summary>
    internal enum WantShowTestResult
    {
      ShowProxyDialog,
      Throw,
      TryAgain,
    }

    
    /// <summary>
    /// Returns true when a new proxy was applied to client and the call should be retried; false
    /// makes the loop rethrow the original exception.
    /// </summary>
    private delegate bool ConfigureProxyDelegate(HttpWebClientProtocol client);

    private delegate bool ConfigureProxyDelegate2(WebClient client);


    /// <summary>
    /// Takes no parameters, so callers close over the actual request. It may run several times, and
    /// any side effects it has happen once per attempt.
    /// </summary>
    public delegate void ProxyMethodToProtectDelegate();
  }
}
