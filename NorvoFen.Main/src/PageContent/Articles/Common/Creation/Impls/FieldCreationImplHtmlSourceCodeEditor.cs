/*
 * Creates or retrieves the browser-based syntax-coloring editor for an HTML source field. A new
 * editor is made a tab stop and set to the definition's Language. Unlike the other creators in
 * this document, it attaches no value-change handlers. On lookup the control found by the field's
 * ID is cast to the editor type.
 */
using JetBrains.Annotations;

using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplHtmlSourceCodeEditor : FieldCreationImplBase
	{
		public FieldCreationImplHtmlSourceCodeEditor([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			BrowserBasedSyntaxColoringEditor control;

			if (create)
			{
				// The cast to the source-code definition happens only when creating, and it throws
				// if the definition is of another type.
				var typed = (WebStyleFieldDefinitionHtmlSourceCodeEditor)FieldDefinition;

				control = new BrowserBasedSyntaxColoringEditor
				{
					TabStop = true,
					SyntaxLanguage = typed.Language
				};
			}
			else
			{
				// Throws InvalidCastException if the control found under this ID is not a
				// BrowserBasedSyntaxColoringEditor.
				control = (BrowserBasedSyntaxColoringEditor)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult
			{
				Control = control
			};
		}
	}
}
