/*
 * The input of DoRemoveFolder: a list of remote folder paths and a flag.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class RemoveFolderInformation : BaseInformation
    {
        private readonly List<string> _remoteFolderPaths = new List<string>();

        public RemoveFolderInformation()
        {
        }

        /// <summary>
        /// Returns the same list each time, never null; callers fill it in place.
        /// </summary>
        public IList<string> RemoteFolderPaths
        {
            get { return _remoteFolderPaths; }
        }

        /// <summary>
        /// Defaults to false; no constructor sets it.
        /// </summary>
        public bool OnlyIfEmpty { get; set; }
    }
}
