/*
 * Shows a two-item context menu for an exception that was stored earlier under a link ID. ShowMenu
 * resolves the ID to the exception. doShowExceptionDevExpress then builds a new bar manager and
 * popup menu on each call, and keeps that pair in static fields until the next call replaces it.
 * One item shows the exception's trace text in a modal text box; the other passes the exception to
 * the log file manager's report call.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using EltaTor.Logging;
using System;

namespace NorvoFen.Main.Main.MainWindow
{
    internal class ExceptionContextMenuHelper
    {
        /// <summary>
        /// Shared by all calls, so at most one menu and one bar manager built here are alive at a
        /// time.
        /// </summary>
        private static MyBarManager lastBarManager;
        private static MyPopupMenu lastPopupMenu;

        public static void ShowMenu(int id, Control control, Point mouseLocation)
        {
            var ex = MainHost.Current.GetExceptionForStoredLinkID(id);

            doShowExceptionDevExpress(ex, control, mouseLocation);
        }

        private static void doShowExceptionDevExpress(Exception exception, Control control, Point mouseLocation)
        {
            // The control's own form is preferred. If it has none and no fallback form is found
            // either, nothing is shown.
            Control form = control.FindForm() ?? MainHost.GetIntelligentActiveForm(null);
            if (form != null)
            {
                // The menu of the previous call is released here, not when it closes: an item's
                // handler may still run (a modal dialog) after the menu has closed.
                lastPopupMenu?.Dispose();
                lastBarManager?.Dispose();
                var barManager = new MyBarManager {Form = form};
                var menu = new MyPopupMenu(barManager);
                lastBarManager = barManager;
                lastPopupMenu = menu;

                var details = new BarButtonItem(barManager, Resources.SR_MenuItem_Details);
                details.ItemClick += delegate
                                         {
                                             // The trace text is built only when the item is
                                             // clicked, and the dialog is owned by the same form
                                             // as the menu.
                                             using (var frm = new TextBoxForm(Logger.MakeTraceMessage(exception), Resources.SR_ErrorMessage))
                                             {
                                                 frm.ShowDialog(form);
                                             }
                                         };

                menu.AddItem(details);

                var report = new BarButtonItem(barManager, Resources.SR_MenuItem_Report);
                report.ItemClick += delegate { LogFileManager.ReportExceptionToZetaSoftware(exception); };
                menu.AddItem(report);

                // mouseLocation is relative to control, so it is converted to screen coordinates
                // before the popup opens.
                menu.ShowPopup(barManager, control.PointToScreen(mouseLocation));
            }
        }
    }
}
