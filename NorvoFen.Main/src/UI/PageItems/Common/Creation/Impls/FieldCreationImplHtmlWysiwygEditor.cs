/*
 * Creates or retrieves the HTML WYSIWYG editor for a style field and connects its embedded browser
 * so page scripts can read and write values by key. CreateControl either builds a new editor or
 * looks up the existing one by the field definition's ID. A new editor can be put in simple mode,
 * gets script bridging and takes its spell-check language from the page's project folder.
 * BindScriptValueProvider adds a get handler and a set handler to the browser. Each handler routes
 * a key by its form to project dynamic settings, global or page attributes, the project title,
 * page item properties, or the page item's dynamic settings and article values, all reached
 * through the one captured CreationContext.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools.Scripting;
using NorvoFen.Main.UI.Main.AreaSection.Objects;
using NorvoFen.Main.UI.Main.MultiView.Styles;
using NorvoFen.Main.UI.Project.PagesAndMenus;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.WebItems;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplHtmlWysiwygEditor
        : FieldCreationImplBase
    {
        /// <summary>
        /// Key prefixes are matched ignoring case, and the text after the prefix is the attribute
        /// name: "global-attribute:Color" yields "Color".
        /// </summary>
        private const string GlobalAttributePrefix = "global-attribute:";
        private const string PageAttributePrefix = "page-attribute:";

        #region ImplBase
        public FieldCreationImplHtmlWysiwygEditor(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        /// <summary>
        /// With create true a new editor is built and configured; with create false the control
        /// registered under FieldDefinition.ID is fetched and cast to the editor type.
        /// </summary>
        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            NorvoFen.Main.UI.Html.Advanced.AdvancedAdvancedHtmlEditorUserControl editorControl;
            if (create)
            {
                editorControl = new Main.UI.Html.Advanced.AdvancedAdvancedHtmlEditorUserControl();
                // Only the HtmlWysiwygEditorSimple field type switches to simple mode; every other
                // type keeps the editor's default mode.
                if (FieldDefinition.FieldType == StyleFieldType.HtmlWysiwygEditorSimple)
                {
                    editorControl.WebBrowserEditor.SwitchToSimpleMode();
                }

                // Handlers are bound only when the control is created, so fetching the existing
                // control in the else branch adds no second pair of handlers.
                BindScriptValueProvider(editorControl.WebBrowser, creationContext);

                // Without a page the browser's Language2 is left as the editor set it.
                if (creationContext.Page != null)
                {
                    string language2 = creationContext.Page.ProjectFolder.Language2ForSpellChecking;
                    editorControl.WebBrowser.Language2 = language2;
                }
            }
            else
            {
                editorControl = (NorvoFen.Main.UI.Html.Advanced.AdvancedAdvancedHtmlEditorUserControl)
                    creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
                       {
                           Control = editorControl,
                       };
        }
        #endregion

        #region ScriptValueProvider
        /// <summary>
        /// Every lookup and write resolves against the context captured here, so the handlers act
        /// on whichever project and page item that context refers to when an event fires.
        /// </summary>
        internal static void BindScriptValueProvider(RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl control, CreationContext creationContext)
        {
            control.ScriptValueGet +=
                    new EventHandler<RuntimeGui.ExtendedWebBrowser.ScriptValueGetEventArgs>(
                        (sender, e) =>
                        {
                            // These keys are checked first and map to project-wide dynamic
                            // settings shared by all page items, so a "::" key never reaches the
                            // per-item fallback below.
                            if (e.Key == "ZPOnlineLoggedInUserToken"
                                || e.Key.StartsWith("::"))
                            {
                                e.Value = ConvertHelper.ToString(
                                    creationContext.WebProject.SettingsDynamic[e.Key]);
                            }
                            else if (e.Key.StartsWith(GlobalAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Substring by the prefix length works for any casing because the
                                // case-insensitive match fixes the prefix length:
                                // "GLOBAL-ATTRIBUTE:x" gives "x".
                                string attributeName = e.Key.Substring(GlobalAttributePrefix.Length);
                                e.Value = creationContext.WebProject.AttributeManager.LookupGlobalAttributeValue(attributeName);
                            }
                            else if (e.Key.StartsWith(PageAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Page attributes are resolved against the page that owns the
                                // current page item.
                                string attributeName = e.Key.Substring(PageAttributePrefix.Length);
                                e.Value = creationContext.WebProject.AttributeManager.GetPageAttribute(
                                    creationContext.PageItem.Page, attributeName);
                            }
                            else if (e.Key == "Project.Name")
                            {
                                e.Value =
                                    creationContext.WebProject.SettingsGeneral.Title;
                            }
                            else if (e.Key == "PageItem.Name")
                            {
                                e.Value =
                                    creationContext.PageItem.Name;
                            }
                            else if (e.Key == "PageItem.ObjectID")
                            {
                                e.Value =
                                    creationContext.PageItem.ObjectID;
                            }
                            else if (e.Key == "PageItem.ID")
                            {
                                // ID is turned into a string because e.Value is a string, while
                                // Name and ObjectID are assigned as they are.
                                e.Value = Convert.ToString(creationContext.PageItem.ID);
                            }
                            else
                            {
                                // Fallback lookup: the page item's dynamic settings come first,
                                // and the article's values are consulted only when that result is
                                // null or empty and the item is a WebArticle. For example, with
                                // key "Title" and an empty dynamic setting on an article,
                                // article.Values["Title"] is returned.
                                e.Value =
                                    ConvertHelper.ToString(
                                    creationContext.PageItem.DynamicSettings[e.Key]);
                                if (string.IsNullOrEmpty(e.Value))
                                {
                                    WebArticle article = creationContext.PageItem
                                                            as WebArticle;
                                    if (article != null)
                                    {
                                        e.Value = ConvertHelper.ToString(
                                            article.Values[e.Key]);
                                    }
                                }
                            }
                        });


            control.ScriptValueSet +=
                    new EventHandler<RuntimeGui.ExtendedWebBrowser.ScriptValueSetEventArgs>(
                        (sender, e) =>
                        {
                            // "true" is accepted silently, "false" throws a ValidationException
                            // with no message, and any other value becomes the exception's
                            // message. The throw leaves this handler and goes to the code that
                            // raised ScriptValueSet.
                            if (e.Key == "notify:IsValid")
                            {
                                if (e.Value == "true")
                                {
                                    // nothing
                                }
                                else if (e.Value == "false")
                                {
                                    throw new ValidationException();
                                }
                                else
                                {
                                    throw new ValidationException(e.Value);
                                }
                            }
                            else if (e.Key == "cmd:ShowLoginForm")
                            {
                                // The login dialog is modal, owned by MainControl and disposed by
                                // the using block; Cancel closes the containing form if there is
                                // one.
                                using (var form = new Project.Accounting.OnlineModulesLoginForm())
                                {
                                    DialogResult result = form.ShowDialog(creationContext.MainControl);
                                    bool wantClose = result == DialogResult.Cancel;
                                    if (wantClose)
                                    {
                                        var parentForm = creationContext.MainControl.FindForm();
                                        if (parentForm != null)
                                        {
                                            parentForm.Close();
                                        }
                                    }
                                }
                            }
                            else if (e.Key == "ZPOnlineLoggedInUserToken"
                                || e.Key.StartsWith("::"))
                            {
                                // The set handler has no branches for Project.Name,
                                // PageItem.ObjectID or PageItem.ID, so those keys fall through to
                                // the final else and are stored as dynamic settings and article
                                // values.
                                creationContext.WebProject.SettingsDynamic[e.Key] = e.Value;
                            }
                            else if (e.Key.StartsWith(GlobalAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
                            {
                                string attributeName = e.Key.Substring(GlobalAttributePrefix.Length);
                                // The attribute name is cut from the key the same way the get
                                // handler does, so a write and a later read with the same key use
                                // the same attribute.
                                creationContext.WebProject.AttributeManager.SetGlobalAttribute(attributeName, e.Value);
                            }
                            else if (e.Key.StartsWith(PageAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
                            {
                                string attributeName = e.Key.Substring(PageAttributePrefix.Length);
                                creationContext.WebProject.AttributeManager.SetPageAttribute(
                                    creationContext.PageItem.Page,
                                    attributeName,
                                    e.Value);
                            }
                            else if (e.Key == "PageItem.Name")
                            {
                                // PageItem.Name is the one page item property that script can
                                // change directly.
                                creationContext.PageItem.Name = e.Value;
                            }
                            else
                            {
                                // The value is written to dynamic settings and also, for articles,
                                // to article values; a later get returns it from dynamic settings
                                // unless it is empty.
                                creationContext.PageItem.DynamicSettings[e.Key] = e.Value;

                                WebArticle article = creationContext.PageItem
                                                        as WebArticle;
                                if (article != null)
                                {
                                    article.Values[e.Key] = e.Value;
                                }
                            }
                        });
        }
        #endregion
    }
}
