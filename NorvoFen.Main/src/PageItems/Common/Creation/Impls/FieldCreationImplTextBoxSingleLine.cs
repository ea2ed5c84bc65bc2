/*
 * Creates or finds a single-line text box for a field and applies the definition's password,
 * placeholder and length settings to a new one. A password field masks input and never gets a
 * placeholder.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplTextBoxSingleLine : FieldCreationImplBase
	{
		public FieldCreationImplTextBoxSingleLine(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ExtendedTextBox textBox;

			if (create)
			{
				textBox = new ExtendedTextBox();

				var fieldDefinition = (WebStyleFieldDefinitionSingleLine)this.FieldDefinition;
				// Password and placeholder exclude each other; IsPassword wins when both are set.
				if (fieldDefinition.IsPassword)
				{
					textBox.Properties.PasswordChar = '●';
				}
				else if (!string.IsNullOrEmpty(fieldDefinition.PlaceholderText))
				{
					textBox.Properties.NullValuePrompt = fieldDefinition.PlaceholderText;
					// The prompt shows for an empty string as well as for a null value.
					textBox.Properties.NullValuePromptShowForEmptyValue = true;
				}

				// Zero or a negative MaxCharacters leaves the control's own default length limit
				// in place.
				if (fieldDefinition.MaxCharacters > 0)
				{
					textBox.Properties.MaxLength = fieldDefinition.MaxCharacters;
				}
			}
			else
			{
				textBox = (ExtendedTextBox)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = textBox };
		}
	}
}
