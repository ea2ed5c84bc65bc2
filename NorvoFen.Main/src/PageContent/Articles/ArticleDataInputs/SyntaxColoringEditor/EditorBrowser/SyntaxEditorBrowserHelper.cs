/*
 * Creates the editor's Chromium control and wires it up. The control loads an entry page from the
 * preview web server, with the current skin's short name passed as the theme parameter, and is
 * docked into the parent. Context menu and keyboard handlers and the script bridge are attached to
 * it. Dev tools visibility is saved when the form closes and restored once the browser is
 * initialized, so the tools reopen the next time. BindDevToolsF12 adds form-level shortcuts for
 * when the keys reach the form rather than the browser.
 */
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowserScriptCommunication;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowser;

internal static class SyntaxEditorBrowserHelper
{
	/// <summary>
	/// This key selects the dev tools instance and also forms the persisted setting name,
	/// "devTools.visible." followed by this key.
	/// </summary>
	public const string DevToolsKey = "SyntaxEditorSelect";

	public static SyntaxEditorBrowserInstanceInformation CreateAndBind(BrowserBasedSyntaxColoringEditor control,
		Form form, Control parent, bool useCustomMenu)
	{
		var result = new SyntaxEditorBrowserInstanceInformation();
		result.Browser = new NorvoFenCefSharpWebBrowserControl(getEntryUrl(), null)
		{
			Dock = DockStyle.Fill
		};

		parent.Controls.Add(result.Browser);

		result.Browser.IsBrowserInitializedChanged += (a, b) =>
		{
			result.IsBrowserInitialized = true;

			bool visibility = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("devTools.visible." + SyntaxEditorBrowserHelper.DevToolsKey));
			if (visibility)
			{
				// The dev tools are opened through the control's invoke helper, as this event
				// comes from the browser.
				control.SyncOrAsyncInvoke(AsyncMode.Auto, () =>
				{
					DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, SyntaxEditorBrowserHelper.DevToolsKey);
				});
			}
		};
		result.Browser.MenuHandler = new SyntaxEditorBrowserContextMenuHandler(parent, useCustomMenu);
		result.Browser.KeyboardHandler = new SyntaxEditorBrowserKeyboardHandler(control);

		var scriptCommunicator = new SyntaxEditorGetSetScriptCommunicator(control);
		// Through this registration, page script can reach DispatchScriptCall, which routes
		// textChanged and initialized back to the control.
		JavaScriptToCSharpCallerAsyncBoundObjectRegistration.Register(result.Browser, scriptCommunicator);

		form.Closing += (a, b) =>
		{
			bool developerToolsOpen = DevToolsUIController.IsDeveloperToolsVisible(SyntaxEditorBrowserHelper.DevToolsKey);

			// This saves the value that the initialization handler above restores.
			PersistanceHelper.SaveValue($"devTools.visible.{SyntaxEditorBrowserHelper.DevToolsKey}", developerToolsOpen);
		};

		return result;
	}

	private static string getEntryUrl()
	{
		string entryUrl = ZlpPathHelper.CombineVirtual(MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl,
			"source-editing/index.html");

		QueryString s = new QueryString(entryUrl);
		// The theme parameter is set on the combined URL, and AllUrl returns the full URL with the
		// parameter included.
		return s.SetParameter("theme", NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.InternalNameShort).AllUrl;
	}

	public static void BindDevToolsF12(BrowserBasedSyntaxColoringEditor control, Form form)
	{
		// With KeyPreview set, the form sees key events before its focused child control does.
		form.KeyPreview = true;

		form.PreviewKeyDown += (_, e) =>
		{
			if (e.KeyCode == Keys.F12)
			{
				DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, SyntaxEditorBrowserHelper.DevToolsKey);
			}
		};
		form.KeyPress += (_, e) =>
		{
			// Strg Geschweifte Klammer Links. AltGr counts as Ctrl+Alt, and on keyboards such as
			// the German one a plain '{' is typed with it, so Alt must not be held.
			if (e.KeyChar == '{' && (Control.ModifierKeys & (Keys.Control | Keys.Alt)) == Keys.Control)
			{
				DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, SyntaxEditorBrowserHelper.DevToolsKey);
			}
		};
		form.KeyDown += (_, e) =>
		{
			if (e.KeyCode == Keys.F12)
			{
				DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, SyntaxEditorBrowserHelper.DevToolsKey);
			}
		};
	}
}
