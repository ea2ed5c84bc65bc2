/*
 * Supplies the check box editor for one style field, either by building a new one or by fetching
 * the one already registered under the field ID. A new check box takes its text from the field
 * label, sizes itself in both directions and forwards its two change events to the owner of the
 * creation context. The result asks the layout to use the control's real height in the
 * small-label-above mode.
 */
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplCheckBox : FieldCreationImplBase
    {
        public FieldCreationImplCheckBox(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            MoreExtendedCheckBox control;
            // With create false nothing is built or wired, and the control registered under
            // FieldDefinition.ID is cast to MoreExtendedCheckBox, which throws
            // InvalidCastException if it is another type.
            if (create == true)
            {
                // Copying FieldDefinition into a local lets the handlers below keep the definition
                // held at creation time.
                WebStyleFieldDefinitionBase def = FieldDefinition;
                control = new MoreExtendedCheckBox { Text = FieldDefinition.Label };
                control.Properties.AutoWidth = true;
                control.Properties.AutoHeight = true;
                // The last argument is false for EditControlValueChanged and true for
                // EditControlLiveValueChanged, so the owner can tell the two events apart; the
                // value is read through IGetSetValue when the event fires.
                control.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(def, control, ((IGetSetValue) control).ControlValue, false); };
                control.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(def, control, ((IGetSetValue) control).ControlValue, true); };
            }
            else
            {
                control = (MoreExtendedCheckBox) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = control, UseRealControlHeightInSmallLabelAboveMode = true };
        }
    }
}
