/*
 * Handles a field that yields a non-visual page item instead of a control. When creating, it
 * builds that item from the web project and field definition and initializes it at once.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.NonVisuals;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplSoapCall : FieldCreationImplBase
	{
		public FieldCreationImplSoapCall(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			if (create)
			{
				var npi = new NonVisualPageItemSoapCall(creationContext.WebProject, this.FieldDefinition);
				npi.Initialize();

				return new CreationResult { NonVisualPageItem = npi };
			}

			// Null when not creating, so callers must expect no result on the lookup path.
			return null;
		}
	}
}
