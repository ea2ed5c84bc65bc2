/*
 * Builds or re-finds the editor control for one page-item field, with one class per kind of
 * editor. Each class holds a field definition, and its CreateControl works in two modes. When
 * create is true it constructs and configures a new control. When create is false it looks up the
 * control already placed for the field, through creationContext.FindControl keyed by the field
 * definition's ID. Either way the control is returned in a CreationResult, so one call path serves
 * both the first build and later lookups.
 */
using System.Windows.Forms;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
	//---------------------------------------------------------------
	public class FieldCreationImplTextBoxSingleLine : FieldCreationImplBase
	{
		//---------------------------------------------------------------
		public FieldCreationImplTextBoxSingleLine(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
		{
		}

		//---------------------------------------------------------------
		public override CreationResult CreateControl(bool create, CreationContext creationContext,
			UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// The cast assumes the field definition is a single-line definition; any other type
			// throws InvalidCastException here, before a control is made.
			WebStyleFieldDefinitionSingleLine singleLineFieldDefinition = (WebStyleFieldDefinitionSingleLine) FieldDefinition;

			ExtendedTextBox textBox;

			// create or find again
			if (create)
			{
				textBox = new ExtendedTextBox();

				// password
				if (singleLineFieldDefinition.IsPassword)
				{
					// Masking is set only when the control is created; a control that is found
					// again keeps whatever setting it was given at creation.
					textBox.Properties.PasswordChar = '●';
				}
			}
			else
			{
				// The cast assumes the control registered under this ID is an ExtendedTextBox; a
				// null lookup result passes through the cast as null and is returned in the
				// result.
				textBox = (ExtendedTextBox) creationContext.FindControl(FieldDefinition.ID);
			}

			// finish -> return
			return new CreationResult
			{
				Control = textBox
			};
		}
	}

	//---------------------------------------------------------------
	public class FieldCreationImplTextBoxMultiLine : FieldCreationImplBase
	{
		//---------------------------------------------------------------
		public FieldCreationImplTextBoxMultiLine(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
		{
		}

		//---------------------------------------------------------------
		public override CreationResult CreateControl(bool create, CreationContext creationContext,
			UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ExtendedMemoEdit memoEdit;

			// create or find again
			if (create)
			{
				memoEdit = new ExtendedMemoEdit();

				// Enter inserts a line break in the text instead of being left to the form, and
				// the selection stays visible after focus moves away.
				memoEdit.Properties.AcceptsReturn = true;
				memoEdit.Properties.HideSelection = false;

				// With word wrap on, lines never run past the width, so only a vertical scroll bar
				// is needed.
				memoEdit.Properties.WordWrap = true;
				memoEdit.Properties.ScrollBars = ScrollBars.Vertical;
			}
			else
			{
				memoEdit = (ExtendedMemoEdit) creationContext.FindControl(FieldDefinition.ID);
			}

			// finish -> return
			return new CreationResult()
			{
				Control = memoEdit
			};
		}
	}

	//---------------------------------------------------------------
	public class FieldCreationImplPageItemSelect : FieldCreationImplBase
	{
		//---------------------------------------------------------------
		public FieldCreationImplPageItemSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
		{
		}

		//---------------------------------------------------------------
		public override CreationResult CreateControl(bool create, CreationContext creationContext,
			UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// Unlike the text editors, nothing is configured and no cast is made, so whatever
			// control is found under the ID is returned as it is.
			Control control = create
				? new PageItemSelectUserControl()
				: creationContext.FindControl(FieldDefinition.ID);

			// finish -> return
			return new CreationResult()
			{
				Control = control
			};
		}
	}

	//---------------------------------------------------------------
	public class FieldCreationImplHtmlSourceCodeEditor : FieldCreationImplBase
	{
		//---------------------------------------------------------------
		public FieldCreationImplHtmlSourceCodeEditor(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
		{
		}

		//---------------------------------------------------------------
		public override CreationResult CreateControl(bool create, CreationContext creationContext,
			UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ScintillaSyntaxColoringEditorControl scintilla;

			// create or find again
			if (create)
			{
				// TabStop is set so that keyboard tabbing through the field controls also reaches
				// the editor.
				scintilla =
					new ScintillaSyntaxColoringEditorControl(true)
					{
						TabStop = true
					};
			}
			else
			{
				scintilla = (ScintillaSyntaxColoringEditorControl) creationContext.FindControl(FieldDefinition.ID);
			}

			// finish -> return
			return new CreationResult()
			{
				Control = scintilla
			};
		}
	}

	//---------------------------------------------------------------
	public class FieldCreationImplFileSelect : FieldCreationImplBase
	{
		//---------------------------------------------------------------
		public FieldCreationImplFileSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
		{
		}

		//---------------------------------------------------------------
		public override CreationResult CreateControl(bool create, CreationContext creationContext,
			UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// Works like the page-item picker: a plain new control on create, otherwise the found
			// control returned without a cast.
			Control control = create
				? new FileEnterUserControl()
				: creationContext.FindControl(FieldDefinition.ID);

			// finish -> return
			return new CreationResult()
			{
				Control = control
			};
		}
	}

	//---------------------------------------------------------------
}
