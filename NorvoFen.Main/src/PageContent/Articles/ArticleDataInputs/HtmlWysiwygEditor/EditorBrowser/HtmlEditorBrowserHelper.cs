/*
 * Builds and wires the Chromium browser that hosts the HTML editor page. CreateAndBind creates the
 * browser at the entry URL and docks it into the parent. It then attaches context-menu, keyboard
 * and script-binding handlers and ties the developer-tools window to a persisted visibility
 * setting. BindDevToolsF12 adds an F12 shortcut at form level for when focus is outside the
 * browser.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowser
{
    using System.Windows.Forms;
    using CefSharp;
    using EltaTor.Common;
    using EltaTor.Tools.Storage;
    using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Html.CefSharp;
    using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowserScriptCommunication;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
    using ZetaLongPaths;
    using EltaTor.WinForms.Common;

    internal static class HtmlEditorBrowserHelper
    {
        /// <summary>
        /// Identifies the developer-tools window and forms part of the persisted setting name
        /// devTools.visible.HtmlEditorSelect.
        /// </summary>
        public const string DevToolsKey = "HtmlEditorSelect";

        public static HtmlEditorBrowserInstanceInformation CreateAndBind(BrowserBasedHtmlEditor control, Form form, Control parent, bool useCustomMenu, int articleId, bool minimal, WebStyleFieldDefinitionBase fieldDefinition)
        {
            HtmlEditorBrowserInstanceInformation result = new HtmlEditorBrowserInstanceInformation()
            {
                Browser = new NorvoFenCefSharpWebBrowserControl(
                    getEntryUrl(articleId, minimal, fieldDefinition))
                {
                    Dock = DockStyle.Fill,
                },
            };

            parent.Controls.Add(result.Browser);

            // On browser startup, this reopens developer tools if they were visible when a form
            // was last closed. The open is marshalled asynchronously onto the control's thread.
            result.Browser.IsBrowserInitializedChanged += (_, _) =>
            {
                result.IsBrowserInitialized = true;

                var enabled = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("devTools.visible." + DevToolsKey));
                if (enabled == true)
                {
                    FormHelper.SyncOrAsyncInvoke(control, AsyncMode.Asynchronous, buddySetup);

                    void buddySetup()
                    {
                        DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, DevToolsKey);
                    }
                }
            };

            result.Browser.MenuHandler = new HtmlEditorBrowserContextMenuHandler(parent, useCustomMenu);
            result.Browser.KeyboardHandler = new HtmlEditorBrowserKeyboardHandler(control);

            // Registers a communicator for this control so that page script can call host
            // functions through it.
            bindCSharpWrapper(result.Browser);

            // Saves the current developer-tools visibility on closing; the startup handler above
            // reads it back.
            form.Closing += (_, _) =>
            {
                var dbgOpened = DevToolsUIController.IsDeveloperToolsVisible(DevToolsKey);
                PersistanceHelper.SaveValue("devTools.visible." + DevToolsKey, dbgOpened);
            };

            void bindCSharpWrapper(NorvoFenCefSharpWebBrowserControl ctl)
            {
                HtmlEditorGetSetScriptCommunicator communicator = new HtmlEditorGetSetScriptCommunicator(control);

                JavaScriptToCSharpCallerAsyncBoundObjectRegistration.Register(ctl, communicator);
            }

            return result;
        }

        /// <summary>
        /// Builds the index.html address on the preview web server, with theme, editor mode,
        /// article id, widget name and field name as query parameters. For example, articleId 42
        /// with minimal true yields editor=minimal and articleid=42.
        /// </summary>
        private static string getEntryUrl(int articleId, bool minimal, WebStyleFieldDefinitionBase? fieldDefinition)
        {
            var fullUrlBase = ZlpPathHelper.CombineVirtual(MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl, "html-editing/index.html");

            var url = new QueryString(fullUrlBase)
                .SetParameter("theme", ProducerSkinManager.Instance.CurrentSkin.InternalNameShort)
                .SetParameter("editor", minimal ? "minimal" : "regular")
                .SetParameter("articleid", articleId)
                .SetParameter("widgetname", fieldDefinition?.Style?.WidgetName)
                .SetParameter("fieldname", fieldDefinition?.Name)
                .AllUrl;

            return url;
        }

        public static void BindDevToolsF12(BrowserBasedHtmlEditor control, Form form)
        {
            // KeyPreview lets the form see keys before its child controls. Keys pressed inside the
            // browser are handled by HtmlEditorBrowserKeyboardHandler instead.
            form.KeyPreview = true;

            form.PreviewKeyDown += (_, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.F12)
                {
                    DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, DevToolsKey);
                }
            };

            form.KeyDown += (_, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.F12)
                {
                    DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, DevToolsKey);
                }
            };
        }
    }
}
