/*
 * Creates the introduction form's Chromium control, fills the given parent with it and attaches
 * the custom context-menu and keyboard handlers. Developer-tools visibility is saved when the form
 * closes and restored once the browser reports initialization, under a setting named after
 * DevToolsKey; F12 on the form also opens the tools.
 */
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Main.MainWindow.FirstStartIntroduction.Browser
{
	internal static class BrowserHelper
	{
		public const string DevToolsKey = "FirstStartIntroductionFormSelect";

		public static BrowserInstanceInformation CreateAndBind(FirstStartIntroductionForm control, Form form, Control parent,  bool useCustomMenu, string entryUrl)
		{
			var instance = new BrowserInstanceInformation
			{
				Browser = new NorvoFenCefSharpWebBrowserControl(entryUrl, null)
				{
					Dock = DockStyle.Fill
				}
			};

			parent.Controls.Add(instance.Browser);

			// This handler reads control.BrowserInfo, which the caller assigns from this method's
			// return value; opening the tools runs asynchronously on the form's thread.
			instance.Browser.IsBrowserInitializedChanged += delegate (object sender, System.EventArgs e)
			{
				instance.IsBrowserInitialized = true;

				var visible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("devTools.visible." + DevToolsKey));

				if (visible)
				{
					FormHelper.SyncOrAsyncInvoke(control, AsyncMode.AsyncWithoutWaiting, () =>
					{
						DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, DevToolsKey);
					});
				}
			};

			instance.Browser.MenuHandler = new BrowserContextMenuHandler(parent, useCustomMenu: useCustomMenu);
			instance.Browser.KeyboardHandler = new BrowserKeyboardHandler(control);

			// Saving the state at closing lets the next instance reopen the tools.
			form.Closing += (object sender, CancelEventArgs e) =>
			{
				var visible = DevToolsUIController.IsDeveloperToolsVisible(DevToolsKey);
				PersistanceHelper.SaveValue("devTools.visible." + DevToolsKey, visible);
			};

			return instance;
		}

		public static void BindDevToolsF12(FirstStartIntroductionForm control, Form form)
		{
			BindDevToolsF12(control.BrowserInfo.Browser, form);
		}

		private static void BindDevToolsF12(NorvoFenCefSharpWebBrowserControl control, Form form)
		{
			// KeyPreview lets the form see F12 before the focused child control; PreviewKeyDown
			// and KeyDown both react to it.
			form.KeyPreview = true;

			form.PreviewKeyDown += delegate(object _, PreviewKeyDownEventArgs e)
			{
				if (e.KeyCode == Keys.F12)
				{
					DevToolsUIController.ShowDeveloperTools(control, DevToolsKey);
				}
			};

			form.KeyDown += delegate (object _, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.F12)
				{
					DevToolsUIController.ShowDeveloperTools(control, DevToolsKey);
				}
			};
		}
	}
}
