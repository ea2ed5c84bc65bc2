/*
 * Runs an action once on the WinForms message loop after a delay, and then an optional follow-up
 * action. The constructor does all the work: it creates, arms and starts its own timer, and the
 * first tick removes that timer before anything else happens.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main.MainWindow
{
    internal sealed class GuiTimer
    {
        public GuiTimer(int delayMilliseconds, GuiTimerAction action, GuiTimerAction finallyAction)
        {
            // A delay of zero or less is rejected, and a null action is rejected too, because the
            // timer would have nothing to run.
            if (delayMilliseconds <= 0)
            {
                throw new ArgumentOutOfRangeException("delayMilliseconds");
            }
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            var timer = new Timer
                            {
                                Interval = delayMilliseconds

                            };
            timer.Tick += (sender, args) =>
                              {
                                  try
                                  {
                                      // The timer is stopped and disposed before the action runs,
                                      // so the action fires only once, even if it throws or pumps
                                      // messages.
                                      timer.Stop();
                                      timer.Dispose();

                                      action();
                                  }
                                  finally
                                  {
                                      // The follow-up action is optional and runs even when the
                                      // main action throws; the exception still propagates after
                                      // it.
                                      if (finallyAction != null)
                                      {
                                          finallyAction();
                                      }
                                  }
                              };
            timer.Start();
        }
    }
}
