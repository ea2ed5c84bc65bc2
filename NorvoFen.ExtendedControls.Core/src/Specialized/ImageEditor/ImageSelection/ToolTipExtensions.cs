/*
 * Sets a DevExpress tooltip controller's timing: hints stay up for ten seconds and appear or
 * reappear after the system mouse hover time.
 */
using DevExpress.Utils;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection
{
    public static class ToolTipExtensions
    {
        const int ToolTipHoverDurationMilliseconds = 10000;

        public static void ConfigureMetrics(this ToolTipController controller)
        {
            controller.AutoPopDelay = ToolTipHoverDurationMilliseconds;
            controller.InitialDelay = System.Windows.Forms.SystemInformation.MouseHoverTime;
            controller.ReshowDelay = System.Windows.Forms.SystemInformation.MouseHoverTime;
        }
    }
}
