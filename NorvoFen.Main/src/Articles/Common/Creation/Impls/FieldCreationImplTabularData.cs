/*
 * Returns a new TabularDataControl in create mode, or otherwise the control already registered
 * under the field's ID, with no definition settings applied.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplTabularData : FieldCreationImplBase
    {



        public FieldCreationImplTabularData(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c = create ?
                new TabularDataControl()
                : creationContext.FindControl(FieldDefinition.ID);
            // Only Control is set, so the layout uses default values for this field's height and
            // label placement.
            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
