/*
 * Chooses the image-picker control for an image field from the definition's LargePreviewImage
 * flag.
 */
using System.Windows.Forms;

using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.Main.Articles.ArticleDataInputs.ImageSelect;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplImageSelect : FieldCreationImplBase
    {
        public FieldCreationImplImageSelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The definition comes from uiFieldDefinition and must be an image-select definition,
            // or the cast throws before either pass runs.
            var fieldDef = (WebStyleFieldDefinitionImageSelect)uiFieldDefinition.FieldDefinition;

            // On the lookup pass the flag is not consulted and whatever control was registered
            // under the ID is returned. When creating, false gives ImageEnterUserControl and true
            // gives ImageEnterUserControlNew.
            Control control =
                !create
                ? creationContext.FindControl(FieldDefinition.ID)
                : (!fieldDef.LargePreviewImage
                   ? (Control)new ImageEnterUserControl()
                   : (Control)new ImageEnterUserControlNew());

            return new CreationResult
            {
                Control = control,
            };
        }
    }
}
