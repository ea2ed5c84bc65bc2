/*
 * Creates or finds the control that configures a web article overview. A new control is
 * initialized from the definition, cast to WebStyleFieldDefinitionWebArticleOverview. Found
 * controls are not initialized again.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplWebArticleOverview : FieldCreationImplBase
	{
		public FieldCreationImplWebArticleOverview(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			WebArticleOverviewConfigureUserControl control;
			if (create)
			{
				control = new WebArticleOverviewConfigureUserControl();
				// Initialize receives the definition right after construction, so the control has
				// its settings before it is returned to the layout.
				control.Initialize((WebStyleFieldDefinitionWebArticleOverview)this.FieldDefinition);
			}
			else
			{
				control = (WebArticleOverviewConfigureUserControl)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = control };
		}
	}
}
