using System;

namespace SyvaZa.Runtime.Main
{
    /// <summary>
    /// A publishing error with a message for the user.
    /// </summary>
    [Serializable]
    public class PublishingException : Exception
    {
        public PublishingException(string message)
            : base(message)
        {
        }

        public PublishingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
