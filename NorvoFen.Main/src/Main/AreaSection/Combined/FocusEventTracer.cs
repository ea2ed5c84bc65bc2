/*
 * Logs the focus activity of one Windows Forms control. The constructor attaches handlers to
 * Enter, Leave, GotFocus and LostFocus, and each time one fires it builds an indented line that
 * goes to the central log and to the trace output.
 */
using System;
using System.Windows.Forms;
using EltaTor.Logging;

namespace NorvoFen.Main.Main.AreaSection.Combined

{
    internal class FocusEventTracer
    {
        public FocusEventTracer(Control control, int indentLevel)
        {
            control.Enter += delegate { log("Enter", control, indentLevel); };
            control.Leave += delegate { log("Leave", control, indentLevel); };
            control.GotFocus += delegate { log("GotFocus", control, indentLevel); };
            control.LostFocus += delegate { log("LostFocus", control, indentLevel); };
        }

        private static void log(string eventName, Control control, int indentLevel)
        {
            // A number taken from a fresh Guid ends each line, so two otherwise identical entries
            // can be told apart.
            var message = string.Format("{0} [FOCUS EVENT] {1} - text '{2}', control '{3}' {4} ({5}).", makeIndentLevel(indentLevel), eventName,
                control.Text, control.GetType().Name, string.Empty, Guid.NewGuid().GetHashCode());
            LogCentral.Current.LogInfo(message);

            // Force output prior to crash/stack overflow exception.
            System.Diagnostics.Trace.WriteLine(message);
        }

        private static string makeIndentLevel(int indentLevel)
        {
            var result = string.Empty;
            // Adds four spaces per level, so level 2 gives eight spaces; zero or a negative level
            // gives an empty prefix.
            for (int i = 0; i < indentLevel; i++)
            {
                result += "    ";
            }
            return result;
        }
    }
}
