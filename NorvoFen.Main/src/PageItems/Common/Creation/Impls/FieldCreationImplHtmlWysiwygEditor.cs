/*
 * Builds the HTML editor control for a field and wires a script bridge so that script in an
 * embedded browser can read and write project, page and page item values. CreateControl either
 * makes a new editor, or looks up the existing one by the field's ID. A new editor gets simple
 * mode for the simple field type, the bridge, and, when a page is present, the spell-check
 * language. BindScriptValueProvider adds one ScriptCall handler that branches on the call's
 * Function ("get" or "set") and then tests the Key in a fixed order, so the first matching name or
 * prefix wins. The web browser field reuses the same binding.
 */
using System;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.Main.Html.Advanced;
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.NonVisuals;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplHtmlWysiwygEditor : FieldCreationImplBase
	{
		/// <summary>
		/// Keys starting with this prefix address a global attribute; the rest of the key is the
		/// attribute name. For example, "global-attribute:Color" is cut after 17 characters to
		/// "Color".
		/// </summary>
		private const string GlobalAttributePrefix = "global-attribute:";
		/// <summary>
		/// Keys starting with this prefix address a page attribute. For example,
		/// "page-attribute:Title" is cut after 15 characters to "Title".
		/// </summary>
		private const string PageAttributePrefix = "page-attribute:";

		public FieldCreationImplHtmlWysiwygEditor(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			AdvancedAdvancedHtmlEditorUserControl ctlHtmlEditor;

			if (create)
			{
				ctlHtmlEditor = new AdvancedAdvancedHtmlEditorUserControl();

				// Simple mode is chosen only for the WysiwygEditorSimple field type; every other
				// type keeps the control's default mode.
				if (this.FieldDefinition.FieldType == RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.StyleFieldType.WysiwygEditorSimple)
				{
					ctlHtmlEditor.WebBrowserEditor.SwitchToSimpleMode();
				}

				// The bridge is attached once, at creation. Controls found again through
				// FindControl keep their existing handler, so a second handler is never added.
				BindScriptValueProvider(ctlHtmlEditor.WebBrowser, creationContext);

				if (creationContext.Page != null)					
				{
					// The cast assumes the page's ProjectFolder is a WebPage. When
					// creationContext.Page is null, the spell-check language is left at the
					// control's default.
					string language2 = ((RuntimeBusinessLogic.Webbing.Pages.WebPage)creationContext.Page.ProjectFolder).Language2ForSpellChecking;
					ctlHtmlEditor.WebBrowser.Language2 = language2;
				}
			}
			else
			{
				// Reuse path: the control must already exist under the field's ID, and the cast
				// fails if it is another type.
				ctlHtmlEditor = (AdvancedAdvancedHtmlEditorUserControl)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = ctlHtmlEditor };
		}

		/// <summary>
		/// Every call from the browser's script lands in this handler. Functions other than "get"
		/// and "set" are ignored and leave e.Value untouched.
		/// </summary>
		internal static void BindScriptValueProvider(ExtendedWebBrowserControl control, CreationContext creationContext)
		{
			control.ScriptCall += delegate(object sender, ScriptCallEventArgs e)
			{
				if (e.Function == "get")
				{
					// An exact name or the "::" prefix is matched case-sensitively, while the
					// attribute prefixes below ignore case. For example, "PAGE-ATTRIBUTE:x" still
					// reaches the page attribute branch.
					if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::", StringComparison.InvariantCulture))
					{
						e.Value = ConvertHelper.ToString(creationContext.WebProject.SettingsDynamic[e.Key]);
					}
					else if (e.Key.StartsWith(GlobalAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
					{
						string attributeName = e.Key.Substring(GlobalAttributePrefix.Length);
						e.Value = creationContext.WebProject.AttributeManager.LookupGlobalAttributeValue(attributeName);
					}
					else if (e.Key.StartsWith(PageAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
					{
						string attributeName = e.Key.Substring(PageAttributePrefix.Length);
						// Reads through creationContext.Page, while the matching "set" branch
						// writes through creationContext.PageItem.Page.
						e.Value = creationContext.WebProject.AttributeManager.GetPageAttribute(creationContext.Page, attributeName);
					}
					else if (e.Key == "Project.Name")
					{
						e.Value = creationContext.WebProject.SettingsGeneral.Title;
					}
					else if (e.Key == "PageItem.Name")
					{
						e.Value = creationContext.PageItem.Name;
					}
					else if (e.Key == "PageItem.ObjectID")
					{
						e.Value = creationContext.PageItem.ObjectID;
					}
					else if (e.Key == "PageItem.ID")
					{
						e.Value = Convert.ToString(creationContext.PageItem.ID);
					}
					else
					{
						// Fallback for every other key: dynamic settings are read first. Only if
						// that yields null or empty does an article's own Values get a chance. For
						// example, a key stored only in article.Values is found here on the second
						// step.
						e.Value = ConvertHelper.ToString(creationContext.PageItem.DynamicSettings[e.Key]);

						if (string.IsNullOrEmpty(e.Value))
						{
							var article = creationContext.PageItem as RuntimeBusinessLogic.Webbing.PageItems.Articles.WebArticle;
							if (article != null)
							{
								e.Value = ConvertHelper.ToString(article.Values[e.Key]);
							}
						}
					}
				}
				else if (e.Function == "set")
				{
					// "true" is accepted silently, and "false" raises a validation error with no
					// message. Any other value is raised as the error's message text, and the
					// exception leaves this handler to whoever raised ScriptCall.
					if (e.Key == "notify:IsValid")
					{
						if (e.Value == "true")
						{
							// alright, do nothing
						}
						else if (e.Value == "false")
						{
							throw new RuntimeBase.App.ValidationException();
						}
						else
						{
							throw new RuntimeBase.App.ValidationException(e.Value);
						}
					}
					else if (e.Key == "cmd:ShowLoginForm")
					{
						// The login dialog is modal over the main control, and the form is
						// disposed when the using block ends. Only Cancel closes the owning form;
						// any other result leaves it open.
						using (var form = new NorvoFen.Main.Project.Accounting.OnlineModulesLoginForm())
						{
							var dr = form.ShowDialog(creationContext.MainControl);
							if (dr == DialogResult.Cancel)
							{
								var parentForm = creationContext.MainControl.FindForm();
								if (parentForm != null)
								{
									parentForm.Close();
								}
							}
						}
					}
					else
					{
						// store information for later use lateron
						if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::", StringComparison.InvariantCulture))
						{
							// Write path for keys that the "get" branch reads from
							// SettingsDynamic, so a value set here can be read back through the
							// same key.
							creationContext.WebProject.SettingsDynamic[e.Key] = e.Value;
						}
						else if (e.Key.StartsWith(GlobalAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
						{
							string attributeName = e.Key.Substring(GlobalAttributePrefix.Length);
							creationContext.WebProject.AttributeManager.SetGlobalAttribute(attributeName, e.Value, null);
						}
						else if (e.Key.StartsWith(PageAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
						{
							string attributeName = e.Key.Substring(PageAttributePrefix.Length);
							// The page item's Page is cast to IWebPage; the trailing null is
							// passed through unchanged.
							creationContext.WebProject.AttributeManager.SetPageAttribute((RuntimeBusinessLogic.Webbing.Pages.IWebPage)creationContext.PageItem.Page, attributeName, e.Value, null);
						}
						else if (e.Key == "PageItem.Name")
						{
							creationContext.PageItem.Name = e.Value;
						}
						else
						{
							// Keys with no branch of their own land here. They are written to both
							// the page item's dynamic settings and, for articles, to
							// article.Values. This includes read-only keys such as "Project.Name",
							// "PageItem.ObjectID" and "PageItem.ID", which the "get" branch then
							// still answers from their dedicated sources.
							creationContext.PageItem.DynamicSettings[e.Key] = e.Value;

							var article = creationContext.PageItem as RuntimeBusinessLogic.Webbing.PageItems.Articles.WebArticle;
							if (article != null)
							{
								article.Values[e.Key] = e.Value;
							}
						}
					}
				}

			};
		}
	}
}
