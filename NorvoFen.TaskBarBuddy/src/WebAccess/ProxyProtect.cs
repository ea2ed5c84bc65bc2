/*
 * Runs a caller's web operation in a loop that retries it after certain WebExceptions and
 * otherwise rethrows. Each failure is logged, counted and passed to WantShowProxyDialog, which
 * picks one of three outcomes: retry after cleanup, ask a configuration callback, or rethrow. The
 * public overloads wrap the private loops with a callback for either an HttpWebClientProtocol or a
 * WebClient. The retry limit, the decision method and the cleanup step are internal so that
 * ProxyProtect2 can reuse them. Loop state is local to each call, so calls share nothing but
 * logging.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using ZetaLongPaths;
using System.Windows.Forms;
using System.Web;
using System.Web.Services.Protocols;
using NorvoFen.RuntimeBase.Http;
using EltaTor.Logging;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal static class ProxyProtect
    {
        /// <summary>
        /// Attempts are counted from 1, and a failure is rethrown once the count exceeds this
        /// value, so the protected delegate is called at most 11 times.
        /// </summary>
        internal const int MaxRetryCount = 10;

        /// <summary>
        /// When the caller is on another thread, runs the delegate on the control's owning thread
        /// through a blocking Invoke. With a null control, or on the owning thread, it runs inline.
        /// </summary>
        private static void syncInvoke(ISynchronizeInvoke control, MethodInvoker del)
        {
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(del, null);
            }
            else
            {
                del();
            }
        }

        /// <summary>
        /// Wraps the protected call for a SOAP client. The callback handed to the loop runs on the
        /// form's thread and yields false, so a proxy-authentication error takes the declined
        /// branch and is rethrown.
        /// </summary>
        public static void DoProxyProtect(HttpWebClientProtocol client, Control currentForm, ProxyMethodToProtectDelegate methodToProtect)
        {
            DoProxyProtect(client, methodToProtect, delegate(HttpWebClientProtocol client1)
            {
                 var result = false;
                 syncInvoke(currentForm, delegate
                 {
                     result = false;
                 });
                 return result;
            });
        }

        /// <summary>
        /// Works the same way as the SOAP overload, but for a WebClient.
        /// </summary>
        public static void DoProxyProtect(WebClient client, Control currentForm, ProxyMethodToProtectDelegate methodToProtect)
        {
            DoProxyProtect(client, methodToProtect, delegate(WebClient client1)
            {
                var result = false;
                syncInvoke(currentForm, delegate
                {
                    result = false;
                });
                return result;
            });
        }


        /// <summary>
        /// Receives the client whose call failed and returns true to have the loop call it again,
        /// or false to rethrow.
        /// </summary>
        private delegate bool ConfigureProxyDelegate(HttpWebClientProtocol client);

        private delegate bool ConfigureProxyDelegate2(WebClient client);

        public delegate void ProxyMethodToProtectDelegate();

        /// <summary>
        /// A null methodToProtect returns at once. Only WebException is caught; any other exception leaves the
        /// loop immediately. The loop ends when methodToProtect returns normally or when an exception is
        /// rethrown. Example: the first call fails with ReceiveFailure, count 1 gives TryAgain, a
        /// collection runs and methodToProtect is called again; if that fails the same way, count 2 skips the
        /// first-attempt rule and, with no 407 response, gives Throw.
        /// </summary>
        private static void DoProxyProtect(HttpWebClientProtocol client, ProxyMethodToProtectDelegate methodToProtect, ConfigureProxyDelegate configureProxy)
        {
            if (methodToProtect != null)
            {
                int retryCount = 0;
                while (true)
                {
                    retryCount++;
                    try
                    {
                        methodToProtect();
                        break;
                    }
                    catch (WebException x)
                    {
                        LogCentral.Current.Warn($"{retryCount}. time caught web exception '{x.Message}' (Status {x.Status}).");
                        // This check runs before the decision, so even a path that keeps retrying
                        // must end; the 11th failure is rethrown.
                        if (retryCount > MaxRetryCount)
                        {
                            LogCentral.Current.Warn("Caught 407 for the {0}th time. canceling.", retryCount);
                            throw;
                        }

                        var res = WantShowProxyDialog(x, retryCount);
                        switch (res)
                        {
                            case WantShowTestResult.ShowProxyDialog:
                                LogCentral.Current.Warn("HTTP 407 returned. Showing proxy dialog now.");
                                // A null callback counts as declined. A true result leaves the
                                // switch, and the while loop then runs methodToProtect again.
                                if (configureProxy != null && configureProxy(client))
                                {
                                    // should retry!
                                }
                                else
                                {
                                    // do not retry
                                    Trace.TraceInformation("Proxy dialog canceled. Finish.");
                                    // A bare throw keeps the original WebException and its stack
                                    // trace for the caller.
                                    throw;
                                }
                                break;
                            case WantShowTestResult.Throw:
                                LogCentral.Current.Info("Proxy should not be shown. Throwing.");
                                throw;
                            case WantShowTestResult.TryAgain:
                                LogCentral.Current.Info("Proxy should not be shown. Sleeping and trying again.");
                                // Runs a forced garbage collection before the next attempt; no
                                // delay is added here.
                                SleepAndCleanup();
                                break;
                            default:
                                // Reached only by an enum value outside the three defined cases.
                                throw new ArgumentOutOfRangeException("res", res, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the SOAP loop step for step, but passes a WebClient to the callback; the two
        /// loops must be changed together.
        /// </summary>
        private static void DoProxyProtect(WebClient client, ProxyMethodToProtectDelegate methodToProtect, ConfigureProxyDelegate2 configureProxy)
        {
            if (methodToProtect != null)
            {
                int retryCount = 0;
                while (true)
                {
                    retryCount++;
                    try
                    {
                        methodToProtect();
                        break;
                    }
                    catch (WebException x)
                    {
                        LogCentral.Current.Warn("{0}. time caught web exception {1} (Status {2}).", retryCount, x.Message, x.Status);
                        if (retryCount > MaxRetryCount)
                        {
                            LogCentral.Current.Warn("Caught 407 for the {0}th time. canceling.", retryCount);
                            throw;
                        }

                        var res = WantShowProxyDialog(x, retryCount);
                        switch (res)
                        {
                            case WantShowTestResult.ShowProxyDialog:
                                LogCentral.Current.Warn("HTTP 407 returned. Showing proxy dialog now.");
                                if (configureProxy != null && configureProxy(client))
                                {
                                    // should retry!
                                }
                                else
                                {
                                    // do not retry
                                    Trace.TraceInformation("Proxy dialog canceled. Finish.");
                                    throw;
                                }
                                break;
                            case WantShowTestResult.Throw:
                                LogCentral.Current.Info("Proxy should not be shown. Throwing.");
                                throw;
                            case WantShowTestResult.TryAgain:
                                LogCentral.Current.Info("Proxy should not be shown. Sleeping and trying again.");
                                SleepAndCleanup();
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("res", res, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared with ProxyProtect2 and called between attempts; its only step is a forced
        /// collection through ZlpSimpleFileAccessProtector.
        /// </summary>
        internal static void SleepAndCleanup()
        {
            // GC wichtig, falls irgendwelche Streams (noch) offen sind!
            ZlpSimpleFileAccessProtector.DoGarbageCollect(true);
        }

        internal enum WantShowTestResult
        {
            ShowProxyDialog,
            Throw,
            TryAgain
        }

        /// <summary>
        /// The order of checks matters. ServerProtocolViolation or ReceiveFailure on the first
        /// attempt returns TryAgain before the response is examined, even if that response carries
        /// a 407. On later attempts, a response with HTTP 407 returns ShowProxyDialog, and
        /// everything else returns Throw. Example: ReceiveFailure with retryCount 2 and no response
        /// returns Throw.
        /// </summary>
        internal static WantShowTestResult WantShowProxyDialog(WebException x, int retryCount)
        {
            if (x.Status == WebExceptionStatus.ServerProtocolViolation || x.Status == WebExceptionStatus.ReceiveFailure)
            {
                // sollten retry sein falls erstes Mal!
                if (retryCount <= 1)
                {
                    return WantShowTestResult.TryAgain;
                }
            }

            // The result is null when no reply arrived, and the as-cast also yields null for a
            // response that is not an HTTP response.
            var httpWebResponse = x.Response as HttpWebResponse;
            if (httpWebResponse != null)
            {
                var response = httpWebResponse;
                if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    return WantShowTestResult.ShowProxyDialog;
                }
            }
            return WantShowTestResult.Throw;
        }
    }
}
