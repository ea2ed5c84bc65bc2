/*
 * Supplies the extended image-entry control for a style field definition, either as a new instance
 * or as the control already registered under the field's ID.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplImageSelectExtended : FieldCreationImplBase
    {
        public FieldCreationImplImageSelectExtended(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // Unlike the checkbox variant, the looked-up control is not cast, so any control type
            // found under the ID is returned as is.
            Control control = create ? new ImageEnterExtendedUserControl() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult
                       {
                           Control = control,
                       };
        }
    }
}
