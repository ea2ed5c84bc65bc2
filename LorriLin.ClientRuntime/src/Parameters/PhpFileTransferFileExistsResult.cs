/*
 * Answers an existence check with a single true-or-false flag.
 */
using Newtonsoft.Json;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferFileExistsResult
    {
        public bool Exists { get; set; }
    }
}
