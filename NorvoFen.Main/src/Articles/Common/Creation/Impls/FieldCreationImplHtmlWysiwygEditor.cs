/*
 * Creates the WYSIWYG HTML editor for a field, either a minimal or an advanced variant as the
 * field definition chooses, and wires its embedded browser to the project and article. On the
 * creating pass each variant gets the same setup: a script bridge, the page's spell-checking
 * language when a page exists, and the definition's extra toolbar buttons. BindScriptValueProvider
 * is that bridge: scripts in the browser call get or set with a key, and the handler maps the key
 * to project settings, global or page attributes, article properties or the article's dynamic
 * settings.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;

using NorvoFen.Main.Articles.Common.Layouting;

using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.Main.Html.Advanced;
using NorvoFen.Main.Html.Minimal;
using NorvoFen.Main.Articles.Common.Main;
using NorvoFen.Main.Articles.Common.Java.RunMinimalMessageDialog;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.Main.Project.Accounting;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App;
using System.Dynamic;
using NorvoFen.Main.Html.StandardEditingPresentationLayer;
using SolsaRel.Skinning.CustomForm;
using NorvoFen.Main.ToolBars;
using NorvoFen.Main.OwnTaskBar;
using NorvoFen.Main.Settings.ClientApp;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplHtmlWysiwygEditor : FieldCreationImplBase
    {
        /// <summary>
        /// Key prefixes for the script bridge; the text after a prefix is the attribute name, so
        /// "global-attribute:Footer" names the attribute "Footer".
        /// </summary>
        const string GlobalAttributePrefix = "global-attribute:";
        const string PageAttributePrefix = "page-attribute:";

        public FieldCreationImplHtmlWysiwygEditor(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The type is read from uiFieldDefinition here, and the cast throws if that definition
            // is not an advanced WYSIWYG one.
            var fieldDefinition = (WebStyleFieldDefinitionAdvancedHtmlWysiwygEditor)uiFieldDefinition.FieldDefinition;
            if (fieldDefinition.MinimalEditor)
            {
                var ctrl = create ? new MinimalMinimalHtmlEditorUserControl() : (MinimalMinimalHtmlEditorUserControl)creationContext.FindControl(FieldDefinition.ID);
                if (create)
                {
                    BindScriptValueProvider(ctrl.WebBrowser, creationContext);
                    // Without a page the browser keeps its current Language2; with one, the page's
                    // project folder must be a WebPage for the cast to succeed.
                    if (creationContext.Page != null)
                    {
                        string lang2 = ((NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage)(creationContext.Page.ProjectFolder)).Language2ForSpellChecking;
                        ctrl.WebBrowser.Language2 = lang2;
                    }
                    ctrl.WebBrowserEditor.SetAdditionalToolBarButtons(fieldDefinition.PreparedToolBarButtons);
                }
                return new CreationResult
                {
                    Control = ctrl,
                };
            }
            else
            {
                var ctrl = create ? new AdvancedAdvancedHtmlEditorUserControl() : (AdvancedAdvancedHtmlEditorUserControl)creationContext.FindControl(FieldDefinition.ID);

                if (create)
                {
                    BindScriptValueProvider(ctrl.WebBrowser, creationContext);
                    if (creationContext.Page != null)
                    {
                        string lang2 = ((NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage)(creationContext.Page.ProjectFolder)).Language2ForSpellChecking;
                        ctrl.WebBrowser.Language2 = lang2;
                    }
                    ctrl.WebBrowserEditor.SetAdditionalToolBarButtons(fieldDefinition.PreparedToolBarButtons);
                }

                return new CreationResult
                {
                    Control = ctrl,
                };
            }
        }

        /// <summary>
        /// Attaches one ScriptCall handler that answers get and set requests; any other function is
        /// ignored. The handler captures creationContext, so each call reads the project, page and
        /// article as they are at call time. Checks run in order and the first match wins, so the
        /// token and "::" keys and the two prefixes are tested before the fixed names and the
        /// article fallback.
        /// </summary>
        internal static void BindScriptValueProvider(ExtendedWebBrowserControl control, CreationContext creationContext)
        {
            control.ScriptCall += (sender, e) =>
            {
                if (e.Function == "get")
                {
                    // These keys are stored on the project rather than the article, e.g. "::Foo"
                    // reads SettingsDynamic["::Foo"] and returns it as a string.
                    if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::"))
                    {
                        e.Value = ConvertHelper.ToString(creationContext.WebProject.SettingsDynamic[e.Key]);
                    }
                    else if (e.Key.StartsWithNoCase(GlobalAttributePrefix))
                    {
                        // Substring uses the prefix length, so a key matched in a different letter
                        // case is still cut at the right place.
                        string key = e.Key.Substring(GlobalAttributePrefix.Length);
                        e.Value = creationContext.WebProject.AttributeManager.GetGlobalAttribute(key);
                    }
                    else if (e.Key.StartsWithNoCase(PageAttributePrefix))
                    {
                        string key = e.Key.Substring(PageAttributePrefix.Length);
                        e.Value = creationContext.WebProject.AttributeManager.GetPageAttribute(creationContext.Page, key);
                    }
                    else if (e.Key == "Project.Name")
                    {
                        e.Value = creationContext.WebProject.SettingsGeneral.Title;
                    }
                    else if (e.Key == "PageItem.Name")
                    {
                        e.Value = creationContext.Article.Name;
                    }
                    else if (e.Key == "PageItem.ObjectID")
                    {
                        e.Value = creationContext.Article.ObjectID;
                    }
                    else if (e.Key == "PageItem.ID")
                    {
                        // The numeric ID is turned into text because Value is a string.
                        e.Value = Convert.ToString(creationContext.Article.ID);
                    }
                    else
                    {
                        // Any other key reads the article's dynamic settings first; only when that
                        // gives null or an empty string and the article is a WebCustomArticle does
                        // its Values collection supply the result.
                        e.Value = ConvertHelper.ToString(creationContext.Article.DynamicSettings[e.Key]);

                        if (string.IsNullOrEmpty(e.Value))
                        {
                            var realArticle = creationContext.Article as NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Impls.WebCustomArticle;
                            if (realArticle != null)
                            {
                                e.Value = ConvertHelper.ToString(realArticle.Values[e.Key]);
                            }
                        }
                    }
                }
                else if (e.Function == "set")
                {
                    // The script reports validity through this key: "true" does nothing, "false"
                    // throws a ValidationException without a message, and any other value, e.g.
                    // "Title is required", throws one carrying that value as its message.
                    if (e.Key == "notify:IsValid")
                    {
                        if (e.Value == "true") { }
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
                        // The login form is modal and owned by MainControl; cancelling it closes
                        // the window that hosts MainControl, and if no such window is found the
                        // handler simply returns.
                        using (var form = new OnlineModulesLoginForm())
                        {
                            var dr = form.ShowDialog(creationContext.MainControl);
                            if (dr == DialogResult.Cancel)
                            {
                                var frm = creationContext.MainControl.FindForm();
                                if (frm == null) return;

                                frm.Close();
                            }
                        }
                    }
                    else if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::"))
                    {
                        // Mirrors the get branch: these keys are written to the project's
                        // SettingsDynamic.
                        creationContext.WebProject.SettingsDynamic[e.Key] = e.Value;
                    }
                    else if (e.Key.StartsWithNoCase(GlobalAttributePrefix))
                    {
                        string key = e.Key.Substring(GlobalAttributePrefix.Length);
                        creationContext.WebProject.AttributeManager.SetGlobalAttribute(key, e.Value);
                    }
                    else if (e.Key.StartsWithNoCase(PageAttributePrefix))
                    {
                        string key = e.Key.Substring(PageAttributePrefix.Length);
                        // Writes use the article's own Page as the target of the page attribute.
                        creationContext.WebProject.AttributeManager.SetPageAttribute(creationContext.Article.Page, key, e.Value);
                    }
                    else if (e.Key == "PageItem.Name")
                    {
                        // Project.Name, PageItem.ObjectID and PageItem.ID have no set branch, so
                        // setting them falls through to the dynamic settings below.
                        creationContext.Article.Name = e.Value;
                    }
                    else
                    {
                        // The value goes to the dynamic settings and, for a WebCustomArticle, also
                        // into Values, so both sources read by the get fallback hold it.
                        creationContext.Article.DynamicSettings[e.Key] = e.Value;

                        var realArticle = creationContext.Article as NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Impls.WebCustomArticle;
                        if (realArticle != null)
                        {
                            realArticle.Values[e.Key] = e.Value;
                        }
                    }
                }
            };
        }
    }
}
