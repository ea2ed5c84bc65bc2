/*
 * Holds only a string-to-string dictionary of result values.
 */
using System.Collections.Generic;

namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferChmodResult
    {
        public Dictionary<string, string> Result { get; set; }
    }
}
