/*
 * Shows the website printing wizard modally over the application's main form, disposing it once
 * closed.
 */
using NorvoFen.Main.Code.AppHost;


namespace NorvoFen.Main.UI.Printing
{
    public sealed class HighLevelPrintingController
    {
        public static void Print()
        {
            using (var frm = new WebsitePrintingWizardForm())
            {

                frm.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
            }
        }
    }
}
