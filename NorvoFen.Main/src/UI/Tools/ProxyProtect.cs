/*
 * Runs a web call and, when it fails in a way taken for a proxy problem, asks the user for proxy
 * settings and runs it again. Each public DoProxyProtect pairs a dialog delegate with the private
 * retry loop. The loop calls the work delegate and catches only WebException. On a protocol
 * violation, a receive failure or HTTP 407 it calls the dialog delegate, retrying while that
 * returns true. ProxyProtect also assigns new settings to the given client; ProxyProtect2 only
 * saves them in WebServiceManager.
 */
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;
using NorvoFen.Main.Code.App;


namespace NorvoFen.Main.UI.Tools
{
    internal sealed class ProxyProtect
    {
        /// <summary>
        /// Invoke blocks until the delegate has finished on the control's thread, so values it sets
        /// are ready when this returns. With a null control, or when already on that thread, the
        /// delegate runs directly.
        /// </summary>
        private static void syncInvoke(ISynchronizeInvoke control, MethodInvoker del)
        {
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(del, null);
                return;
            }
            del.Invoke();
        }

        public static void DoProxyProtect(HttpWebClientProtocol client, Control currentForm, ProxyMethodToProtectDelegate methodToProtect)
        {
            // The dialog delegate returns true only when the user confirms with OK, which makes
            // the loop retry; Cancel makes the loop rethrow.
            DoProxyProtect(client, methodToProtect, delegate(HttpWebClientProtocol client1)
            {
                bool retval = false;

                syncInvoke(currentForm,
                    delegate
                    {
                        using (ConfigureWebServiceProxyServerForm configForm = new ConfigureWebServiceProxyServerForm())
                        {
                            // The dialog opens with the current shared proxy settings filled in.
                            configForm.SetProxySettings(WebServiceManager.Current.WebProxy);

                            if (configForm.ShowDialog(currentForm) == DialogResult.OK)
                            {
                                WebServiceManager.Current.SetProxySettings(configForm.WebProxy);
                                // The saved proxy is copied onto this client, so the next attempt
                                // through the same client uses it.
                                client1.Proxy = WebServiceManager.Current.WebProxy;
                                retval = true;
                            }
                            else
                                retval = false;
                        }
                    }
                );
                return retval;
            });
        }

        public delegate void ProxyMethodToProtectDelegate();
        public delegate bool ConfigureProxyDelegate(HttpWebClientProtocol client);


        private static void DoProxyProtect(HttpWebClientProtocol client, ProxyMethodToProtectDelegate methodToProtect,
            ConfigureProxyDelegate configureProxy)
        {
            // With no work delegate the method returns at once and nothing runs.
            if (methodToProtect != null)
            {
                // count is the number of attempts so far. The first failure sees 1 and the
                // eleventh sees 11, which is over 10 and rethrows, so the work runs at most eleven
                // times.
                int count = 0;
                while (true)
                {
                    count++;
                    try
                    {
                        methodToProtect();
                        break;
                    }
                    catch (WebException ex)
                    {
                        Trace.TraceWarning(
                            string.Format(
                                "{0}. time caught web exception {1} (Status {2}).",
                                count, ex.Message, ex.Status
                            )
                        );

                        if (count > 10)
                        {
                            Trace.TraceWarning(
                                string.Format("Caught 407 for the {0}th time. canceling.", count)
                                );
                            throw;
                        }

                        // Only these three cases lead to the dialog; any other WebException is
                        // rethrown at once.
                        if (ex.Status == WebExceptionStatus.ServerProtocolViolation
                            || ex.Status == WebExceptionStatus.ReceiveFailure
                            || (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.ProxyAuthenticationRequired))
                        {
                            Trace.TraceWarning("HTTP 407 returned. Showing proxy dialog now.");

                            // With no dialog delegate, or when it returns false, the caught
                            // exception is rethrown; throw without an operand keeps its stack
                            // trace.
                            if (configureProxy == null || !configureProxy(client))
                            {
                                Trace.TraceInformation("Proxy dialog canceled. Finish.");
                                throw;
                            }
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
        }
    }

    internal sealed class ProxyProtect2
    {
        private static void syncInvoke(ISynchronizeInvoke control, MethodInvoker del)
        {
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(del, null);
                return;
            }
            del.Invoke();
        }

        public static void DoProxyProtect(Form currentForm, ProxyMethodToProtectDelegate methodToProtect)
        {
            // Unlike ProxyProtect there is no client to update. The settings are only saved in
            // WebServiceManager, so the work delegate has to read the proxy again on each attempt
            // to use them.
            DoProxyProtect(methodToProtect, delegate
            {
                bool retval = false;

                syncInvoke(currentForm,
                    delegate
                    {
                        using (ConfigureWebServiceProxyServerForm configForm = new ConfigureWebServiceProxyServerForm())
                        {
                            configForm.SetProxySettings(WebServiceManager.Current.WebProxy);

                            if (configForm.ShowDialog(currentForm) == System.Windows.Forms.DialogResult.OK)
                            {
                                WebServiceManager.Current.SetProxySettings(configForm.WebProxy);
                                retval = true;
                            }
                            else
                                retval = false;
                        }
                    }
                );
                return retval;
            });
        }

        public delegate void ProxyMethodToProtectDelegate();
        public delegate bool ConfigureProxyDelegate();


        /// <summary>
        /// Same rules as the loop in ProxyProtect: at most eleven attempts, only the three
        /// proxy-like failures retried, and a false from the dialog delegate rethrows.
        /// </summary>
        private static void DoProxyProtect(ProxyMethodToProtectDelegate methodToProtect,
            ConfigureProxyDelegate configureProxy)
        {
            if (methodToProtect != null)
            {
                int count = 0;
                while (true)
                {
                    count++;
                    try
                    {
                        methodToProtect();
                        break;
                    }
                    catch (WebException ex)
                    {
                        Trace.TraceWarning(
                            string.Format(
                                "{0}. time caught web exception {1} (Status {2}).",
                                count, ex.Message, ex.Status
                            )
                        );

                        if (count > 10)
                        {
                            Trace.TraceWarning(
                                string.Format("Caught 407 for the {0}th time. canceling.", count)
                                );
                            throw;
                        }

                        if (ex.Status == WebExceptionStatus.ServerProtocolViolation
                            || ex.Status == WebExceptionStatus.ReceiveFailure
                            || (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.ProxyAuthenticationRequired))
                        {
                            Trace.TraceWarning("HTTP 407 returned. Showing proxy dialog now.");

                            if (configureProxy == null || !configureProxy())
                            {
                                Trace.TraceInformation("Proxy dialog canceled. Finish.");
                                throw;
                            }
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
        }
    }
}
