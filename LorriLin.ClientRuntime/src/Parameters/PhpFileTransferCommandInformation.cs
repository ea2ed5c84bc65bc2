/*
 * Names a command and carries its arguments as string key-value pairs.
 */
using System.Collections.Generic;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferCommandInformation
    {
        public string CommandName { get; set; }

        public Dictionary<string, string> Parameter { get; set; }
    }
}
