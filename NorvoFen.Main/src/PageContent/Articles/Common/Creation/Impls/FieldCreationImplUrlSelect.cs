/*
 * Builds a URL entry field as a new UrlEnterUserControl with an optional placeholder set through
 * SetCueText. Its committed and live value changes are passed to the owner with the field
 * definition. With create false, it returns the existing control looked up by ID.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplUrlSelect : FieldCreationImplBase
	{
		public FieldCreationImplUrlSelect(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			UrlEnterUserControl control;

			if (create)
			{
				control = new UrlEnterUserControl();

				var def = (WebStyleFieldDefinitionUrlSelect)FieldDefinition;

				// A null or empty placeholder leaves the cue text untouched.
				if (!string.IsNullOrEmpty(def.PlaceholderText))
				{
					control.SetCueText(def.PlaceholderText);
				}

				// Both handlers capture def and the control, so each event reports this field and
				// the control's value at the moment it fires; the live one also passes true.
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
				control = (UrlEnterUserControl)creationContext.FindControl(FieldDefinition.ID);
			}            

			return new CreationResult()
			{
				Control = control,
			};
		}

	}
}
