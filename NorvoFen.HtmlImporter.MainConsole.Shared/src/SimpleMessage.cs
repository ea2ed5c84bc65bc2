/*
 * Wraps a dictionary of string key/value pairs as one message.
 */
using System.Collections.Generic;

namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    public sealed class SimpleMessage
    {
        public Dictionary<string, string> Values { get; set; }
    }
}
