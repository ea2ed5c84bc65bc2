/*
 * Holds a command's reply as a dictionary of string keys and values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferCommandResult
    {
        public Dictionary<string, string> Result { get; set; }
    }
}
