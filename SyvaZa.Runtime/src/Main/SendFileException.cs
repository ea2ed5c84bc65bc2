using System;

namespace SyvaZa.Runtime.Main
{
    /// <summary>
    /// Sending files stopped on an error; names the files that were sent before it.
    /// </summary>
    [Serializable]
    public class SendFileException : Exception
    {
        public SendFileException(string[] alreadySentFilePaths, Exception innerException)
            : base(innerException?.Message, innerException)
        {
            AlreadySentFilePaths = alreadySentFilePaths;
        }

        public string[] AlreadySentFilePaths { get; }
    }
}
