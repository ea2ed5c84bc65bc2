/*
 * Carries the result of a command as string key-value pairs.
 */
using System.Collections.Generic;

namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferCommandResult
    {
        public Dictionary<string, string> Result { get; set; }
    }
}
