/*
 * Looks up the exception stored under a link ID and shows a popup menu for it at the mouse
 * position. The menu has two items: one opens a modal window with the exception's trace message,
 * the other reports the exception through LogFileManager. The bar manager and menu from the latest
 * call stay in static fields until the next call replaces them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using EltaTor.Logging;
using Resources = NorvoFen.Main.Properties.Resources;

namespace NorvoFen.Main.Tools
{
    /// <summary>
    /// Helper for showing the exception context menu.
    /// </summary>
    internal static class ExceptionContextMenuHelper
    {
        /// <summary>
        /// Holds at most one manager and menu pair at a time: the pair from the most recent call
        /// that found a form.
        /// </summary>
        private static MyBarManager lastBarManager;
        private static MyPopupMenu lastPopupMenu;

        public static void ShowMenu(int id, Control control, Point mouseLocation)
        {
            Exception exception = MainHost.Instance.GetExceptionForStoredLinkID(id);
            doShowExceptionDevExpress(exception, control, mouseLocation);
        }

        private static void doShowExceptionDevExpress(Exception exception, Control control, Point mouseLocation)
        {
            // A control with no parent form falls back to the active form. If neither exists,
            // nothing is shown and the previous menu is kept.
            var form = control.FindForm() ?? MainHost.GetIntelligentActiveForm();
            if (form == null)
            {
                return;
            }
            // The menu of the previous call is released here, not when it closes: an item's
            // handler may still run (a modal dialog) after the menu has closed.
            lastPopupMenu?.Dispose();
            // The menu is disposed before the manager it was created with.
            lastBarManager?.Dispose();
            // The manager is bound to the owning form, which later also owns the details dialog.
            var manager = new MyBarManager { Form = form };
            MyPopupMenu popupMenu = new MyPopupMenu(manager);
            lastBarManager = manager;
            lastPopupMenu = popupMenu;

            BarButtonItem buttonDetais = new BarButtonItem(manager, Resources.SR_MenuItem_Details);
            // The handler captures the exception and the form. The dialog is disposed as soon as
            // ShowDialog returns.
            buttonDetais.ItemClick += delegate
            {
                using (var frm = new TextBoxForm(
                    Logger.MakeTraceMessage(exception),
                    Resources.SR_ErrorMessage))
                {
                    frm.ShowDialog(form);
                }
            };
            popupMenu.AddItem(buttonDetais);
            BarButtonItem buttonReport = new BarButtonItem(manager, Resources.SR_MenuItem_Report);
            buttonReport.ItemClick += delegate
                                          {
                                              LogFileManager.ReportExceptionToElteVan(exception);
                                          };
            popupMenu.AddItem(buttonReport);
            
            // mouseLocation is in the control's client coordinates, so it is converted to screen
            // coordinates for the popup.
            popupMenu.ShowPopup(manager, control.PointToScreen(mouseLocation));
        }
    }
}
