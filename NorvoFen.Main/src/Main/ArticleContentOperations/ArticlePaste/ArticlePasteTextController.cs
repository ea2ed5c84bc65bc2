/*
 * Creates one new article of the style named "Text" at the target location and fills its text
 * field from the clipboard. HTML text from the browser control's clipboard is preferred, with
 * plain clipboard text as the fallback. The chosen text passes through the editor's pre-paste hook
 * before ArticleAddController inserts the article.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ArticlePaste
{
    using System.Windows.Forms;
    using global::NorvoFen.CommonInterfaces;
    using global::NorvoFen.Main.AppHost;
    using global::NorvoFen.Main.Html.Common;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using global::NorvoFen.RuntimeGui.ExtendedWebBrowser;
    using global::NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;
    using global::NorvoFen.Main.Main.ArticleContentOperations.Base;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using global::SolsaRel.General.UIUpdating;

    internal sealed class ArticlePasteTextController : ArticleAddDiscreteBaseController
    {
        #region Felder
        private readonly IUpdateUI _owner;
        /// <summary>
        /// Both constants are "Text". One names the article style looked up in the StyleManager,
        /// and the other is the value key the new article's field is filled from.
        /// </summary>
        private const string TextArticleStyleName = "Text";
        private const string TextField = "Text";
        #endregion

        #region Konstruktoren
        public ArticlePasteTextController(IUpdateUI owner)
        {
            _owner = owner;
        }
        #endregion

        #region Properties
        private static WebProject webProject
        {
            get { return MainHost.Instance.WebProject; }
        }

        public static bool CanPasteTextFromClipboard
        {
            get { return Clipboard.ContainsText(); }
        }
        #endregion

        #region Methoden
        public bool PasteTextFromClipboard(ArticleAddInformation addInformation)
        {
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
            {
                var style = webProject.StyleManager.GetArticleStyleByName(TextArticleStyleName);
                var list = makeValues();

                var ctr = new ArticleAddController(_owner);
                var articles = ctr.InsertNewArticle(addInformation, style, list);

                // Success is judged only by InsertNewArticle returning a non-null result.
                return articles != null;
            }
        }

        private static StringObjectDictionary makeValues()
        {
            var result = new StringObjectDictionary();

            var text = ExtendedWebBrowserControl.ClipboardHtmlText;
            // Null or empty HTML falls back to Clipboard.GetText, which returns an empty string
            // when the clipboard holds no text.
            if (string.IsNullOrEmpty(text))
                text = Clipboard.GetText();
            text = ExtendedWebBrowserEditorControl.OnPrePasteText(text);
            result[TextField] = text;

            return result;
        }
        #endregion
    }
}
