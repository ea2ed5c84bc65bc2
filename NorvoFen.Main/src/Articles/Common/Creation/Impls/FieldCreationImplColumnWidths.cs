/*
 * Returns a new column widths control in create mode, or the existing one found by field ID,
 * together with fixed layout hints.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.ColumnWidths;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplColumnWidths : FieldCreationImplBase
    {

        public FieldCreationImplColumnWidths(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c = create ?
                new ColumnWidthsUserControl()
                : creationContext.FindControl(FieldDefinition.ID);
            // The height of 46 pixels, the label offset of 16 and the forced top alignment are
            // constants, so the layout sizes this field the same way for every definition.
            return new CreationResult()
            {
                Control = c,
                OwnHeightInPixel = 46,
                LabelAdditionalAlignTopYOffset = 16,
                ForceAlignLabelTop = true
            };
        }
    }
}
