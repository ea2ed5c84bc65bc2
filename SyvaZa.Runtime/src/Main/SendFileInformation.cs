/*
 * The input of DoSendFile: a list of local file and remote folder pairs, plus a compression flag
 * that defaults to false.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class SendFileInformation : BaseInformation
    {
        private readonly List<SingleSendFileInformation> _files = new List<SingleSendFileInformation>();

        public SendFileInformation()
        {
        }

        /// <summary>
        /// Returns the same list each time, never null, so callers add entries to it.
        /// </summary>
        public IList<SingleSendFileInformation> Files
        {
            get { return _files; }
        }

        public bool CompressFilesIfAvailable { get; set; }
    }

    /// <summary>
    /// One entry of Files; both paths stay null until set.
    /// </summary>
    public class SingleSendFileInformation
    {
        public SingleSendFileInformation()
        {
        }

        public string LocalFilePath { get; set; }
        public string RemoteFolderPath { get; set; }
    }
}
