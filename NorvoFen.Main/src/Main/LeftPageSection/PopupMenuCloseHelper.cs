using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace NorvoFen.Main.Main.LeftPageSection
{
    /// <summary>
    /// Closes a context menu when the window it was opened in loses the focus (another program
    /// or window is activated), so the menu does not stay open over it.
    /// </summary>
    public sealed class PopupMenuCloseHelper
    {
        private readonly PopupMenu _menu;
        private Form _form;

        public PopupMenuCloseHelper(PopupMenu menu)
        {
            _menu = menu;
            _menu.Popup += menu_Popup;
            _menu.CloseUp += menu_CloseUp;
        }

        private void menu_Popup(object sender, EventArgs e)
        {
            detach();
            _form = Form.ActiveForm;
            if (_form != null) _form.Deactivate += form_Deactivate;
        }

        private void menu_CloseUp(object sender, EventArgs e) => detach();

        private void form_Deactivate(object sender, EventArgs e)
        {
            detach();
            _menu.HidePopup();
        }

        private void detach()
        {
            if (_form != null) _form.Deactivate -= form_Deactivate;
            _form = null;
        }
    }
}
