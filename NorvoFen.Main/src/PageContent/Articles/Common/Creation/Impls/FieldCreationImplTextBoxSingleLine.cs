/*
 * Builds a single-line text field as a MoreExtendedTextBox configured from the definition. The
 * text is masked when the field is a password; otherwise the box gets any placeholder text the
 * definition has. Its length is capped when the definition sets a positive limit. Committed and
 * live edits are forwarded to the owner, and with create false the control registered under the
 * field ID is returned.
 */
using DevExpress.XtraEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplTextBoxSingleLine : FieldCreationImplBase
	{
		public FieldCreationImplTextBoxSingleLine(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			MoreExtendedTextBox control;
			var def = (WebStyleFieldDefinitionTextBoxSingleLine)FieldDefinition;

			if (create)
			{        
				control = new MoreExtendedTextBox();

				// A password field never gets cue text, even when the definition has a
				// placeholder.
				if (def.IsPassword)
				{
					control.Properties.PasswordChar = '●';
				}
				else
				{
					if(!string.IsNullOrEmpty(def.PlaceholderText))
					{
						control.CueText = def.PlaceholderText;
					}
				}
				// A MaxCharacters of zero or less means no limit, and MaxLength then stays at the
				// control default.
				if (def.MaxCharacters > 0)
				{
					control.Properties.MaxLength = def.MaxCharacters;
				}

				control.EditControlValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue);
				};

				control.EditControlLiveValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue, true);
				};
			}
			else
			{
				control = (MoreExtendedTextBox)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,
			};
		}

	}
}
