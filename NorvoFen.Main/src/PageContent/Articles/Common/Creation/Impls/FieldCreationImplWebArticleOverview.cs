/*
 * Builds the web-article-overview configuration field. With create true it makes a new
 * WebArticleOverviewConfigureUserControl, wires its events to the owner and only then initializes
 * it with the definition. With create false it returns the existing control found by ID.
 */
using DevExpress.XtraEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplWebArticleOverview : FieldCreationImplBase
	{
		public FieldCreationImplWebArticleOverview(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}
		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			WebArticleOverviewConfigureUserControl control;

			if (create)
			{                
				var def = (WebStyleFieldDefinitionWebArticleOverview)FieldDefinition;

				control = new WebArticleOverviewConfigureUserControl();

				control.EditControlValueChanged += (_, _) =>
				{
					// These notifications pass null in place of a value, so the owner receives
					// only the definition and the control from this field.
					creationContext.Owner.NotifyControlValueChanged(def, control, null);
				};
				control.EditControlLiveValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, null, true);
				};

				// Initialize runs after the handlers are attached, so any change events it raises
				// already reach the owner.
				control.Initialize(def);
			}
			else
			{
				control = (WebArticleOverviewConfigureUserControl)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,
			};
		}

	}
}
