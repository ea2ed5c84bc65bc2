/*
 * Creates an integer spin editor bounded by the definition's minimum and maximum, or returns the
 * registered one on later passes.
 */
using NorvoFen.Main.Articles.Common.Layouting;
using SolsaRel.Skinning.CustomSpinEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplSingleLineUpDown : FieldCreationImplBase
    {
        public FieldCreationImplSingleLineUpDown(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ExtendedNumericUpDown ctrl;
            if (create)
            {
                ctrl = new ExtendedNumericUpDown();

                var fieldDef = (WebStyleFieldDefinitionSingleLineUpDown)FieldDefinition;

                // IsFloatValue false restricts the editor to whole numbers; the bounds are copied
                // once at creation, so later changes to the definition do not reach an existing
                // control.
                ctrl.Properties.IsFloatValue = false;
                ctrl.Properties.MinValue = fieldDef.MinimumValue;
                ctrl.Properties.MaxValue = fieldDef.MaximumValue;

            }
            else
            {
                // The lookup pass casts to ExtendedNumericUpDown, so the control under this ID
                // must be of that type.
                ctrl = (ExtendedNumericUpDown)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = ctrl,
            };
        }
    }
}
