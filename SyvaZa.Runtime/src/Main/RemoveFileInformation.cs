/*
 * The input of DoRemoveFile: a BaseInformation holding a list of remote file paths.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class RemoveFileInformation : BaseInformation
    {
        private readonly List<string> _remoteFilePaths = new List<string>();

        public RemoveFileInformation()
        {
        }

        /// <summary>
        /// Returns the same list each time, never null; callers fill it in place.
        /// </summary>
        public IList<string> RemoteFilePaths
        {
            get { return _remoteFilePaths; }
        }
    }
}
