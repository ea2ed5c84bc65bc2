/*
 * Supplies the control for a user-select field and wraps it in a CreationResult whose only
 * assigned member is Control.
 */
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplUserSelect : FieldCreationImplBase
    {
        public FieldCreationImplUserSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // With create false, the existing control is looked up in the creation context by the
            // field definition's ID, and whatever the lookup returns is passed on.
            var control = create ? new UserSelectUserControl() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult
                       {
                           Control = control
                       };
        }
    }
}
