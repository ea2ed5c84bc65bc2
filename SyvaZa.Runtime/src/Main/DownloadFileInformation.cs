/*
 * Request to download single files, holding one entry per remote file together with the local
 * folder it should land in.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class DownloadFileInformation : BaseInformation
    {
        private readonly List<SingleDownloadFileInformation> _files = new List<SingleDownloadFileInformation>();

        public DownloadFileInformation()
        {
        }

        public IList<SingleDownloadFileInformation> Files
        {
            get
            {
                // Each read sorts the list in place by remote file path with ordinal comparison,
                // so enumeration follows that order whatever the insertion order was.
                _files.Sort((x, y) => string.CompareOrdinal(x.RemoteFilePath, y.RemoteFilePath));
                return _files;
            }
        }
    }

    public class SingleDownloadFileInformation
    {
        public SingleDownloadFileInformation()
        {
        }

        public string LocalFolderPath { set; get; }
        public string RemoteFilePath { get; set; }
    }
}
