/*
 * Supplies the control for an article-selection field: on the creating pass it builds a new
 * ArticleSelectUserControl with no further setup, and on later passes it looks up the control
 * already registered under the field definition's ID through the creation context.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.ArticleSelect;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplArticleSelect : FieldCreationImplBase
    {
        public FieldCreationImplArticleSelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            var ctrl = create ? new ArticleSelectUserControl() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult
            {
                Control = ctrl,
            };
        }
    }
}
