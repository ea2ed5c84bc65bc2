/*
 * Runs a caller's web operation under the same retry rules as ProxyProtect, for calls that have no
 * client object to pass to the configuration callback. It reuses ProxyProtect's retry limit,
 * decision method and cleanup, so changes there also change this loop. The public entry builds a
 * callback that runs on the form's thread and yields false, so a proxy-authentication error ends
 * in a rethrow.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Web;
using EltaTor.Logging;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    internal static class ProxyProtect2
    {
        /// <summary>
        /// Uses a blocking Invoke onto the form's thread when the caller is on another thread;
        /// otherwise, or with a null form, the delegate runs inline.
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

        public static void DoProxyProtect(Form currentForm, ProxyMethodToProtectDelegate methodToProtect)
        {
            DoProxyProtect(methodToProtect, delegate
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
        /// Takes no client: true means call the operation again, false means rethrow.
        /// </summary>
        private delegate bool ConfigureProxyDelegate();

        public delegate void ProxyMethodToProtectDelegate();

        /// <summary>
        /// A null methodToProtect does nothing, and exceptions other than WebException pass straight out. The
        /// operation is called at most 11 times. TryAgain can follow only the first failure,
        /// because WantShowProxyDialog grants it only when retryCount is 1.
        /// </summary>
        private static void DoProxyProtect(ProxyMethodToProtectDelegate methodToProtect, ConfigureProxyDelegate configureProxy)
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
                        if (retryCount > ProxyProtect.MaxRetryCount)
                        {
                            LogCentral.Current.Warn("Caught 407 for the {0}th time. canceling.", retryCount);
                            throw;
                        }

                        var res = ProxyProtect.WantShowProxyDialog(x, retryCount);
                        switch (res)
                        {
                            case ProxyProtect.WantShowTestResult.ShowProxyDialog:
                                LogCentral.Current.Warn("HTTP 407 returned. Showing proxy dialog now.");
                                if (configureProxy != null && configureProxy())
                                {
                                    // should retry!
                                }
                                else
                                {
                                    // do not retry
                                    Trace.TraceInformation("Proxy dialog canceled. Finish.");
                                    // A bare throw keeps the original exception and its stack
                                    // trace.
                                    throw;
                                }
                                break;
                            case ProxyProtect.WantShowTestResult.Throw:
                                LogCentral.Current.Info("Proxy should not be shown. Throwing.");
                                throw;
                            case ProxyProtect.WantShowTestResult.TryAgain:
                                LogCentral.Current.Info("Proxy should not be shown. Sleeping and trying again.");
                                // Runs a forced garbage collection before the next attempt,
                                // without adding a delay.
                                ProxyProtect.SleepAndCleanup();
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("res", res, null);
                        }
                    }
                }
            }
        }
    }
}
