/*
 * Exception type for web access failures, with the usual constructors and serialization support.
 */
using System;
using System.Runtime.Serialization;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    [Serializable]
    public class WebAccessException : Exception
    {
        // Constructors
        public WebAccessException() { }

        // Constructors
        public WebAccessException(string message)
            : base(message)
        {
        }

        // Constructors
        public WebAccessException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// This constructor is needed alongside [Serializable] so the exception's data can be
        /// restored on deserialization.
        /// </summary>
        protected WebAccessException(
          SerializationInfo info,
          StreamingContext context) : base(info, context)
        {

        }
    }
}
