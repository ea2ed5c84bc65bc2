/*
 * Creates or finds the URL entry control for a field. A new one shows the definition's placeholder
 * as cue text when the placeholder is not empty. Found controls are returned as they are.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.PageItemDataInputs.Link;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplUrlSelect : FieldCreationImplBase
	{
		public FieldCreationImplUrlSelect(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			UrlEnterUserControl ctl;
			if (create)
			{
				ctl = new UrlEnterUserControl();

				var fieldDefinition = (WebStyleFieldDefinitionUrlSelect)this.FieldDefinition;
				// A null or empty placeholder skips SetCueText, so the control keeps whatever cue
				// it had by default.
				if (!string.IsNullOrEmpty(fieldDefinition.PlaceholderText))
				{
					ctl.SetCueText(fieldDefinition.PlaceholderText);
				}
			}
			else
			{
				ctl = (UrlEnterUserControl)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = ctl };
		}
	}
}
