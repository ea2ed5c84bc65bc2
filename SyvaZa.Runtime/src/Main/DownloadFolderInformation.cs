/*
 * Request to download whole folders, holding the folder entries in a list that is sorted whenever
 * it is read.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class DownloadFolderInformation : BaseInformation
    {
        private readonly List<SingleDownloadFolderInformation> _folders = new List<SingleDownloadFolderInformation>();

        public DownloadFolderInformation()
        {
        }

        public IList<SingleDownloadFolderInformation> Folders
        {
            get
            {
                // Sorting in place on every read orders entries by remote folder path with ordinal
                // comparison, e.g. "B" comes before "a".
                _folders.Sort((x, y) => string.CompareOrdinal(x.RemoteFolderPath, y.RemoteFolderPath));
                return _folders;
            }
        }
    }
}
