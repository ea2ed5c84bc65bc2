/*
 * Finds or opens the developer tools window for a browser, keeping one window per key.
 * IsDeveloperToolsVisible only checks whether an open dev-tools form carries the key.
 * ShowDeveloperTools runs on the active form's UI thread. It brings an existing window for that
 * key to the front, or creates a new form owned by the browser's form and has the browser host
 * draw its dev tools as a child window over the form's client area.
 */
using CefSharp;
using System.Linq;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Html.CefSharp
{

    internal static class DevToolsUIController
    {

        #region Methods

        public static	bool	IsDeveloperToolsVisible(string key)
		{
			return Application.OpenForms.OfType<NorvoFenCefSharpDevToolsForm>().Any(f => f.Key == key);
		}

		public static void ShowDeveloperTools(this IWebBrowser browser, string key)
        {
            // A null or empty key is rejected because the key both finds the existing window and
            // prefixes the form's saved placement.
            if (string.IsNullOrEmpty(key)) throw new System.ArgumentOutOfRangeException(nameof(key), key, null);
            var iForm = MainHost.GetIntelligentActiveForm();
            FormHelper.SyncOrAsyncInvoke(iForm, AsyncMode.WaitForCompletion, () => {
                NorvoFenCefSharpDevToolsForm inst = Application.OpenForms.OfType<NorvoFenCefSharpDevToolsForm>().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed && f.Key == key);
                if (inst != null) {
                    FormHelper.Restore(inst);
                    inst.BringToFront();
                    return;
                }
                Form parentForm = ((Control)browser).FindForm();
                NorvoFenCefSharpDevToolsForm devToolsForm = new NorvoFenCefSharpDevToolsForm();
                devToolsForm.Initialize(key);
                // Show makes parentForm the owner, and the form uses its Owner to hook saving on
                // close; the client rectangle then gives the child bounds, for example 0,0 to
                // 884,661 at designer size.
                devToolsForm.Show(parentForm);
                var clientArea = devToolsForm.ClientRectangle;
                var windowInfo = new WindowInfo();
                windowInfo.SetAsChild(devToolsForm.Handle, clientArea.Left, clientArea.Top, clientArea.Right, clientArea.Bottom);
                browser.GetBrowserHost().ShowDevTools(windowInfo);
            });
        }

        #endregion // Methods

    }

}
