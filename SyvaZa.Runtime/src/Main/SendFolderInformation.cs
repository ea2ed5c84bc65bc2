/*
 * The input of DoSendFolder: a list of local folder and remote folder pairs, plus an overwrite
 * flag that defaults to false.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class SendFolderInformation : BaseInformation
    {
        private readonly List<SingleSendFolderInformation> _folders = new List<SingleSendFolderInformation>();

        public SendFolderInformation()
        {
        }

        /// <summary>
        /// Returns the same list each time, never null, so callers add entries to it.
        /// </summary>
        public IList<SingleSendFolderInformation> Folders
        {
            get { return _folders; }
        }

        public bool OverwriteExisting { get; set; }
    }

    /// <summary>
    /// One entry of Folders; both paths stay null until set.
    /// </summary>
    public class SingleSendFolderInformation
    {
        public SingleSendFolderInformation()
        {
        }

        public string LocalFolderPath { get; set; }
        public string RemoteFolderPath { get; set; }
    }
}
