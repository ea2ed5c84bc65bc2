/*
 * Shows a right-click menu for an error link: the link ID is turned back into its stored
 * exception, and a popup menu is built on the form that hosts the clicked control. The menu has
 * two items. One shows the exception's trace text in a modal dialog, and the other sends the log
 * files for that exception asynchronously.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Properties;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.ErrorHandling {
    internal static class ExceptionContextMenuHelper {
        private static MyBarManager lastBarManager;
        private static MyPopupMenu lastPopupMenu;

        public static void ShowMenu(int id, Control control, System.Drawing.Point mouseLocation) {
            // The ID is one the host stored earlier for an error link; the menu and its handlers
            // capture the exception this lookup returns.
            var ex = MainHost.Instance.GetExceptionForStoredLinkID(id);
            doShowExceptionDevExpress(ex, control, mouseLocation);
        }

        private static void doShowExceptionDevExpress(Exception exception, Control control, System.Drawing.Point mouseLocation) {
            // A control that is not yet placed on a form falls back to the host's active form;
            // with neither, no menu is shown at all.
            Control activeForm = control.FindForm() ?? MainHost.GetIntelligentActiveForm();
            if (activeForm != null) {
                // The bar manager and menu are created for each call and bound to the owning form,
                // so the items' handlers use that form as their dialog owner.
                if (lastPopupMenu != null) lastPopupMenu.Dispose();
                if (lastBarManager != null) lastBarManager.Dispose();
                var barManager = new MyBarManager { Form = activeForm };
                var popupMenu = new MyPopupMenu(barManager);
                lastBarManager = barManager;
                lastPopupMenu = popupMenu;
                {
                    var msg = new BarButtonItem(barManager, Resources.SR_MenuItem_Details);
                    msg.ItemClick += delegate (object sender, ItemClickEventArgs e) {
                        using (var f = new TextBoxForm(Logger.MakeTraceMessage(exception), Resources.SR_ErrorMessage)) {
                            f.ShowDialog(activeForm);
                        }
                    };
                    popupMenu.AddItem(msg);
                }
                {
                    var msg = new BarButtonItem(barManager, Resources.SR_MenuItem_Report);
                    msg.ItemClick += delegate (object sender, ItemClickEventArgs e) {
                        // MakeAsync lets the menu click return before the log files are sent, so
                        // the popup can close while the sending runs.
                        FormHelper.SyncOrAsyncInvoke(activeForm, AsyncMode.MakeAsync, () => LogFileManager.SendLogFilesToElteVan(exception));
                    };
                    popupMenu.AddItem(msg);
                }

                // The location is relative to the clicked control, so it is converted to screen
                // coordinates before the popup is shown.
                popupMenu.ShowPopup(barManager, control.PointToScreen(mouseLocation));
            }
        }
    }
}
