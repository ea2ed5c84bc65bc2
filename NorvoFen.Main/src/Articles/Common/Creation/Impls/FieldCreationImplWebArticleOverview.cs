/*
 * Supplies the article-overview field: on create it builds a configuration user control and
 * initializes it from the field definition itself. Otherwise it finds the existing control by
 * definition ID. The control is returned in a CreationResult.
 */
using NorvoFen.Main.Articles.ArticleDataInputs.ArticleOverview;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplWebArticleOverview : FieldCreationImplBase
    {
        public FieldCreationImplWebArticleOverview(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            WebArticleOverviewConfigureUserControl config;
            if (create)
            {
                config = new WebArticleOverviewConfigureUserControl();
                // Initialize receives the whole definition cast to the overview kind, so a
                // definition of another kind throws here.
                config.Initialize((WebStyleFieldDefinitionWebArticleOverview)FieldDefinition);
            } else
            {
                // The lookup path skips Initialize, so the found control keeps whatever state it
                // already holds.
                config = (WebArticleOverviewConfigureUserControl)creationContext.FindControl(FieldDefinition.ID);
            }

            var cr = new CreationResult
                         {
                             Control = config,
                         };

            return cr;
        }
    }
}
