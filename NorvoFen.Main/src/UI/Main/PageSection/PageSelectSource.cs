/*
 * Records what triggered a page selection, with Unknown as the zero default.
 */
namespace NorvoFen.Main.UI.Main.PageSection
{
    public enum PageSelectSource
    {
        Unknown,
        OnNavigatingHandler,
        Dialog
    }
}
