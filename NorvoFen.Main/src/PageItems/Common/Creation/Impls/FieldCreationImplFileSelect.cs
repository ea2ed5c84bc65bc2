/*
 * Supplies the control for a file selection field: a new FileEnterUserControl when create is true,
 * otherwise the control already held in the creation context under the field's ID.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplFileSelect : FieldCreationImplBase
        {

        public FieldCreationImplFileSelect(WebStyleFieldDefinitionBase fieldDefinition) 
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            // The found control is returned with no cast and no setup.
            Control element = create ? new FileEnterUserControl() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult { Control = element };
            }
        }
    }
