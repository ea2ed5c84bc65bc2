/*
 * Form base with a static design-mode flag that starts as true. PerformUpdateUI wraps an optional
 * state object and hands it to the overridable DoUpdateUI.
 */
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.Base
{
    public class FormBase : Form
    {
        public static bool IsDesignMode { get; set; } = true;

        public void PerformUpdateUI(object userState = null)
        {
            DoUpdateUI(new UpdateUIInformation(userState));
        }

        public virtual void DoUpdateUI(UpdateUIInformation information)
        {
        }
    }
}
