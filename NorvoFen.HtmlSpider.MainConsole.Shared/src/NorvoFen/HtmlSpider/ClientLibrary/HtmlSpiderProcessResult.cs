/*
 * Result of a spider run, holding the caller's destination folder.
 */
namespace NorvoFen.HtmlSpider.ClientLibrary
{
    public sealed class HtmlSpiderProcessResult
    {
        public string BaseFolderPath { get; set; }
    }
}
