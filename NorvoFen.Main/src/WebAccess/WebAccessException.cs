using System;
using System.Runtime.Serialization;

namespace NorvoFen.Main.WebAccess
{
    /// <summary>
    /// Exception, die evtl. geworfen wird, wenn direkter Zugriff auf 
    /// das Internet besteht.
    /// </summary>
    [Serializable]
    public class WebAccessException : Exception
    {
        /// <summary>
        /// Standard set of exception constructors, including the protected one needed to
        /// deserialize this Serializable type.
        /// </summary>
        public WebAccessException() { }
        public WebAccessException(string message) : base(message) { }
        public WebAccessException(string message, Exception inner) : base(message, inner) { }
        protected WebAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
