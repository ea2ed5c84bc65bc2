/*
 * Creates the colour picker for a colour field, choosing a popup variant or a form-based variant
 * by the definition's AsPopup flag. Both variants get the current colour scheme, an optional extra
 * button, and handlers that forward value changes to creationContext.Owner through
 * NotifyControlValueChanged. Lookup mode fetches the existing control by ID and adds no handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplColorSelect : FieldCreationImplBase
    {

        public FieldCreationImplColorSelect(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) :
            base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c;
            if (create)
            {
                // Create mode takes the typed definition from uiFieldDefinition.FieldDefinition,
                // and the cast throws if that is not a colour-select definition.
                var def = (WebStyleFieldDefinitionColorSelect)uiFieldDefinition.FieldDefinition;

                if ( def.AsPopup )
                {
                    var x = new ColorSelectWithPopupUserControl
                    {
                        ForbidResize = false
                    };
                    c = x;
                    // The extra button, with a transparent colour, is added only when the
                    // definition asks for an automatic button.
                    if(def.ShowAutomaticButton)
                    {
                        x.SetAdditionalButtonText("Automatisch", Color.Transparent);
                    }
                    x.SetColorScheme(ColorSchemeCentral.GetCurrentColorScheme());
                    // The committed change event and the live change event both report the same
                    // value, read through IGetSetValue, so the owner is notified on either kind of
                    // change.
                    x.EditControlValueChanged += (sender, args) =>
                    {
                        creationContext.Owner.NotifyControlValueChanged(def, x, ((IGetSetValue)x).ControlValue);
                    };

                    x.EditControlLiveValueChanged += (sender, args) =>
                    {
                        // dem outer gui mitteilen, wenn sich der wert ändert
                        creationContext.Owner.NotifyControlValueChanged(def, x, ((IGetSetValue)x).ControlValue);
                    };
                }
                else
                {
                    
                    var x = new ColorSelectWithFormUserControl();
                    c = x;

                    if (def.ShowAutomaticButton)
                    {
                        x.SetAdditionalButtonText("Automatisch", Color.Transparent);
                    }
                    x.SetColorScheme(ColorSchemeCentral.GetCurrentColorScheme());
                    x.ValueChanged += (sender, args) =>
                    {
                        // dem outer gui mitteilen, wenn sich der wert ändert
                        creationContext.Owner.NotifyControlValueChanged(def, x, x.ControlValue);
                    };
                }
            } else
            {
                // No handlers are attached here, so notifications come only from the handlers
                // added when the control was created.
                c = creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
