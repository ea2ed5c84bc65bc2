/*
 * Supplies the control for a line field and centres it vertically in its layout slot. On creation
 * it builds a LineUserControl whose visibility follows the field's ShowLine setting; otherwise it
 * fetches the existing control by field ID. In both cases the top padding is computed from the
 * slot height and the control height.
 */
using System.Windows.Forms;
using SolsaRel.General;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.UI.PageItems.Common.Layouting;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplLine:FieldCreationImplBase
    {
        #region Construction
            public FieldCreationImplLine(NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
            {
            }
        #endregion
        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control control;

            if (create)
            {
                // The cast throws InvalidCastException if this creator was given any definition
                // other than a line definition.
                WebStyleFieldDefinitionLine fieldDefinition = (WebStyleFieldDefinitionLine)FieldDefinition;

                control = new LineUserControl()
                {
                    TabStop=false,
                    Visible = fieldDefinition.ShowLine
                };
            }
            else
            {
                control = creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control =control,
                YPaddingAddTop = (uiFieldDefinition.Height-control.Height)/2
            };
        }
    }
}
