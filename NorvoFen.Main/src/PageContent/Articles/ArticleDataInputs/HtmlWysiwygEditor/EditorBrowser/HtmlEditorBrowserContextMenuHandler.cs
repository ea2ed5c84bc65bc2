namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowser
{
    using System;
    using System.Windows.Forms;
    using EltaTor.Logging;
    using CefSharp;
    using NorvoFen.Main.Html.CefSharp;
    using System.Runtime.CompilerServices;
    using EltaTor.WinForms.Common;
    using ZetaLongPaths;
    using NorvoFen.Main.Main.RightPreviewing.Helper;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// Kontextmenübehandlung für die HTML‑Editor‑Browserinstanz.
    /// </summary>
    internal sealed class HtmlEditorBrowserContextMenuHandler : IContextMenuHandler
    {
        /// <summary>
        /// Custom command ids for this menu. They must not collide with CEF's built-in command
        /// values.
        /// </summary>
        private const int CommandUrl = 26501;
        private const int ShowDevTools = 26502;
        private readonly bool _useCustomMenu;

        /// <summary>
        /// Liefert das Besitzer‑Steuerelement für die Hauptthread‑Aufrufe (z. B. Dialoge).
        /// Wird über Konstruktorparameter initialisiert.
        /// </summary>
        private Control Owner { get; }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="HtmlEditorBrowserContextMenuHandler"/>.
        /// </summary>
        /// <param name="owner">Das Besitzer‑Steuerelement (wird für <c>Invoke</c> verwendet).</param>
        /// <param name="useCustomMenu">Wenn <see langword="true"/>, wird programmgesteuerte Kontextmenü‑Gestaltung verwendet; wenn <see langword="false"/>, das Standardmenü belassen.</param>
        public HtmlEditorBrowserContextMenuHandler(Control owner, bool useCustomMenu)
        {
            this.Owner = owner;
            _useCustomMenu = useCustomMenu;
        }

        /// <summary>
        /// Vor dem Anzeigen des Kontextmenüs aufgerufen; kann Menüeinträge hinzufügen, entfernen oder ersetzen.
        /// </summary>
        /// <param name="browserControl">Steuerelement der Browserinstanz.</param>
        /// <param name="browser">Browserinstanz (CEF).</param>
        /// <param name="frame">Frame, bei dem das Kontextmenü aktiviert wurde.</param>
        /// <param name="parameters">Informationen über den Rechtsklickkontext.</param>
        /// <param name="model">Menüdatenobjekt; Einträge hier anpassen für benutzerdefinierte Menüs.</param>
        void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // When the default menu is kept, nothing is changed here, and OnContextMenuCommand
            // ignores every command as well.
            if (_useCustomMenu == true)
            {
                // Clearing first means only the entries below appear; the built-in items such as
                // copy and paste are dropped.
                model.Clear();
                
                // Built-in command ids are executed by the browser itself. Only the two custom ids
                // are handled in OnContextMenuCommand.
                model.AddItem(CefMenuCommand.ReloadNoCache, "Aktualisieren");
                model.AddItem((CefMenuCommand)CommandUrl, "URL");
                model.AddSeparator();
                model.AddItem(CefMenuCommand.ViewSource, "Quelltext");
                model.AddItem((CefMenuCommand)ShowDevTools, "Entwicklertools");
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn ein Kontextmenü-Befehl ausgewählt wird.
        /// </summary>
        /// <param name="browserControl">Browser, bei dessen Kontextmenü der Benutzer die Option ausgewählt hat.</param>
        /// <param name="browser">Browserinstanz (CEF).</param>
        /// <param name="frame">Frame, bei dem das Kontextmenü aktiv war.</param>
        /// <param name="parameters">Parameter, die den Kontextmenü‑Status beschreiben.</param>
        /// <param name="commandId">CEF‑Menü‑Befehlskennung der ausgewählten Aktion.</param>
        /// <param name="eventFlags">Ereignis‑Flags, die den Kontext der Auswahl beschreiben.</param>
        /// <returns>Immer <see langword="false"/>.</returns>
        bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            if (_useCustomMenu == true)
            {
                if (commandId == (CefMenuCommand)CommandUrl)
                {
                    // The URL is captured now, so the dialog shows the page URL from the moment of
                    // the click.
                    var url = parameters.PageUrl;


                    // The dialog is posted asynchronously to the owner, so this callback returns
                    // at once instead of blocking on a modal dialog.
                    FormHelper.SyncOrAsyncInvoke(this.Owner, AsyncMode.Asynchronous, dialogPropertiesDialog);


                    void dialogPropertiesDialog()
                    {
                        using HtmlPagePropertiesForm form = new HtmlPagePropertiesForm();
                        form.Initialize(url);
                        form.ShowDialog(this.Owner);
                    }
                }

                if (commandId == (CefMenuCommand)ShowDevTools)
                {
                    // Uses the shared key, so this window is tracked together with the F12 entry
                    // points and its visibility is persisted.
                    DevToolsUIController.ShowDeveloperTools(browserControl, HtmlEditorBrowserHelper.DevToolsKey);
                }

                // Returning false lets CEF carry out the built-in commands, such as reload and
                // view source.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Kontextmenü geschlossen wurde.
        /// </summary>
        /// <param name="browserControl">Browser (Host‑Steuerelement).</param>
        /// <param name="browser">Browserinstanz (CEF).</param>
        /// <param name="frame">Frame, auf dem das Kontextmenü gestartet wurde.</param>
        void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        /// <summary>
        /// Wird aufgerufen, um ein eigenes Kontextmenü anzuzeigen.
        /// </summary>
        /// <param name="browserControl">Browserinstanz (Steuerelement).</param>
        /// <param name="browser">Browserinstanz (CEF).</param>
        /// <param name="frame">Frame.</param>
        /// <param name="parameters">Parameter des Kontextmenüs.</param>
        /// <param name="model">Menümodell.</param>
        /// <param name="callback">Callback, das bei Fertigstellung ausgeführt werden soll, falls asynchron.</param>
        /// <returns><see langword="true"/> wenn ein benutzerdefiniertes Kontextmenü angezeigt wird; andernfalls <see langword="false"/>.</returns>
        bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            // Returning false keeps CEF's own menu display, which uses the model prepared in
            // OnBeforeContextMenu.
            return false;
        }
    }
}
