/*
 * Pairs one local file path with its remote destination and a flag asking for unzipping.
 */
using Newtonsoft.Json;

namespace LorriLin.ClientRuntime.Parameters
{
    /// <summary>
    /// The debugger shows each instance as local path, arrow, remote path.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{LocalFilePath} → {RemoteFilePath}")]
    public sealed class PhpFileTransferClientFilePathInfo
    {
        public string LocalFilePath { get; set; }

        public string RemoteFilePath { get; set; }

        public bool WantUnzip { get; set; }
    }
}
