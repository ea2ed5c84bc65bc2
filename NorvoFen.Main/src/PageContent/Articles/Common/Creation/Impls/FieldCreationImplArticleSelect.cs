/*
 * Builds the article-select field. With create true it makes a new ArticleSelectUserControl and
 * forwards its committed and live value changes to the owner. With create false it returns the
 * control already registered under the definition's ID, and the result carries only that control.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleSelect;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplArticleSelect : FieldCreationImplBase
	{
		public FieldCreationImplArticleSelect(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}
		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ArticleSelectUserControl control;

			if (create)
			{
				var def = FieldDefinition;

				control = new ArticleSelectUserControl();
				// The handlers capture def and the control, so each event reports this field's
				// definition together with the control's value at the moment the event fires.
				control.EditControlValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue);
				};

				control.EditControlLiveValueChanged += (_, _) =>
				{
					// Live changes pass true as the extra argument, while committed changes leave
					// it out.
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue, true);
				};
			}
			else
			{
				control = (ArticleSelectUserControl)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,
			};
		}

	}
}
