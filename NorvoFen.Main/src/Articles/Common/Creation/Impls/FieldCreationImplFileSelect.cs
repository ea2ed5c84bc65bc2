/*
 * Supplies the control for a file-selection field in the same two-pass way as the other field
 * creators: a fresh FileEnterUserControl when create is true, otherwise the existing control found
 * by the field definition's ID. No properties or handlers are set here; the result carries only
 * Control.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.FileSelect;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplFileSelect : FieldCreationImplBase
    {
        public FieldCreationImplFileSelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            var ctrl = create ? new FileEnterUserControl() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult
            {
                Control = ctrl,
            };
        }
    }
}
