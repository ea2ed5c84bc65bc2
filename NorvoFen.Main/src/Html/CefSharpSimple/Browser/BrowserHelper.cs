/*
 * Builds the browser for a SimpleCefBrowser and wires up its developer tools. CreateAndBind adds a
 * docked browser to the parent and sets its menu and keyboard handlers. Once the browser
 * initializes, it reopens the dev tools if they were visible when the form last closed, and it
 * saves that visibility when the form closes. BindDevToolsF12 makes the form open the dev tools on
 * F12.
 */
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Html.CefSharpSimple.Browser
{
	internal static class BrowserHelper
    {
		#region Fields

		/// <summary>
		/// One key shared by every such browser, so they share a single dev-tools window and one
		/// stored placement and visibility.
		/// </summary>
		public	const	string	DevToolsKey = "SimpleCefBrowserSelect";

		#endregion // Fields

		#region Methods

		public static	BrowserInstanceInformation	CreateAndBind(SimpleCefBrowser control, Form form, Control parent, bool useCustomMenu, string entryUrl)
        {
			BrowserInstanceInformation info = new BrowserInstanceInformation() {
                Browser = new NorvoFenCefSharpWebBrowserControl(entryUrl) {
					Dock = DockStyle.Fill
				}
			};

			parent.Controls.Add(info.Browser);

			info.Browser.IsBrowserInitializedChanged += (a, b) => {
				info.IsBrowserInitialized = true;

				// open dev tools
				bool shouldBeVisible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("devTools.visible." + DevToolsKey));
				if (shouldBeVisible) {
					// The initialized event may arrive on a thread other than the control's, so
					// the dev-tools form is created through the control's thread.
					FormHelper.SyncOrAsyncInvoke(control, AsyncMode.WaitForCompletion, () => {
						control.BrowserInfo.Browser.ShowDeveloperTools(DevToolsKey);
					});
				}
			};
			info.Browser.MenuHandler = new BrowserContextMenuHandler(parent, useCustomMenu);
			info.Browser.KeyboardHandler = new BrowserKeyboardHandler(control);

			form.Closing += (a, b) => {
				// save dev tools open or not
				bool devToolsVisible = DevToolsUIController.IsDeveloperToolsVisible(DevToolsKey);
				PersistanceHelper.SaveValue("devTools.visible." + DevToolsKey, devToolsVisible);
			};

            return info;
        }

        public static void BindDevToolsF12(SimpleCefBrowser control, Form form)
		{
			BindDevToolsF12(control.BrowserInfo.Browser, form);
		}

		private	static	void BindDevToolsF12(NorvoFenCefSharpWebBrowserControl control, Form form)
		{
			// Key preview lets the form see keys before the focused child does. F12 is caught in
			// both PreviewKeyDown and KeyDown. A repeated trigger only brings the existing window
			// forward, because ShowDeveloperTools reuses an open form with this key.
			form.KeyPreview = true;
			form.PreviewKeyDown += (_, e) => {
				if (e.KeyCode == Keys.F12) control.ShowDeveloperTools(DevToolsKey);
			};
			form.KeyDown += (_, e) => {
				if (e.KeyCode == Keys.F12) control.ShowDeveloperTools(DevToolsKey);
			};
		}

		#endregion // Methods

	}
}
