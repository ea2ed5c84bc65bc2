/*
 * Creates a token editor preloaded with every distinct token of the current web project, or
 * otherwise fetches the existing editor by field ID.
 */
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.Main.Articles.ArticleDataInputs.TokenEdit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TokenEdit;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplTokenEdit : FieldCreationImplBase
    {

        public FieldCreationImplTokenEdit(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c;
            if ( create)
            {
                TokenEditUserControl tec = new TokenEditUserControl();

                // The tokens are collected from creationContext.WebProject on each creation, so a
                // new editor holds the project's tokens as they are at that moment.
                var tokens = TokenEditController.GetAllDistinctTokens(creationContext.WebProject);
                tokens.ForEach(token => 
                    tec.AddToken(token));
                c = tec;
            }
            else
            {
                // The editor found here is returned without reloading its tokens.
                c = creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
