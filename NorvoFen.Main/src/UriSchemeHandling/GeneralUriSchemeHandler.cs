/*
 * Dispatches the first path part of a URI scheme action to one of three UI actions: the license
 * dialog, the about box or a window with collected support information. HasAnythingToDo only
 * checks that a first part exists. DoHandle returns true when it recognises the part and false
 * otherwise.
 */
using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Main;
using NorvoFen.Main.Tools.About;
using RalroVik.Helper;

namespace NorvoFen.Main.UriSchemeHandling
{
    public static class GeneralUriSchemeHandler
    {
        public static bool HasAnythingToDo(UriSchemaActionObjectInfo info)
        {
            string forinfo = info.GetPart(0);
            return String.IsNullOrEmpty(forinfo) == false;
        }

        public static bool DoHandle(UriSchemaActionObjectInfo info)
        {
            string forinfo = info.GetPart(0);
            // Matching is exact and case-sensitive; a null or unknown part falls to default and
            // returns false.
            switch (forinfo)
            {
                case "enterlicensenumber":
                    {
                        // The second part is passed on as the license number as it is, with no
                        // check for being empty.
                        string licenseNumber = info.GetPart(1);
                        Form form = (Form)MainHost.GetIntelligentActiveForm();
                        // Each action runs through SyncOrAsyncInvoke on the active form, and true
                        // is returned as soon as that call returns, not when the dialog closes.
                        form.SyncOrAsyncInvoke(() =>
                        {
                            Main.MainWindow.Operations.EditProject.LicensingController.ShowLicenseDialog(false, licenseNumber, true);
                        });
                        return true;
                    }
                case "aboutform":
                    {
                        Form form = (Form)MainHost.GetIntelligentActiveForm();
                        form.SyncOrAsyncInvoke(() =>
                        {
                            using (AboutForm frm = new AboutForm())
                            {
                                frm.ShowDialog(form);
                            }
                        });
                        return true;
                    }
                case "supportinfo":
                    {
                        Form form = (Form)MainHost.GetIntelligentActiveForm();
                        form.SyncOrAsyncInvoke(() =>
                        {
                            // The support text is collected inside the invoked action, just before
                            // the window opens.
                            var supportText = new SupportInformationCollector(MainHost.Instance).GetText();
                            using (TextBoxForm frm = new TextBoxForm(supportText, "Support-Informationen"))
                            {
                                frm.ShowDialog(form);
                            }
                        });
                        return true;
                    }
                default:
                    return false;
            }
        }
    }
}
