/*
 * Supplies the item template selector for article page items and produces the field's display
 * text. CreateControl builds the selector from the context's page item, cast to WebArticle, or
 * reuses the existing one by ID. IntelligentGetFieldValue formats the article's template name
 * through the field definition and falls back to the empty-value text.
 */
using System.Linq;
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplItemTemplateSelect : FieldCreationImplBase
	{
		public FieldCreationImplItemTemplateSelect(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// The constructor argument requires the page item to be a WebArticle; any other page
			// item makes the cast throw.
			System.Windows.Forms.Control ctl = create ?
				new ItemTemplateSelectUserControl((WebArticle)creationContext.PageItem) :
				creationContext.FindControl(this.FieldDefinition.ID);

			return new CreationResult { Control = ctl };
		}

		public override string IntelligentGetFieldValue(string name, bool isCreated, System.Windows.Forms.Control control, IDynamicDialogPartProvider provider)
		{
			// Only the provider's page item is consulted here; name, isCreated and control play no
			// part in the result.
			var itemTemplateName = ((WebArticle)provider.PageItem).ItemTemplateName;
			var caption = this.FieldDefinition.FormatString(itemTemplateName, StoreInformation.All);

			// A null or empty formatted caption, such as one for an article with no template name,
			// falls through to EmptyValueText.
			if (!string.IsNullOrEmpty(caption))
			{
				return caption;
			}

			return this.FieldDefinition.EmptyValueText;
		}
	}
}
