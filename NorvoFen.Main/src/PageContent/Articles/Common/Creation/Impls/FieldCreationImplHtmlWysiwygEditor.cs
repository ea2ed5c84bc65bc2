/*
 * Supplies the control for a WYSIWYG HTML editor field. With create true it builds a new
 * browser-based editor set up from the field's definition, the context's article and page, and the
 * definition's toolbar buttons. Otherwise it looks up the editor already built for this field in
 * the creation context. Either way the control is returned inside a CreationResult.
 */
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.ExternalResourcesBase;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using CefSharp;
using Newtonsoft.Json.Linq;
using NorvoFen.Main.Html;
using NorvoFen.RuntimeBase.Sys;
using EltaTor.Logging;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	/// <summary>
	/// Builds the WYSIWYG HTML editor for the field. The definition is read from uiFieldDefinition
	/// rather than from FieldDefinition.
	/// </summary>
	public class FieldCreationImplHtmlWysiwygEditor : FieldCreationImplBase
	{
		public FieldCreationImplHtmlWysiwygEditor([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// The cast assumes the UI definition wraps an HTML WYSIWYG definition; any other
			// definition type throws an InvalidCastException.
			var def = (WebStyleFieldDefinitionHtmlWysiwygEditor)uiFieldDefinition.FieldDefinition;
			BrowserBasedHtmlEditor control;

			if (create)
			{
				// Without an article in the context, ArticleID becomes 0.
				control = new BrowserBasedHtmlEditor()
				{
					ArticleID = creationContext.Article?.ID ?? 0,
					MinimalEditor = def.MinimalEditor,
					FieldDefinition = def,
				};

				BindScriptValueProvider(control.BrowserInfo?.Browser, creationContext);
				if (creationContext.Page != null)
				{
					// The language is set only when a page is present; it stays null if the page
					// has no project folder.
					control.Language2 = creationContext.Page.ProjectFolder?.Language2;
				}
				// Toolbar buttons come from the definition's prepared list and are set only on the
				// creation path.
				control.SetAdditionalToolBarButtons(def.PreparedToolBarButtons);
				
			}
			else
			{
				// The lookup key is the ID of the definition this instance was constructed with,
				// not the one read from uiFieldDefinition.
				control = (BrowserBasedHtmlEditor)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult
			{
				Control = control
			};
		}

		internal static void BindScriptValueProvider(NorvoFenCefSharpWebBrowserControl control, CreationContext creationContext)
		{
		}
	}
}
