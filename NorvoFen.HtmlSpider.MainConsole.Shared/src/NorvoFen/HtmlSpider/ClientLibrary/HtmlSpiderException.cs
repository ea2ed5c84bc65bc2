/*
 * Exception for spider failures that carries either a plain message with an optional inner
 * exception, or an exit code and error text from the child process. In the second form, Message is
 * rebuilt from those two values. For example, exit code 3 with error "timeout" reads "3:
 * timeout.".
 */
namespace NorvoFen.HtmlSpider.ClientLibrary
{
    #region Using

    using System;
    using System.Runtime.Serialization;

    #endregion

    [Serializable]
    public class HtmlSpiderException : Exception
    {
        public int ExitCode { get; }

        public string Error { get; }

        //===========================================================================

        public HtmlSpiderException(int exitCode, string error)
        {
            // The base message is left at its default here, and the Message override formats these
            // two values instead.
            ExitCode = exitCode;
            Error = error;
        }

        public HtmlSpiderException(string message)
            : base(message)
        {
        }

        public HtmlSpiderException(string message, Exception inner)
            : base(message, inner)
        {
        }

        // A constructor is needed for serialization when an exception propagates from a remoting server to the client. 
        protected HtmlSpiderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        //===========================================================================

        public override string Message => Error == null ? base.Message : $"{ExitCode}: {Error}.";
    }
}
