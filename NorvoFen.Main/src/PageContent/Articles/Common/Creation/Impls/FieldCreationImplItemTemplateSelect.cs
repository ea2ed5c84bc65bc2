/*
 * Builds the item-template-select field and reports its value. CreateControl either creates an
 * ItemTemplateSelectUserControl bound to the article and wires its value-change events to the
 * owner, or fetches the existing control by ID. The field value always comes from the article's
 * ItemTemplateName, never from the control or from stored values.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplItemTemplateSelect : FieldCreationImplBase
	{
		public FieldCreationImplItemTemplateSelect(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{

		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ItemTemplateSelectUserControl control;

			if (create)
			{
				// Initialize returns the control itself, so creating the control and binding it to
				// the article happen in one expression, before any handler is attached.
				control = new ItemTemplateSelectUserControl().Initialize(creationContext.Article);

				var def = FieldDefinition;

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
				control = (ItemTemplateSelectUserControl)creationContext.FindControl(FieldDefinition.ID);
			}            

			return new CreationResult()
			{
				Control = control,
			};
		}
		public override string IntelligentGetFieldValue(string name, bool isCreated, Control control, IDynamicDialogPartProvider provider)
		{
			var itemTemplateName = provider.Article.ItemTemplateName;
			var def = (WebStyleFieldDefinitionItemTemplateSelect)FieldDefinition;
			var formatted = FieldDefinition.FormatString(itemTemplateName, provider.Article.WebProject);
			// An empty formatted result is replaced by the definition's EmptyValueText, so an
			// article with no template name shows that text instead of a blank.
			return string.IsNullOrEmpty(formatted) ? def.EmptyValueText : formatted;
		}
	}
}
