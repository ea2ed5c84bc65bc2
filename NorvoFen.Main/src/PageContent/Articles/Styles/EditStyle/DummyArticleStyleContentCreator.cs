/*
 * Builds the starter HTML template text for a new article style. The text always includes the
 * article-begin and article-end partials and a scripting sample. The headline partial is added
 * only when the style shows a headline control, and one output div is added per field definition.
 */
using System.Text;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    internal sealed class DummyArticleStyleContentCreator
    {
        /// <summary>
        /// The style supplies the headline flag and the field definitions that CreateHtml reads.
        /// </summary>
        private readonly WebArticleStyle _style;

        public DummyArticleStyleContentCreator(WebArticleStyle style)
        {
            _style = style;
        }

        public string CreateHtml()
        {
            var sb = new StringBuilder();
            sb.AppendLine("<!-- TODO: Widget-HTML definieren -->");

            sb.AppendLine();
            sb.AppendLine("<$=system.partial(\"article-begin.html\")$>");
            sb.AppendLine();
            sb.AppendLine("<$ // Verwenden Sie u.a. nachfolgenden Code um auf die Felder zuzugreifen. ");
            sb.AppendLine();
            sb.AppendLine("var name = article.headline; // Der vom Benutzer eingegebene Name des Artikels.");
            sb.AppendLine("$>");
            sb.AppendLine();

            if (_style.ShowHeadlineControl)
            {
                sb.AppendLine();
                sb.AppendLine("<$=system.partial(\"article-headline.html\")$>");
                sb.AppendLine();
            }

            // Each field's Name is placed verbatim into an article.value call inside a div. With
            // no field definitions, no divs and no extra blank line are written.
            if (_style.FieldDefinitions.Length > 0)
            {
                foreach (var def in _style.FieldDefinitions)
                {
                    sb.AppendLine("<div><$= article.value(\"" + def.Name + "\") $></div> <!-- Der vom Benutzer eingegebene Wert. -->");
                }

                sb.AppendLine();
            }

            sb.AppendLine("<$=system.partial(\"article-end.html\")$>");

            sb.AppendLine();
            sb.AppendLine("<!-- Details finden Sie in der Dokumentation http://dev.docs.example -->");
            return sb.ToString();
        }
    }
}
