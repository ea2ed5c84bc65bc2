/*
 * Raised when page script calls a host function that no communicator handles. Both the message and
 * ToString format the resource text with that function name.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowserScriptCommunication
{
    using System;
    using NorvoFen.Main.Properties;

    [Serializable]
    internal sealed class UnhandledHostApiCallException : Exception
    {
        private readonly string _key;

        public UnhandledHostApiCallException(string key)
            : base(string.Format(Resources.SR_UnhandledHostApiCall, key))
        {
            _key = key;
        }

        public override string ToString()
        {
            return string.Format(Resources.SR_UnhandledHostApiCall, _key);
        }
    }
}
