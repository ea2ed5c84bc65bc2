/*
 * Provides the page item selector control for a field. A new one is made when creating, and
 * otherwise the control stored under the field's ID is returned. No properties are set here.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.PageItemDataInputs;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplPageItemSelect : FieldCreationImplBase
	{
		public FieldCreationImplPageItemSelect(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			var page = create ?
				new PageItemSelectUserControl() :
				creationContext.FindControl(this.FieldDefinition.ID);

			return new CreationResult { Control = page };
		}
	}
}
