/*
 * Runs a caller's delegate up to a fixed number of attempts and retries only when the exception
 * thrown is an instance of one of the configured types. Before each attempt it pumps pending
 * window messages and waits on the thread pool manager, so queued UI and background work can
 * settle first. Any other exception, or a listed one on the final attempt, is logged, tagged and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.ThreadPooling;
using Ralvenor.EnterpriseLibrary.Logging;

namespace NorvoFen.Main.UI.Main.MainWindow
{
    class ExceptionGuardRetrier
    {
        private readonly ThreadPoolManager _threadPoolManager;
        private readonly List<Type> _types;
        private readonly int _retryCount;
        public ExceptionGuardRetrier(ThreadPoolManager threadPoolManager, IEnumerable<Type> types, int retryCount)
        {
            _threadPoolManager = threadPoolManager;
            // Copies the sequence, so later changes to the caller's collection do not change which
            // exceptions are retried.
            _types = new List<Type>(types);
            _retryCount = retryCount;
        }

        public void Guard(GuardingDelegate func)
        {
            if (func == null) throw new ArgumentNullException("func");

            // With a retry count of zero or less the delegate is never called and the method
            // returns without error.
            for (int i = 0; i < _retryCount; i++)
            {
                // Yields, processes queued window messages, yields again, then calls WaitForIdle
                // with a 20-second limit before every attempt.
                Thread.Sleep(0);
                Application.DoEvents();
                Thread.Sleep(0);
                _threadPoolManager.WaitForIdle(new TimeSpan(0, 0, 20));

                try
                {
                    func();
                }
                catch (Exception ex)
                {
                    Type exBase = ex.GetType();
                    bool ignore = false;
                    // IsAssignableFrom also matches subclasses of a listed type.
                    foreach (Type type in _types)
                        if (type.IsAssignableFrom(exBase))
                        {
                            ignore = true;
                            break;
                        }

                    // Example with a retry count of 3: a listed exception on attempts 1 and 2 is
                    // logged and retried after 100 ms, while on attempt 3 it goes to the rethrow
                    // branch.
                    if (ignore && i + 1 < _retryCount)
                    {
                        Thread.Sleep(100);
                        LogCentral.Current.LogWarn(
                            string.Format("Ignoring exception '{0}' inside exception guard retrier for the {1}. time.", ex, i + 1),
                            ex);
                    }
                    else
                    {
                        string text =
                            string.Format("THROWING exception '{0}' inside exception guard retrier during the {1}. retry.", ex,
                              i + 1);
                        LogCentral.Current.LogWarn(text, ex);
                        if (ex.Data != null)
                            ex.Data["Exception guard retrier message"] = text;
                        // A bare throw keeps the original stack trace, and the Data entry carries
                        // the logged text to outer handlers.
                        throw;
                    }
                    continue;
                }

                LogCentral.Current.LogInfo(string.Format("Succeeded in guarding for exceptions after the {0}. time.", i));
                return;
            }
        }

        public delegate void GuardingDelegate();
    }
}
