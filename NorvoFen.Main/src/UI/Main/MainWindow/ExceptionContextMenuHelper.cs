/*
 * Shows a DevExpress popup menu for an exception that the main host has stored under a numeric
 * link id. The menu offers two items: one opens the exception's trace message in a modal text
 * dialog, and the other reports the exception through the application's log file manager. The menu
 * and its bar manager are kept in static fields until the next call replaces them.
 */
using System;
using DevExpress.XtraBars;
using System.Windows.Forms;
using System.Drawing;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.ErrorHandling;

namespace NorvoFen.Main.UI.Main.MainWindow
{
    class ExceptionContextMenuHelper
    {
        /// <summary>
        /// Static fields hold the bar manager and menu from the latest call, and the next call
        /// disposes them. At most one pair is alive at any time.
        /// </summary>
        private static BarManager lastBarManager;
        private static PopupMenu lastPopupMenu;

        public static void ShowMenu(int id,Control control,Point mouseLocation)
        {
            // The host resolves the id to an exception, and that exception is captured by both
            // item handlers below.
            Exception exception = MainHost.Current.GetExceptionForStoredLinkID(id);

            doShowExceptionDevExpress(exception, control,mouseLocation);
        }
        static void doShowExceptionDevExpress(Exception exception, Control control, Point mouseLocation)
        {
            // The owner is the control's own form, falling back to the active form. If there is
            // neither, the method returns without showing a menu.
            Form form = control.FindForm();
            if (form == null)
            {
                form = Form.ActiveForm;

                if (form == null)
                    return;
            }

            // The menu of the previous call is released here, not when it closes: an item's
            // handler may still run (a modal dialog) after the menu has closed.
            if (lastPopupMenu != null) lastPopupMenu.Dispose();
            if (lastBarManager != null) lastBarManager.Dispose();
            // The BarManager is bound to the owner form, and that same form parents the details
            // dialog.
            BarManager barManager = new BarManager() { Form = form };
            PopupMenu popupMenu = new PopupMenu(barManager);
            lastBarManager = barManager;
            lastPopupMenu = popupMenu;

            BarButtonItem barButtonItem = new BarButtonItem(barManager,Resources.SR_MenuItem_Details);

            // The details dialog is modal over the owner form and is disposed by the using block
            // once it closes.
            barButtonItem.ItemClick += delegate { 
                using (TextBoxForm form2 = new TextBoxForm(Logger.MakeTraceMessage(exception), Resources.SR_ErrorMessage))
                    form2.ShowDialog(form);
            };
            popupMenu.AddItem(barButtonItem);

            barButtonItem = new BarButtonItem(barManager, Resources.SR_MenuItem_Report);
            barButtonItem.ItemClick+=delegate {
                App.LogFileManager.ReportExceptionToElteVan(exception);
            };
            popupMenu.AddItem(barButtonItem);


            // mouseLocation is in the control's client coordinates, so it is converted to screen
            // coordinates before the popup is placed.
            popupMenu.ShowPopup(barManager, control.PointToScreen(mouseLocation));
        }
    }
}
