/*
 * Supplies the control for an image-selection field: when asked to create, it builds a fresh
 * ImageEnterUserControl, otherwise it reuses the control already registered under the field's ID
 * in the creation context. No layout padding or other result values are set.
 */
using System.Windows.Forms;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.Common.Creation;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplImageSelect : FieldCreationImplBase
    {
        #region Construction
            public FieldCreationImplImageSelect(NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
            {
            }
        #endregion
        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The create flag picks between a new control and a lookup by FieldDefinition.ID, so
            // callers must have created and registered the control before any non-creating pass.
            Control control = create ? new ImageEnterUserControl() : creationContext.FindControl(FieldDefinition.ID);

            return new CreationResult()
            {
                Control = control
            };
        }
    }
}
