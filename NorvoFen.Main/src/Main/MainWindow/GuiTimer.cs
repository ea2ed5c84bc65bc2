/*
 * Runs an action and then a follow-up action, either at once when the delay is zero or negative,
 * or once after the delay through a one-shot Windows Forms timer. The constructor does all the
 * work, and the instance keeps no state. ShortDelay and ZeroDelay are fixed delay values for
 * callers.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.Main.MainWindow
{
    internal sealed class GuiTimer
    {
        public GuiTimer(int delayMilliseconds, GuiTimerAction action, GuiTimerAction finallyAction)
        {
            if (delayMilliseconds <= 0)
            {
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
                var timer = new Timer { Interval = delayMilliseconds };

                timer.Tick += delegate
                {
                    try
                    {
                        // Stopping and disposing before the action runs makes the timer fire only
                        // once, even if the action takes long or throws.
                        timer.Stop();
                        timer.Dispose();

                        if (action != null)
                        {
                            action();
                        }
                    }
                    catch (System.Exception x)
                    {
                        // As Windows Forms does for a tick's exception on Windows (mono lets it end the message loop).
                        Application.OnThreadException(x);
                    }
                    finally
                    {
                        // Runs after the action whether it returned or threw, so a caller's
                        // follow-up step is not skipped by a failing action.
                        if (finallyAction != null)
                        {
                            finallyAction();
                        }
                    }
                };

                timer.Start();
            }
        }

        public static int ShortDelay
        {
            get { return 200; }
        }

        public static int ZeroDelay
        {
            get { return 0; }
        }
    }
}
