/*
 * Turns a SOAP call field into a non-visual page item instead of a control.
 */
using NorvoFen.Main.Articles.NonVisuals;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplSoapCall : FieldCreationImplBase
    {
        public FieldCreationImplSoapCall(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // Only the creating pass builds and initializes the item, against the context's
            // project and this definition; every other pass returns null rather than a
            // CreationResult, so callers must allow for a null result here.
            if (create)
            {
                var nonVisual = new NonVisualArticleSoapCall(creationContext.WebProject, FieldDefinition);
                nonVisual.Initialize();
                return new CreationResult
                {
                    NonVisualPageItem = nonVisual,
                };
            }
            else
            {
                return null;
            }
        }
    }
}
