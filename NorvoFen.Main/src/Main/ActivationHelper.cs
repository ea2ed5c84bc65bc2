using System.Windows.Forms;

namespace NorvoFen.Main.Main
{
    /// <summary>
    /// Brings a window to the front, restoring it first when it is minimized.
    /// </summary>
    internal static class ActivationHelper
    {
        public static void Activate(Form form)
        {
            if (form == null || form.IsDisposed) return;

            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }

            form.Activate();
            form.BringToFront();
        }
    }
}
