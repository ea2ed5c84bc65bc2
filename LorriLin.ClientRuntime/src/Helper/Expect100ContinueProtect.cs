using System.Diagnostics;
using System.Net;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Dynamically handles Expect100Continue exceptions while connecting.
    /// Dynamically means, if a exception caused because of non-configured Expect100Continue-Header,
    /// <see cref="ServicePointManager.Expect100Continue"/> is set to false and the connection is retried once instantly.
    /// </summary>
    internal static class Expect100ContinueProtect
    {
        /// <summary>
        /// Call the delegate once, and in case of an upcoming exception, set
        /// <see cref="ServicePointManager.Expect100Continue"/> to false and retry.
        /// </summary>
        /// <param name="d1">delegate to call</param>
        public static void DoExpect100ContinueProtect(Expect100ContinueProtectDelegate d1)
        {
            if (d1 == null) return;

            var count = 0;

            for (;;)
            {
                count++;

                try
                {
                    d1();
                }
                catch (WebException ex)
                {
                    Trace.TraceWarning("{0}. time caught web exception {1} (Status {2}).", count, ex.Message, ex.Status);

                    if (count > 1)
                    {
                        Trace.TraceWarning("Caught 417 for the {0}th time. canceling.", count);
                        throw;
                    }

                    var response = ex.Response as HttpWebResponse;

                    if (response != null && response.StatusCode == HttpStatusCode.ExpectationFailed)
                    {
                        Trace.TraceWarning("HTTP 417 returned.");
                        if (ServicePointManager.Expect100Continue)
                        {
                            ServicePointManager.Expect100Continue = false;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }

                    continue;
                }

                break;
            }
        }

        public delegate void Expect100ContinueProtectDelegate();
    }
}
