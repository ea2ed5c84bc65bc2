/*
 * Supplies the image album entry control for a field. It makes a new one when create is true, and
 * otherwise returns the control already registered under the field's ID. No further setup is done,
 * so the result carries only the control.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.PageItemDataInputs;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplImageCategorySelect : FieldCreationImplBase
	{
		public FieldCreationImplImageCategorySelect(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			System.Windows.Forms.Control PageItemDataInputsImageAlbumEnterUserControl = create ? new ImageAlbumEnterUserControl() : creationContext.FindControl(this.FieldDefinition.ID);

			return new CreationResult { Control = PageItemDataInputsImageAlbumEnterUserControl };
		}
	}
}
