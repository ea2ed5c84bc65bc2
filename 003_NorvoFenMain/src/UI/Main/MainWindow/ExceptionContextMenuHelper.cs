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
        public static void ShowMenu(int id,Control control,Point mouseLocation)
        {
            Exception exception = MainHost.Current.GetExceptionForStoredLinkID(id);

            doShowExceptionDevExpress(exception, control,mouseLocation);
        }
        static void doShowExceptionDevExpress(Exception exception, Control control, Point mouseLocation)
        {
            Form form = control.FindForm();
            if (form == null)
            {
                form = Form.ActiveForm;

                if (form == null)
                    return;
            }

            BarManager barManager = new BarManager() { Form = form };
            PopupMenu popupMenu = new PopupMenu(barManager);

            BarButtonItem barButtonItem = new BarButtonItem(barManager,Resources.SR_MenuItem_Details);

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


            popupMenu.ShowPopup(barManager, control.PointToScreen(mouseLocation));
        }
    }
}
