/*
 * Supplies the control for an inheritance selection field and the hint text shown with it. The
 * creation context's page item must be a WebArticle, and the new control is bound to it.
 * IntelligentGetFieldValue uses only the article's state, not its name, isCreated or control
 * arguments, to pick a resource text, which the definition then formats.
 */
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ArticleDialog;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Rendering.Flavoring;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplInheritanceSelect : FieldCreationImplBase
        {

        public FieldCreationImplInheritanceSelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            // Only the create path casts the page item; the reuse path does not touch it.
            Control element = create ? new InheritanceSelectUserControl((WebArticle)creationContext.PageItem) : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult { Control = element };
            }

        public override string IntelligentGetFieldValue(string name, bool isCreated, Control control, IDynamicDialogPartProvider provider)
            {
            WebArticle webArticle = (WebArticle)provider.PageItem;
            // hier wird der Text erstellt, der das Hinweis-Label erhält.
            string str;
            // The entailed-root check runs first, so an article that is both an entailed root and
            // a ghost gets the entailed text.
            if (webArticle.IsEntailRootArticle)
                {
                str = Resources.SR_ArticleEntailed;
                }
            else if (webArticle.IsRealGhostArticle)
                {
                str = Resources.SR_ArticleInherited;
                }
            else
                {
                str = string.Empty;
                }

            // For an ordinary article the empty string is formatted; if that result is null or
            // empty, EmptyValueText is returned instead.
            string text = FieldDefinition.FormatString(str, StoreInformation.All);
            return !string.IsNullOrEmpty(text) ? text : FieldDefinition.EmptyValueText;
            }
        }
    }
