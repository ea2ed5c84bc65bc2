/*
 * A settable holder for a mode, a remote path and string key-value parameters.
 */
using System.Collections.Generic;

namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferChmodInformation
    {
        public string Mode { get; set; }
        public string RemotePath { get; set; }
        public Dictionary<string, string> Parameter { get; set; }
    }
}
