/*
 * Menu parser for a local project folder. When the folder is recognized and a download callback is
 * set, it downloads the site from the root URL stored in the database into a new temporary folder.
 * It then builds the menu from the database against that download and points the configuration at
 * the downloaded folder. Parse returns whatever MenuToUse holds afterwards, which is unchanged
 * when the folder is not recognized.
 */
using System.IO;
using MireTix.Discrete.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;

namespace MireTix.Discrete.WebToDate.MenuParserLocalFiles
{
    internal class WebToDateMenuParserLocalFiles : MenuParserLocalFilesBase
    {
        public WebToDateMenuParserLocalFiles(DiscreteBase discrete, HtmlImportConfiguration importConfiguration)
            : base(discrete, importConfiguration)
        {
        }

        public override Menu Parse()
        {
            checkProcessWebToDateLocalProject();

            return ImportConfiguration.MenuToUse;
        }

        private void checkProcessWebToDateLocalProject()
        {
            string tempFolderPathToDelete = null;
            if (WebToDateLocalFilesHelper.IsLocalWebToDateFolder(ImportConfiguration.SourceFolderPath) && ImportConfiguration.NotifyNeedDownload != null)
            {
                tempFolderPathToDelete = Path.Combine(Path.GetTempPath(), $"ZP-Importer-Temp-{System.Guid.NewGuid():N}");
                Directory.CreateDirectory(tempFolderPathToDelete);

                // Captured before SourceFolderPath is replaced below, because the database stays
                // in the original folder.
                string mdbFolderPath = ImportConfiguration.SourceFolderPath;
                string webToDateUrl = WebToDateLocalFilesHelper.GetRootUrl(mdbFolderPath);
                if (!string.IsNullOrEmpty(webToDateUrl))
                {
                    DownloadEventArgs args = new DownloadEventArgs(new System.Uri(webToDateUrl), tempFolderPathToDelete);

                    try
                    {
                        // The callback fills the download folder; whatever DestinationFolderPath
                        // holds after it returns becomes the page root.
                        ImportConfiguration.NotifyNeedDownload(args);

                        Menu menu = WebToDateLocalFileMenuParser.GenerateMenu(new WebToDateLocalFileMenuParserInformation { Configuration = ImportConfiguration, MdbFolderPath = mdbFolderPath, DownloadedIntoFolderPath = args.DestinationFolderPath });
                        ImportConfiguration.MenuToUse = menu;
                        ImportConfiguration.TreatPhpAsHtmlExtension = true;

                        ImportConfiguration.SourceFolderPath = args.DestinationFolderPath;
                    }
                    catch (System.Exception)
                    {
                        // On any failure the temporary folder is deleted and the exception is
                        // rethrown, so it is never recorded for deletion at the end.
                        if (!string.IsNullOrEmpty(tempFolderPathToDelete) && Directory.Exists(tempFolderPathToDelete))
                        {
                            Directory.Delete(tempFolderPathToDelete, true);
                        }
                        throw;
                    }
                }
            }

            // Null when the folder was not recognized. When the temporary folder was created but
            // no root URL was found, the empty folder is still registered here for deletion.
            ImportConfiguration.FolderPathToDeleteAtTheEnd = tempFolderPathToDelete;
        }
    }
}
