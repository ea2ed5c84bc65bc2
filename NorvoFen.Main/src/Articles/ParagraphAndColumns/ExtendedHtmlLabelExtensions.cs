/*
 * Rewrites a label's Text in place by wrapping its current content into a full HTML document,
 * using a fresh HtmlAnnotationEnvironment. Calling it twice wraps the already wrapped text again.
 */
using System.Windows.Forms;
using System.Web;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlAnnotations;

namespace NorvoFen.Main.PageContent.ParagraphColumns
{
    public static class ExtendedHtmlLabelExtensions
    {
        public static void ApplyFormatting(this ExtendedHtmlLabel label)
        {
            var htmlAnnotationEnvironment = new HtmlAnnotationEnvironment();
            label.Text = HtmlAnnotationHelper.MakeFullHtmlDocument(htmlAnnotationEnvironment, label.Text);
        }

    }
}
