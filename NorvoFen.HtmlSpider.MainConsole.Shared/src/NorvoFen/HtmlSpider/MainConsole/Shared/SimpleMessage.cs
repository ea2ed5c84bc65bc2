/*
 * A plain holder for one message as a settable string-to-string dictionary.
 */
namespace NorvoFen.HtmlSpider.MainConsole.Shared
{
    #region Using

    using System.Collections.Generic;

    #endregion

    public sealed class SimpleMessage
    {
        public Dictionary<string, string> Values { get; set; }
    }
}
