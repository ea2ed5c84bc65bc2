/*
 * Shows the website printing wizard as a modal dialog owned by the application's main form,
 * disposing the form after it closes.
 */
using System.Windows.Forms;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Printing
{
    public static class HighLevelPrintingController
    {
        #region public methods
        public static void Print()
        {
            using (var form = new WebsitePrintingWizardForm())
            {
                form.ShowDialog(AppHost.MainHost.Instance.ApplicationContext.MainForm);
            }
        }
        #endregion
    }
}
