/*
 * Holds a mode-change reply as string key-value pairs with a success flag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferChmodResult
    {
        public Dictionary<string, string> Result { get; set; }

        public bool Success { get; set; }
    }
}
