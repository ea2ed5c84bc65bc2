/*
 * Hands back a new FontFamilySelectControl in create mode, or otherwise the existing control found
 * by field ID, with no settings taken from the definition.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.FontFamilySelect;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplFontFamily : FieldCreationImplBase
    {

        public FieldCreationImplFontFamily(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c = create ?
                new FontFamilySelectControl()
                : creationContext.FindControl(FieldDefinition.ID);
            // The returned result carries only the control, so all layout values stay at their
            // defaults.
            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
