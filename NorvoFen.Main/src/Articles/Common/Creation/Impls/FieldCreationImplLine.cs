/*
 * Creates a line separator that is excluded from tab order and shown only when the definition's
 * ShowLine is set, and centres it vertically within the field's layout height.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using NorvoFen.Main.Articles.Common.Layouting;
using SolsaRel.General;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplLine : FieldCreationImplBase
    {
        public FieldCreationImplLine(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control control;
            if (create)
            {
                var fieldDef = (WebStyleFieldDefinitionLine)FieldDefinition;

                control = new LineUserControl
                {
                    TabStop = false,
                    Visible = fieldDef.ShowLine,
                };
            }
            else
            {
                control = creationContext.FindControl(FieldDefinition.ID);
            }

            // The top padding is half the spare height, e.g. a 20-pixel field with a 3-pixel line
            // gives 17 / 2 = 8 by integer division; a line taller than the field gives a negative
            // value.
            return new CreationResult
            {
                Control = control,
                YPaddingAddTop = (uiFieldDefinition.Height - control.Height) / 2,
            };
        }
    }
}
