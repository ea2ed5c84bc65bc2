using NorvoFen.RuntimeBase.Html;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Editors
{
    /// <summary>The text the table cells show for their HTML.</summary>
    internal static class HtmlPlainTextHelper
    {
        public static string HtmlToPlainText(string html)
        {
            return ProducerHtmlHelper.ConvertHtmlToPlainText(html);
        }
    }
}
