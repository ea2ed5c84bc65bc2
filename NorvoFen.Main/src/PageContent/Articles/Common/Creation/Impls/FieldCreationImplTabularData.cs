/*
 * Supplies the tabular data editor for one style field, building a new control or fetching the
 * control registered under the field ID. A new control forwards its value and live events to the
 * owner without passing a value.
 */
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplTabularData : FieldCreationImplBase
    {
        public FieldCreationImplTabularData(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            TabularDataControl editControl;
            if (create == true)
            {
                editControl = new TabularDataControl();

                WebStyleFieldDefinitionBase fieldDefinition = FieldDefinition;
                // Both handlers pass null as the value. The flag is false for the ordinary change
                // event and true for the live one.
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(fieldDefinition, editControl, null, true); };
            }
            else
            {
                // If the ID belongs to a control other than TabularDataControl, this cast throws
                // InvalidCastException.
                editControl = (TabularDataControl) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = editControl };
        }
    }
}
