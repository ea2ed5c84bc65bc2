/*
 * Supplies the column widths editor for one style field, building a new control with its change
 * events forwarded to the owner or fetching the control registered under the field ID. The result
 * gives the layout a fixed pixel height and a label offset, and forces the label to be aligned to
 * the top.
 */
#region Using Directives

using EltaTor.WinForms.Common;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

#endregion



namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplColumnWidths : FieldCreationImplBase
    {
        public FieldCreationImplColumnWidths(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ColumnWidthsUserControl editControl;
            if (create == true)
            {
                editControl = new ColumnWidthsUserControl();

                WebStyleFieldDefinitionBase fieldDefinition = FieldDefinition;
                // The flag is false for EditControlValueChanged and true for
                // EditControlLiveValueChanged; the value is read through IGetSetValue at the
                // moment the event fires.
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, ((IGetSetValue) editControl).ControlValue, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, ((IGetSetValue) editControl).ControlValue, true); };
            }
            else
            {
                // Casting the found control throws InvalidCastException if the ID belongs to a
                // control of another type.
                editControl = (ColumnWidthsUserControl) creationContext.FindControl(FieldDefinition.ID);
            }

            // OwnHeightInPixel is 46, LabelAdditionalAlignTopYOffset is 16 and ForceAlignLabelTop
            // is true. These fixed values apply on both paths, including when the control is only
            // looked up.
            return new CreationResult { Control = editControl, OwnHeightInPixel = 46, LabelAdditionalAlignTopYOffset = 16, ForceAlignLabelTop = true};
        }
    }
}
