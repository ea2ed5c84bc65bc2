/*
 * Logs every Enter, Leave, GotFocus and LostFocus event of one control, both to the central log
 * and to the trace output. Each line is indented according to a nesting level fixed at
 * construction, so traces from nested controls line up. Creating the object is all that is needed,
 * because the handlers capture the control and the level.
 */
namespace NorvoFen.Main.UI.Main.AreaSection.Combined {

    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Zeta.EnterpriseLibrary.Logging;

    internal class FocusEventTracer {

        public FocusEventTracer(Control control, int indentLevel) {
            control.Enter += (a, b) => log("Enter", control, indentLevel);
            control.Leave += (a, b) => log("Leave", control, indentLevel);

            control.GotFocus += (a, b) => log("GotFocus", control, indentLevel);
            control.LostFocus += (a, b) => log("LostFocus", control, indentLevel);
        }

        private static void log(string eventName, Control control, int indentLevel) {
            // The last placeholder is the hash of a new Guid, so it changes on every call and
            // helps tell apart otherwise identical lines.
            string message = string.Format("{0} [FOCUS EVENT] {1} - text '{2}', control '{3}' {4} ({5}).", makeIndentLevel(indentLevel), eventName, control.Text, control.GetType().Name, string.Empty, Guid.NewGuid().GetHashCode());
            LogCentral.Current.LogInfo(message);
            Trace.WriteLine(message);
        }

        /// <summary>
        /// Adds four spaces per level, so level 2 gives eight spaces; zero or a negative level
        /// gives no indent.
        /// </summary>
        private static string makeIndentLevel(int indentLevel) {
            string strIndent = string.Empty;
            for (int i = 0; i < indentLevel; i++) {
                strIndent += "    ";
            }

            return strIndent;
        }
    }
}
