/*
 * Holds a command name and its string key-value parameters, all settable.
 */
using System.Collections.Generic;

namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferCommandInformation
    {
        public string CommandName { get; set; }
        public Dictionary<string, string> Parameter { get; set; }
    }
}
