/*
 * Supplies the color editor for one style field, choosing between a popup-based and a form-based
 * control from the field definition. Both kinds can get an extra button tied to Color.Empty and
 * take the current color scheme. The popup kind can also get a reset value from the first style
 * default and reports both value and live changes to the owner. The form kind reports only
 * ValueChanged. With create false the control registered under the field ID is returned without a
 * cast.
 */
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using StyleDefault = NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefault;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplColorSelect : FieldCreationImplBase
    {
        public FieldCreationImplColorSelect(NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control control;
            if (create == true)
            {
                // The definition comes from uiFieldDefinition rather than from FieldDefinition and
                // is cast to the color-select type, so a definition of another type throws
                // InvalidCastException here.
                WebStyleFieldDefinitionColorSelect def = (WebStyleFieldDefinitionColorSelect) uiFieldDefinition.FieldDefinition;

                if (def.AsPopup == true)
                {
                    // ForbidResize is set to false on the popup control.
                    ColorSelectWithPopupUserControl loc = new ColorSelectWithPopupUserControl { ForbidResize = false };
                    control = loc;

                    // The extra button is added only when ShowAutomaticButton is true; it carries
                    // fixed text and the value Color.Empty.
                    if (def.ShowAutomaticButton == true)
                    {
                        loc.SetAdditionalButtonText("Leer", System.Drawing.Color.Empty);
                    }

                    loc.SetColorScheme(ColorSchemeCentral.GetCurrentColorScheme);

                    // Only the popup kind handles AllowReset, so the form-based control never gets
                    // a reset value.
                    if (def.AllowReset == true)
                    {
                        StyleDefault sd = def.Defaults.FirstOrDefault();
                        // The null-conditional chain gives null when there are no defaults or the
                        // first default has no value, and SetAllowReset then receives null.
                        object        v  = sd?.Value?.ValueLazy<object>();
                        loc.SetAllowReset(v);
                    }

                    loc.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(def, loc, ((IGetSetValue) loc).ControlValue, false); };
                    loc.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(def, loc, ((IGetSetValue) loc).ControlValue, true); };
                }
                else
                {
                    ColorSelectWithFormUserControl loc = new ColorSelectWithFormUserControl();
                    control = loc;

                    if (def.ShowAutomaticButton == true)
                    {
                        loc.SetAdditionalButtonText("Leer", System.Drawing.Color.Empty);
                    }

                    loc.SetColorScheme(ColorSchemeCentral.GetCurrentColorScheme());
                    // The form control's value is read directly from loc.ControlValue, and the
                    // flag is always false because this control has no live event wired.
                    loc.ValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(def, loc, loc.ControlValue, false); };
                }
            }
            else
            {
                // No cast is done here, so whatever control is registered under the ID is returned
                // as is.
                control = creationContext.FindControl(FieldDefinition.ID);
            }
            return new CreationResult { Control = control };
        }
    }
}
