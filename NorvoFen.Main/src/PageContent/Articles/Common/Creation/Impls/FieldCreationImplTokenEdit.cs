/*
 * Creates a token editor for a field, filled with the tokens that GetAllDistinctTokens returns for
 * the context's web project, or returns the control already registered under the field ID.
 * Committed and live edits are reported to the owner through NotifyControlValueChanged with false
 * and true.
 */
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TokenEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TokenEdit;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplTokenEdit : FieldCreationImplBase
    {
        public FieldCreationImplTokenEdit(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }
        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control control;

            if (create)
            {
                var c = new TokenEditUserControl();

                var def = FieldDefinition;
                // Tokens are added before the handlers exist, so loading them does not reach the
                // owner as an edit.
                var tokens = TokenEditController.GetAllDistinctTokens(creationContext.WebProject);
                tokens.ForEach(token => c.AddToken(token));

                control = c;

                c.EditControlValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, c, null, false);
                };

                c.EditControlLiveValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, c, null, true);
                };
            }
            else
            {
                // No cast is made here, so whatever control is registered under the ID is returned
                // as a plain Control.
                control = creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = control
            };
        }
    }
}
