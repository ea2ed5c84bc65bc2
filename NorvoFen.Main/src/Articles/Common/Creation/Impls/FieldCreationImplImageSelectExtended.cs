/*
 * Returns a new ImageEnterExtendedUserControl in create mode, or otherwise the control stored
 * under the field's ID; the definition supplies only that ID.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplImageSelectExtended : FieldCreationImplBase
    {

        public FieldCreationImplImageSelectExtended(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c = create ?
                new ImageEnterExtendedUserControl()
                : creationContext.FindControl(FieldDefinition.ID);
            // Only the control is set in the result, so the label and height hints keep their
            // defaults.
            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
