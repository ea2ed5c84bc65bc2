/*
 * Holds the settings for an HTML import, which is a single source folder path.
 */
namespace MireTix.Importer
{
    public class HtmlImportConfiguration
    {
        public string SourceFolderPath { get; set; }
    }
}
