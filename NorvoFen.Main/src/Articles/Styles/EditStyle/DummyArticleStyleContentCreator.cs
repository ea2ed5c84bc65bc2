/*
 * Generates the starter HTML template for a new article style. It reads the style's headline
 * setting and field definitions at call time, so those must be set before CreateHtml runs.
 */
namespace NorvoFen.Main.Articles.Styles.EditStyle {
    using System.Text;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

    internal sealed class DummyArticleStyleContentCreator {
        private readonly WebArticleStyle _style;

        public DummyArticleStyleContentCreator(WebArticleStyle style) {
            _style = style;
        }

        public string CreateHtml() {
            var builder = new StringBuilder();

            builder.AppendLine("<!-- TODO: Widget-HTML definieren -->");
            builder.AppendLine();
            // The begin and end partials always frame the body, whatever the style's settings.
            builder.AppendLine("<$=system.partial(\"article-begin.html\")$>");
            builder.AppendLine();
            builder.AppendLine("<$ // Verwenden Sie u.a. nachfolgenden Code um auf die Felder zuzugreifen. ");
            builder.AppendLine();
            builder.AppendLine("var name = article.headline; // Der vom Benutzer eingegebene Name des Artikels.");
            builder.AppendLine("$>");
            builder.AppendLine();
            // The headline partial is included only when the style shows a headline control.
            if (_style.ShowHeadlineControl) {
                builder.AppendLine();
                builder.AppendLine("<$=system.partial(\"article-headline.html\")$>");
                builder.AppendLine();
            }

            // Writes one div line per field definition, with the name inserted as written. Fields
            // Price and Color yield two lines, reading article.value("Price") and
            // article.value("Color").
            if ((_style.FieldDefinitions.Length > 0)) {
                foreach (var fd in _style.FieldDefinitions) {
                    builder.AppendLine($"<div><$= article.value(\"{fd.Name}\") $></div> <!-- Der vom Benutzer eingegebene Wert. -->");
                }
                builder.AppendLine();
            }

            builder.AppendLine("<$=system.partial(\"article-end.html\")$>");
            builder.AppendLine();
            builder.AppendLine("<!-- Details finden Sie in der Dokumentation http://dev.example -->");

            return builder.ToString();
        }
    }
}
