/*
 * Pastes clipboard text as a new article of the Text style. makeValues takes the clipboard's HTML
 * text, or its plain text when there is none, passes it through
 * ProducerHtmlClipboardHelper.OnPrePasteText and stores it under the Text field.
 * PasteTextFromClipboard inserts the article with these values under an edit check on the target
 * page.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.Paste
{
    using System.Windows.Forms;
    using NorvoFen.CommonInterfaces;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.RuntimeGui.MiscTools;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
    using NorvoFen.Main.Html.Helper;
    using Add;

    internal sealed class ArticlePasteTextController : ArticleAddDiscreteBaseController
    {
        private readonly IUpdateUI _owner;

        /// <summary>
        /// The style name and the field key share one value but are separate constants, so either
        /// can change on its own.
        /// </summary>
        private const string TextArticleStyleName = "Text";
        private const string TextField = "Text";
        private static RuntimeBusinessLogic.Webbing.Projects.WebProject
            webProject => MainHost.Instance.Project;
        public static bool CanPasteTextFromClipboard =>
            System.Windows.Forms.Clipboard.ContainsText();
        public ArticlePasteTextController(IUpdateUI owner)
        {
            _owner = owner;
        }
        /// <summary>
        /// Returns true when InsertNewArticle returned a non-null result.
        /// </summary>
        public bool PasteTextFromClipboard(ArticleAddInformation addInformation)
        {
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle,
                       addInformation.Page))
            {
                WebArticleStyle articleStyle =
                    webProject.StyleManager.GetArticleStyleByName(TextArticleStyleName);
                var values =
                    makeValues();

                ArticleAddController articleAddController =
                    new ArticleAddController(_owner);
                return articleAddController.InsertNewArticle(addInformation, articleStyle,
                    values) != null;
            }
        }

        private static StringObjectDictionary makeValues()
        {
            var returnValue = new StringObjectDictionary();
            var clipboardText = HtmlClipboardHelper.GetClipboardHtmlText();
            // An empty HTML result falls back to plain text; both paths go through the same
            // pre-paste step.
            if (string.IsNullOrEmpty(clipboardText))
            {
                clipboardText = System.Windows.Forms.Clipboard.GetText();
            }
            clipboardText = ProducerHtmlClipboardHelper.OnPrePasteText(clipboardText);

            returnValue[TextField] = clipboardText;
            return returnValue;
        }
    }
}
