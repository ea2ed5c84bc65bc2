/*
 * Runs an action and then a final action once: immediately in the constructor when the delay is
 * zero or less, otherwise on the first tick of a WinForms timer on the creating thread's message
 * loop.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.Tools
{
    /// <summary>
    ///     Represents a one-time timer action (<see cref="GuiTimerAction"/>, runs on the calling thread).
    /// </summary>
    internal sealed class GuiTimer
    {
        public GuiTimer(int delayMilliseconds, GuiTimerAction action, GuiTimerAction finallyAction)
        {
            if (delayMilliseconds <= 0)
            {
                // This immediate path has no try/finally, so if action throws, finallyAction is
                // skipped, unlike on the timer path.
                if (action != null)
                {
                    action();
                }
                if (finallyAction != null)
                {
                    finallyAction();
                }
            }
            else
            {
                Timer tim = new Timer {Interval = delayMilliseconds};
                tim.Tick += delegate
                                {
                                    try
                                    {
                                        // The timer is stopped and disposed before the action
                                        // runs, so the action fires only once even if it runs
                                        // longer than the interval.
                                        tim.Stop();
                                        tim.Dispose();
                                        if (action != null)
                                        {
                                            action();
                                        }
                                    }
                                    finally
                                    {
                                        // finallyAction runs even when action throws; the
                                        // exception then still leaves the Tick handler.
                                        if (finallyAction != null)
                                        {
                                            finallyAction();
                                        }
                                    }
                                };
                tim.Start();
            }
        }

        public static int ShortDelay { get { return (200); } }
        public static int ZeroDelay { get { return (0); } }
    }
}
