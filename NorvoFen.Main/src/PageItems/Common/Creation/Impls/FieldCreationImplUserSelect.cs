/*
 * Provides the user selector for a field. A new one is made when creating, and otherwise the
 * control already registered under the field's ID is returned. No further configuration takes
 * place here.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.PageItemDataInputs;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplUserSelect : FieldCreationImplBase
	{
		public FieldCreationImplUserSelect(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			var userUserSelectControl = create ?
				new UserSelectUserControl() :
				creationContext.FindControl(this.FieldDefinition.ID);

			return new CreationResult { Control = userUserSelectControl };
		}
	}
}
